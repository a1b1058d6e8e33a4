// Stand-in for the suite's framework: the business component that persists itself to its table,
// driven by its SchemaTable and the fields of its ComponentData.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using Welririx.Core.Data;

namespace Welririx.Core.Business
{
    /// <summary>The audit columns every table has.</summary>
    public static class BaseColumnNames
    {
        public const string ADDBY = "ADDBY";
        public const string ADDDTTM = "ADDDTTM";
        public const string MODBY = "MODBY";
        public const string MODDTTM = "MODDTTM";
    }

    /// <summary>A component that can be loaded.</summary>
    public interface IReadOnlyComponent
    {
        bool IsLoaded { get; }
        UserInfo UserInfo { get; set; }
        Result LoadByKey();
        Result Load();
    }

    /// <summary>A component that can be saved.</summary>
    public interface IComponent : IReadOnlyComponent
    {
        bool IsEffective { get; }
        Result Add();
        Result Update();
        Result Delete();
        Result Clear();
        Result CheckInDatabase();
    }

    /// <summary>Marks a component whose data is not validated beyond its required columns.</summary>
    public interface INonValidateComponent
    {
    }

    /// <summary>
    /// What components and collections share: the signed-in user, the table, key and linkage
    /// metadata, the data store and the flags.
    /// </summary>
    [Serializable]
    public abstract class BusinessObject : INotifyPropertyChanged
    {
        /// <summary>Code of the Result of GetChild when it has just created the child.</summary>
        public const long NOTREGISTEREDINMETASTORE = 30L;

        protected string m_sTableName;
        private bool m_bIsLoaded;
        private bool m_bAutoLoadTried;
        [NonSerialized] private UserInfo m_oUserInfo;

        protected BusinessObject()
        {
            KeyColumns = new List<DBRef>();
            IDColumns = new List<DBRef>();
            ParentLinkages = new List<DBParentLinkage>();
        }

        protected BusinessObject(SerializationInfo info, StreamingContext context) : this() { }

        public event PropertyChangedEventHandler PropertyChanged;

        public List<DBRef> KeyColumns { get; private set; }
        public List<DBRef> IDColumns { get; private set; }
        public List<DBParentLinkage> ParentLinkages { get; private set; }

        /// <summary>The user the component works for: the one it was created with, else the signed-in one.</summary>
        public UserInfo UserInfo
        {
            get { return m_oUserInfo ?? ServerApplication.CurrentUser; }
            set { m_oUserInfo = value; }
        }

        public abstract IComponentData UnderlyingDataStore { get; }

        public virtual string SystemLicense { get { return string.Empty; } }

        public bool IsValid { get; set; }

        public bool IsLoaded
        {
            get { return m_bIsLoaded; }
            set
            {
                m_bIsLoaded = value;
                if (!value) m_bAutoLoadTried = false;
            }
        }

        /// <summary>The product family of the component's table.</summary>
        public string TablesProductFamily
        {
            get { return Schema.ProductFamily; }
        }

        /// <summary>The component's table.</summary>
        internal SchemaTable Schema
        {
            get
            {
                SchemaTable l_oTable;
                GetTheSchemaTable(out l_oTable).Assert();
                return l_oTable;
            }
        }

        /// <summary>The component's table; a component without one answers an error.</summary>
        protected virtual Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = null;
            return new Result(this, 2L, ResultSeverity.Error, GetType().Name + " has no table.");
        }

        public virtual void SetDefaultValues()
        {
            if (UnderlyingDataStore != null) UnderlyingDataStore.ClearFlags();
        }

        public virtual object GetDataValue(string name)
        {
            return UnderlyingDataStore == null ? null : UnderlyingDataStore.GetValue(name);
        }

