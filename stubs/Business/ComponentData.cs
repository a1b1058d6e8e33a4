// Stand-in for the suite's framework: the data store of a component, one public field per column.
using System;
using System.Reflection;

namespace Welririx.Core.Business
{
    /// <summary>
    /// The values a component holds before null: IntDefault 0, StringDefault "",
    /// DateTimeDefault DateTime.MinValue, BoolDefault false.
    /// </summary>
    public static class NullDefault
    {
        public const int IntDefault = 0;
        public const string StringDefault = "";
        public const bool BoolDefault = false;
        public static readonly DateTime DateTimeDefault = DateTime.MinValue;

        /// <summary>The null default of a field type.</summary>
        public static object For(Type p_oType)
        {
            if (p_oType == typeof(string)) return StringDefault;
            if (p_oType == typeof(DateTime)) return DateTimeDefault;
            if (p_oType == typeof(bool)) return BoolDefault;
            return Activator.CreateInstance(p_oType);
        }
    }

    /// <summary>
    /// A component's column values with their dirty and null flags.
    /// </summary>
    public interface IComponentData
    {
        int GetColumnIndex(string name);
        void SetDirty(string name);
        void SetNull(string name);
        void SetNotNull(string name);
        bool IsDirty(string name);
        bool IsNull(string name);
        void ClearFlags();
        object GetValue(string name);
        void SetValue(string name, object value);
        void CopyFrom(IComponentData from);
    }

    /// <summary>
    /// Base of the generated data stores: the fields of T are named after the table's columns.
    /// </summary>
    [Serializable]
    public abstract class ComponentData<T> : IComponentData where T : ComponentData<T>
    {
        private readonly bool[] m_arDirty;
        private readonly bool[] m_arNull;

        protected ComponentData(int p_iColumnCount)
        {
            m_arDirty = new bool[p_iColumnCount];
            m_arNull = new bool[p_iColumnCount];
        }

        public abstract int GetColumnIndex(string name);

        protected abstract void Copy(T from, T to);

        public void SetDirty(string name) { SetFlag(m_arDirty, name, true); }
        public void SetNull(string name) { SetFlag(m_arNull, name, true); }
        public void SetNotNull(string name) { SetFlag(m_arNull, name, false); }
        public bool IsDirty(string name) { int i = GetColumnIndex(name); return i >= 0 && m_arDirty[i]; }
        public bool IsNull(string name) { int i = GetColumnIndex(name); return i >= 0 && m_arNull[i]; }

        public void ClearFlags()
        {
            Array.Clear(m_arDirty, 0, m_arDirty.Length);
        }

        public object GetValue(string name)
        {
            FieldInfo l_oField = Field(name);
            return l_oField == null ? null : l_oField.GetValue(this);
        }

        /// <summary>Sets a field from a database value; DBNull gives the field's null default.</summary>
        public void SetValue(string name, object value)
        {
            FieldInfo l_oField = Field(name);
            if (l_oField == null) return;
            if (value == null || value == DBNull.Value)
            {
                l_oField.SetValue(this, NullDefault.For(l_oField.FieldType));
                SetNull(name);
            }
            else
            {
                l_oField.SetValue(this, l_oField.FieldType == typeof(string) ? Convert.ToString(value) : Convert.ChangeType(value, l_oField.FieldType));
                SetNotNull(name);
            }
        }

        public void CopyFrom(IComponentData from)
        {
            T l_oFrom = from as T;
            if (l_oFrom != null) Copy(l_oFrom, (T)this);
        }

        private FieldInfo Field(string name)
        {
            return typeof(T).GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        private void SetFlag(bool[] p_arFlags, string name, bool p_bValue)
        {
            int i = GetColumnIndex(name);
            if (i >= 0) p_arFlags[i] = p_bValue;
        }
    }
}
