// Stand-in for the suite's framework: a compact way for the stand-in components to declare their
// tables and data stores, where the suite's generated code spells every column out.
using System;
using System.Linq;
using System.Reflection;
using Welririx.Core.Data;

namespace Welririx.Core.Business
{
    public static class StubSchema
    {
        /// <summary>A table whose columns are given as "NAME:TYPE" (I, V, T, N); the key column first.</summary>
        public static SchemaTable Table(string p_sOwner, string p_sName, string p_sProductFamily, string p_sCommonID, string p_sKeyColumn, params string[] p_arColumns)
        {
            SchemaTable l_oTable = new SchemaTable { Owner = p_sOwner, Name = p_sName, ProductFamily = p_sProductFamily, CommonID = p_sCommonID, HasNullRec = true, TableType = TableType.Table };
            l_oTable.PrimaryKeyColl.Add(p_sKeyColumn);
            l_oTable.Columns.Add(p_sKeyColumn, new SchemaColumn { Name = p_sKeyColumn, CommonID = p_sKeyColumn, DataType = "I", ParentObject = l_oTable, Key = "PRIMARY" });
            foreach (string l_sColumn in p_arColumns)
            {
                string[] l_arParts = l_sColumn.Split(':');
                l_oTable.Columns.Add(l_arParts[0], new SchemaColumn { Name = l_arParts[0], CommonID = l_arParts[0], DataType = l_arParts[1], ParentObject = l_oTable });
            }
            return l_oTable;
        }
    }

    /// <summary>A data store whose columns are the public fields of T, in declaration order.</summary>
    [Serializable]
    public abstract class StubData<T> : ComponentData<T> where T : StubData<T>
    {
        private static readonly FieldInfo[] m_arFields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance);

        protected StubData() : base(m_arFields.Length) { }

        public override int GetColumnIndex(string name)
        {
            return Array.FindIndex(m_arFields, f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        protected override void Copy(T from, T to)
        {
            foreach (FieldInfo l_oField in m_arFields) l_oField.SetValue(to, l_oField.GetValue(from));
        }
    }

    /// <summary>A stand-in component of one table, its data store the public fields of TData.</summary>
    [Serializable]
    public abstract class StubComponent<TData> : Component where TData : StubData<TData>, new()
    {
        private readonly TData m_oData = new TData();
        private readonly SchemaTable m_oTable;

        protected StubComponent(SchemaTable p_oTable)
        {
            m_oTable = p_oTable;
            m_sTableName = p_oTable.Name;
            KeyColumns.Add(new DBRef(m_sTableName, p_oTable.KeyColumn));
        }

        protected TData Data { get { return m_oData; } }

        public override IComponentData UnderlyingDataStore { get { return m_oData; } }

        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = m_oTable;
            return Result.Success;
        }

        /// <summary>The key; setting another key makes the component load again.</summary>
        protected int Key
        {
            get { return KeyValue; }
            set
            {
                if (KeyValue != value) IsLoaded = false;
                m_oData.SetValue(m_oTable.KeyColumn, value);
            }
        }

        /// <summary>The data store, loaded first when the component has a key and was not loaded.</summary>
        protected TData LoadedData
        {
            get
            {
                if (CanAutoLoad(null)) LoadByKey();
                return m_oData;
            }
        }
    }
}