        public virtual Result SetDataValue(string name, object value)
        {
            return new Result(28011L, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "column", Convert.ToString(value)));
        }

        /// <summary>Sets a property of the component by name, as its own setter does.</summary>
        protected void SetProperty(string p_sProperty, object p_oValue)
        {
            GetType().GetProperty(p_sProperty).SetValue(this, p_oValue, null);
        }

        public bool IsDirty(string name)
        {
            return UnderlyingDataStore != null && UnderlyingDataStore.IsDirty(name);
        }

        public static bool IsEmptyValue(object value)
        {
            if (value == null || value == DBNull.Value) return true;
            if (value is string) return ((string)value).Length == 0;
            if (value is int) return (int)value == NullDefault.IntDefault;
            if (value is DateTime) return (DateTime)value == NullDefault.DateTimeDefault;
            if (value is bool) return !(bool)value;
            if (value is Enum) return Convert.ToInt32(value) == 0;
            return false;
        }

        /// <summary>The value of the component's key column.</summary>
        protected int KeyValue
        {
            get { return KeyColumns.Count == 0 || UnderlyingDataStore == null ? 0 : Converter.CastToInt(UnderlyingDataStore.GetValue(KeyColumns[0].Column)); }
        }

        /// <summary>True once, when the component has a key and was not loaded: the caller then loads it.</summary>
        protected bool CanAutoLoad(string p_sColumn)
        {
            if (IsLoaded || m_bAutoLoadTried || KeyValue <= 0) return false;
            m_bAutoLoadTried = true;
            return true;
        }

        public virtual Result LoadByKey()
        {
            return Result.Success;
        }

        /// <summary>A load found no row: the getters do not try again until the key changes.</summary>
        protected void NoAutoLoad()
        {
            m_bAutoLoadTried = true;
        }

        protected void InternalOnPropertyChanged(string p_sName, object p_oValue)
        {
            PropertyChangedEventHandler l_oHandler = PropertyChanged;
            if (l_oHandler != null) l_oHandler(this, new PropertyChangedEventArgs(p_sName));
        }

        /// <summary>Tells the container that the key changed: its children hold the old key.</summary>
        protected virtual void NotifyParent()
        {
        }

        /// <summary>The text of a resource key with its arguments; the key itself when none is known.</summary>
        public string LoadLocalString(string p_sKey, params string[] p_arArgs)
        {
            string l_sFormat;
            if (!LocalStrings.TryGetValue(p_sKey, out l_sFormat)) return p_sKey;
            return string.Format(CultureInfo.CurrentCulture, l_sFormat, p_arArgs);
        }

        /// <summary>Sets the text of a resource key, keeping the given default when none is known.</summary>
        public Result LoadLocalString(ref string p_sText, string p_sKey)
        {
            string l_sText;
            if (LocalStrings.TryGetValue(p_sKey, out l_sText)) p_sText = l_sText;
            return Result.Success;
        }

        private static readonly Dictionary<string, string> LocalStrings = new Dictionary<string, string>
        {
            { "Component_ErrorInvalidValue", "Invalid value for {0}: expected {1}, got '{2}'." },
            { "Component_ErrorInvalidRecord", "{0} does not refer to an existing record." },
            { "Component_ErrorNotEffective", "{0} is not effective." },
        };

        public CDBProvider GetProvider()
        {
            return UserInfo.GetProvider();
        }

        protected Result BeginTransaction(string p_sName)
        {
            return GetProvider().TransactionHandler.Begin(p_sName);
        }

        protected Result CommitTransaction(string p_sName)
        {
            return GetProvider().TransactionHandler.Commit(p_sName);
        }

        protected Result RollBackTransaction(string p_sName)
        {
            return GetProvider().TransactionHandler.Rollback(p_sName);
        }

        /// <summary>Selects the rows of the component's table that match the criteria.</summary>
        internal Result SelectRows(DBOperativeCollection p_colCriteria, out DataTable p_dtRows)
        {
            p_dtRows = null;
            SchemaTable l_oTable = Schema;
            DBParameterCollection l_colParameters = new DBParameterCollection();
            string l_sWhere = p_colCriteria == null ? string.Empty : p_colCriteria.ToSql(l_colParameters);
            string l_sSql = "SELECT * FROM " + l_oTable.QualifiedName + (l_sWhere.Length > 0 ? " WHERE " + l_sWhere : string.Empty) + " ORDER BY " + l_oTable.QualifiedName + "." + l_oTable.KeyColumn;
            DataSet l_dsRows = new DataSet();
            Result l_oResult = DataServices.ExecSQL(GetProvider(), l_sSql, l_colParameters, ref l_dsRows);
            if (l_oResult.IsSuccess) p_dtRows = l_dsRows.Tables[0];
            return l_oResult;
        }

        /// <summary>Fills the data store from a row and marks the component loaded.</summary>
        internal void Fill(DataRow p_drRow)
        {
            foreach (DataColumn l_dcColumn in p_drRow.Table.Columns)
            {
                UnderlyingDataStore.SetValue(l_dcColumn.ColumnName, p_drRow[l_dcColumn]);
            }
            UnderlyingDataStore.ClearFlags();
            IsLoaded = true;
            IsValid = true;
        }
    }

    /// <summary>
    /// A business component: one row of its table, with its parents and child collections.
    /// </summary>
    [Serializable]
    public abstract class Component : BusinessObject, IComponent
    {
        private readonly Dictionary<string, IComponent> m_dicChildren = new Dictionary<string, IComponent>();

        protected Component() { }

        protected Component(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public virtual bool IsEffective { get { return true; } }

        public virtual Result Add() { return AddInternal(); }
        public virtual Result Update() { return UpdateInternal(); }
        public virtual Result Delete() { return DeleteInternal(); }

        protected virtual Result CheckAllRequired()
        {
            return Result.Success;
        }

        protected virtual Result CheckChildrenInDatabase()
        {
            return Result.Success;
        }

        /// <summary>Adds the columns of a parent class's table; the stand-in's tables have none.</summary>
        protected Result AppendParentClassColumnsToSchema(ref SchemaTable oTable)
        {
            return Result.Success;
        }

        #region Children and parents

        /// <summary>
        /// The parent (or child collection) held under a name. When it is not held yet it is created
        /// and the Result's code is 30 (NOTREGISTEREDINMETASTORE): the caller then gives it its key.
        /// </summary>
        protected Result GetChild(string p_sMoniker, string p_sName, ref IComponent p_oChild, bool p_bIsParent)
        {
            if (m_dicChildren.TryGetValue(p_sName, out p_oChild)) return Result.Success;
            p_oChild = ServerApplication.NewComponent(p_sMoniker, UserInfo) as IComponent;
            if (p_oChild == null) return new Result(this, 1L, ResultSeverity.Error, "Cannot create " + p_sMoniker + ".");
            ComponentCollection l_oCollection = p_oChild as ComponentCollection;
            if (l_oCollection != null) l_oCollection.IsChildCollection = true;
            m_dicChildren[p_sName] = p_oChild;
            return new Result(this, NOTREGISTEREDINMETASTORE, ResultSeverity.Information, p_sName + " created.");
        }

        protected Result GetChild(string p_sMoniker, string p_sName, out IComponent p_oChild)
        {
            p_oChild = null;
            return GetChild(p_sMoniker, p_sName, ref p_oChild, false);
        }

        protected void SetChild(string p_sMoniker, string p_sName, IComponent p_oChild)
        {
            m_dicChildren[p_sName] = p_oChild;
        }

        protected void RemoveChild(string p_sMoniker, string p_sName)
        {
            m_dicChildren.Remove(p_sName);
        }

        #endregion

        #region Load

        public override Result LoadByKey()
        {
            int l_iKey = KeyValue;
            if (l_iKey <= 0) return new Result(this, 2L, ResultSeverity.Error, "Cannot load " + GetType().Name + ": no key is set.");
            DBOperativeCollection l_colCriteria = new DBOperativeCollection();
            l_colCriteria.Add(new DBOperativeByColumn(Schema.QualifiedName + "." + KeyColumns[0].Column, l_iKey));
            return LoadFirst(l_colCriteria);
        }

        /// <summary>Loads by key when one is set, else by the ID columns.</summary>
        public virtual Result Load()
        {
            if (KeyValue > 0) return LoadByKey();
            DBOperativeCollection l_colCriteria = new DBOperativeCollection();
            foreach (DBRef l_oID in IDColumns)
            {
                l_colCriteria.Add(new DBOperativeByColumn(Schema.QualifiedName + "." + l_oID.Column, UnderlyingDataStore.GetValue(l_oID.Column)));
            }
            if (l_colCriteria.Count == 0) return new Result(this, 2L, ResultSeverity.Error, "Cannot load " + GetType().Name + ": no key is set.");
            return LoadFirst(l_colCriteria);
        }

        /// <summary>Loads the first row that matches the criteria.</summary>
        public virtual Result Load(DBOperativeCollection p_colCriteria)
        {
            return LoadFirst(p_colCriteria);
        }

        private Result LoadFirst(DBOperativeCollection p_colCriteria)
        {
            DataTable l_dtRows;
            Result l_oResult = SelectRows(p_colCriteria, out l_dtRows);
            if (!l_oResult.IsSuccess) return l_oResult;
            m_dicChildren.Clear();
            if (l_dtRows.Rows.Count == 0)
            {
                IsLoaded = false;
                NoAutoLoad();
                return Result.NoDataFound("No " + Schema.Name + " record found.");
            }
            Fill(l_dtRows.Rows[0]);
            return l_oResult;
        }

        /// <summary>Success when the component's row exists (key 1 is the null record).</summary>
        public virtual Result CheckInDatabase()
        {
            if (IsLoaded) return Result.Success;
            Result l_oResult = LoadByKey();
            if (l_oResult.IsSuccess && !IsLoaded)
            {
                l_oResult += new Result(this, 2028L, ResultSeverity.Error, Schema.Name + " record " + KeyValue + " does not exist.");
            }
            return l_oResult;
        }

        public virtual Result Clear()
        {
            SetDefaultValues();
            m_dicChildren.Clear();
            IsLoaded = false;
            IsValid = false;
            return Result.Success;
        }

        public virtual Result CopyFrom(IComponent p_oFrom)
        {
            BusinessObject l_oFrom = p_oFrom as BusinessObject;
            if (l_oFrom == null || l_oFrom.UnderlyingDataStore == null) return new Result(this, 1L, ResultSeverity.Error, "Nothing to copy from.");
            UnderlyingDataStore.CopyFrom(l_oFrom.UnderlyingDataStore);
            m_dicChildren.Clear();
            IsLoaded = false;
            return Result.Success;
        }

        #endregion

        #region Add, Update, Delete

        /// <summary>Inserts the row; the table gives the new key.</summary>
        protected Result AddInternal()
        {
            Result l_oResult = CheckAllRequired();
            l_oResult += CheckChildrenInDatabase();
            if (!l_oResult.IsSuccess) return l_oResult;

            SchemaTable l_oTable = Schema;
            DateTime l_dtNow = ServerApplication.GetDateNow();
            SetAudit(l_oTable, "ADDBY", "ADDDTTM", l_dtNow);
            SetAudit(l_oTable, "MODBY", "MODDTTM", l_dtNow);

            DBParameterCollection l_colParameters = new DBParameterCollection();
            List<string> l_lColumns = new List<string>();
            List<string> l_lValues = new List<string>();
            foreach (SchemaColumn l_oColumn in l_oTable.Columns.Values)
            {
                if (l_oColumn.Name == l_oTable.KeyColumn) continue;
                l_lColumns.Add(l_oColumn.Name);
                l_lValues.Add(l_colParameters.AddValue(ColumnValue(l_oColumn.Name)));
            }
            string l_sSql = "INSERT INTO " + l_oTable.QualifiedName + " (" + string.Join(", ", l_lColumns) + ") VALUES (" + string.Join(", ", l_lValues) + "); SELECT LAST_INSERT_ID()";
            DataSet l_dsKey = new DataSet();
            l_oResult += DataServices.ExecSQL(GetProvider(), l_sSql, l_colParameters, ref l_dsKey);
            if (l_oResult.IsSuccess)
            {
                UnderlyingDataStore.SetValue(l_oTable.KeyColumn, Converter.CastToInt(l_dsKey.Tables[0].Rows[0][0]));
                UnderlyingDataStore.ClearFlags();
                IsLoaded = true;
                IsValid = true;
            }
            return l_oResult;
        }

        /// <summary>Updates the dirty columns of the row.</summary>
        protected Result UpdateInternal()
        {
            Result l_oResult = CheckAllRequired();
            l_oResult += CheckChildrenInDatabase();
            if (!l_oResult.IsSuccess) return l_oResult;

            SchemaTable l_oTable = Schema;
            SetAudit(l_oTable, "MODBY", "MODDTTM", ServerApplication.GetDateNow());
            DBParameterCollection l_colParameters = new DBParameterCollection();
            List<string> l_lSets = new List<string>();
            foreach (SchemaColumn l_oColumn in l_oTable.Columns.Values)
            {
                if (l_oColumn.Name == l_oTable.KeyColumn || !UnderlyingDataStore.IsDirty(l_oColumn.Name)) continue;
                l_lSets.Add(l_oColumn.Name + " = " + l_colParameters.AddValue(ColumnValue(l_oColumn.Name)));
            }
            if (l_lSets.Count == 0) return l_oResult;
            string l_sSql = "UPDATE " + l_oTable.QualifiedName + " SET " + string.Join(", ", l_lSets) + " WHERE " + l_oTable.KeyColumn + " = " + l_colParameters.AddValue(KeyValue);
            int l_iAffected;
            l_oResult += DataServices.ExecSQLNonSelect(GetProvider(), l_sSql, l_colParameters, out l_iAffected);
            if (l_oResult.IsSuccess && l_iAffected == 0)
            {
                l_oResult += new Result(this, 2028L, ResultSeverity.Error, l_oTable.Name + " record " + KeyValue + " does not exist.");
            }
            if (l_oResult.IsSuccess) UnderlyingDataStore.ClearFlags();
            return l_oResult;
        }

        /// <summary>Deletes the row.</summary>
        protected Result DeleteInternal()
        {
            SchemaTable l_oTable = Schema;
            DBParameterCollection l_colParameters = new DBParameterCollection();
            string l_sSql = "DELETE FROM " + l_oTable.QualifiedName + " WHERE " + l_oTable.KeyColumn + " = " + l_colParameters.AddValue(KeyValue);
            Result l_oResult = DataServices.ExecSQLNonSelect(GetProvider(), l_sSql, l_colParameters);
            if (l_oResult.IsSuccess) IsLoaded = false;
            return l_oResult;
        }

        /// <summary>The value written for a column: NULL for a null column still at its null default.</summary>
        private object ColumnValue(string p_sColumn)
        {
            object l_oValue = UnderlyingDataStore.GetValue(p_sColumn);
            if (UnderlyingDataStore.IsNull(p_sColumn) && IsEmptyValue(l_oValue)) return DBNull.Value;
            return l_oValue;
        }

        private void SetAudit(SchemaTable p_oTable, string p_sByColumn, string p_sWhenColumn, DateTime p_dtNow)
        {
            if (!p_oTable.Columns.ContainsKey(p_sByColumn)) return;
            UnderlyingDataStore.SetValue(p_sByColumn, UserInfo.UserName);
            UnderlyingDataStore.SetDirty(p_sByColumn);
            UnderlyingDataStore.SetValue(p_sWhenColumn, p_dtNow);
            UnderlyingDataStore.SetDirty(p_sWhenColumn);
        }

        #endregion
    }
}
