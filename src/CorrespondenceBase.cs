namespace Welririx.Core.Correspondence
{
    using System;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using Welririx.Core;
    using Welririx.Core.Business;
    using Welririx.Core.Data;
    using Welririx.Core.Attributes;

    [System.CodeDom.Compiler.GeneratedCode("Contoso Codegen Rev 8.4.0.0", "8.4.0.0")]
    public abstract class CorrespondenceBase : Welririx.Core.Business.Component, ICorrespondenceBase
    {
        protected static SchemaTable m_SchemaTable;

        CorrespondenceBaseData _correspondenceBaseData = new CorrespondenceBaseData();


        /// <summary>
        /// This is the object constructor.
        /// </summary>
        public CorrespondenceBase() : base()
        {
            m_sTableName = "CORR";
            KeyColumns.Add(new DBRef(m_sTableName, "CORRKEY"));
            ParentLinkages.Add(new DBParentLinkage("CORRSCHEDULEKEY", "CORRSCHEDULEKEY", "CORRSCHEDULE"));

            SetDefaultValues();
        }


        /// <summary>
        /// This is the object constructor.
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        public CorrespondenceBase(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            m_sTableName = "CORR";
            KeyColumns.Add(new DBRef(m_sTableName, "CORRKEY"));
            ParentLinkages.Add(new DBParentLinkage("CORRSCHEDULEKEY", "CORRSCHEDULEKEY", "CORRSCHEDULE"));

            SetDefaultValues();
        }

        /// <summary>
        /// This method returns a Schema Table which describes the The Correspondence of the database structure expected by this object.
        /// </summary>
        new public static Result GetSchemaTable(out SchemaTable oTable)
        {
            Result oResult = Result.Success;
            SchemaColumn oSchemaColumn;
            if (m_SchemaTable == null)
            {
                lock (m_SchemaTableSync)
                {
                    if (m_SchemaTable == null)
                    {
                        oTable = new SchemaTable();
                        oTable.Name = "CORR";
                        oTable.Owner = "Core_Correspondence";
                        oTable.CommonID = "Correspondence";
                        oTable.ProductFamily = "Core.Correspondence";
                        oTable.HasNullRec = true;
                        oTable.Moniker = "Welririx.Core.Correspondence.Correspondence";
                        oTable.TableType = TableType.INFORMATION;

                        oSchemaColumn = new SchemaColumn();
                        oSchemaColumn.Name = "ADDBY";
                        oSchemaColumn.CommonID = "AddedBy";
                        oSchemaColumn.DataType = "V";
                        oSchemaColumn.ParentObject = oTable;
                        oSchemaColumn.Length = 30;
                        oSchemaColumn.UseSearchOrder = 0;
                        oSchemaColumn.ShowSearchOrder = 0;
                        oSchemaColumn.DefaultValue = "";
                        oSchemaColumn.HasCheckConstraint = false;
                        oTable.Columns.Add("ADDBY", oSchemaColumn);

                        oSchemaColumn = new SchemaColumn();
                        oSchemaColumn.Name = "ADDDTTM";
                        oSchemaColumn.CommonID = "AddedDateTime";
                        oSchemaColumn.DataType = "T";
                        oSchemaColumn.ParentObject = oTable;
                        oSchemaColumn.Length = 0;
                        oSchemaColumn.UseSearchOrder = 0;
                        oSchemaColumn.ShowSearchOrder = 0;
                        oSchemaColumn.DefaultValue = "GETDATE()";
                        oSchemaColumn.HasCheckConstraint = false;
                        oTable.Columns.Add("ADDDTTM", oSchemaColumn);

                        oSchemaColumn = new SchemaColumn();
                        oSchemaColumn.Name = "CORRFILEPATH";
                        oSchemaColumn.CommonID = "CorrespondenceFilePath";
                        oSchemaColumn.DataType = "V";
                        oSchemaColumn.ParentObject = oTable;
                        oSchemaColumn.Length = 300;
                        oSchemaColumn.UseSearchOrder = 0;
                        oSchemaColumn.ShowSearchOrder = 0;
                        oSchemaColumn.DefaultValue = "";
                        oSchemaColumn.HasCheckConstraint = false;
                        oTable.Columns.Add("CORRFILEPATH", oSchemaColumn);

                        oSchemaColumn = new SchemaColumn();
                        oSchemaColumn.Name = "CORRKEY";
                        oSchemaColumn.CommonID = "CorrespondenceKey";
                        oSchemaColumn.DataType = "I";
                        oSchemaColumn.ParentObject = oTable;
                        oSchemaColumn.Length = 0;
                        oSchemaColumn.UseSearchOrder = 0;
                        oSchemaColumn.ShowSearchOrder = 0;
                        oSchemaColumn.DefaultValue = "";
                        oSchemaColumn.HasCheckConstraint = false;
                        oSchemaColumn.Key = "PRIMARY";
                        oSchemaColumn.RefTable = "ZEQ_CORR";
                        oTable.PrimaryKeyColl.Add("CORRKEY");
                        oTable.Columns.Add("CORRKEY", oSchemaColumn);

                        oSchemaColumn = new SchemaColumn();
                        oSchemaColumn.Name = "CORRSCHEDULEKEY";
                        oSchemaColumn.CommonID = "CorrespondenceSchedule";
                        oSchemaColumn.DataType = "I";
                        oSchemaColumn.ParentObject = oTable;
                        oSchemaColumn.Length = 0;
                        oSchemaColumn.UseSearchOrder = 0;
                        oSchemaColumn.ShowSearchOrder = 0;
                        oSchemaColumn.DefaultValue = "1";
                        oSchemaColumn.HasCheckConstraint = false;
                        oSchemaColumn.FKey = "Core.Correspondence.CORRSCHEDULE";
                        oSchemaColumn.FKeyAsCommonID = "Core.Correspondence.CorrespondenceSchedule";
                        oSchemaColumn.FKeyColName = "CORRSCHEDULEKEY";
                        oTable.Columns.Add("CORRSCHEDULEKEY", oSchemaColumn);

                        oSchemaColumn = new SchemaColumn();
                        oSchemaColumn.Name = "CORRTEXT";
                        oSchemaColumn.CommonID = "CorrespondenceText";
                        oSchemaColumn.DataType = "N";
                        oSchemaColumn.ParentObject = oTable;
                        oSchemaColumn.Length = 0;
                        oSchemaColumn.UseSearchOrder = 0;
                        oSchemaColumn.ShowSearchOrder = 0;
                        oSchemaColumn.DefaultValue = "";
                        oSchemaColumn.HasCheckConstraint = false;
                        oTable.Columns.Add("CORRTEXT", oSchemaColumn);

                        oSchemaColumn = new SchemaColumn();
                        oSchemaColumn.Name = "CORRXML";
                        oSchemaColumn.CommonID = "CorrespondenceXml";
                        oSchemaColumn.DataType = "N";
                        oSchemaColumn.ParentObject = oTable;
                        oSchemaColumn.Length = 0;
                        oSchemaColumn.UseSearchOrder = 0;
                        oSchemaColumn.ShowSearchOrder = 0;
                        oSchemaColumn.DefaultValue = "";
                        oSchemaColumn.HasCheckConstraint = false;
                        oTable.Columns.Add("CORRXML", oSchemaColumn);

                        oSchemaColumn = new SchemaColumn();
                        oSchemaColumn.Name = "CORRXMLPATH";
                        oSchemaColumn.CommonID = "CorrespondenceXmlPath";
                        oSchemaColumn.DataType = "V";
                        oSchemaColumn.ParentObject = oTable;
                        oSchemaColumn.Length = 300;
                        oSchemaColumn.UseSearchOrder = 0;
                        oSchemaColumn.ShowSearchOrder = 0;
                        oSchemaColumn.DefaultValue = "";
                        oSchemaColumn.HasCheckConstraint = false;
                        oTable.Columns.Add("CORRXMLPATH", oSchemaColumn);

                        oSchemaColumn = new SchemaColumn();
                        oSchemaColumn.Name = "FILENAME";
                        oSchemaColumn.CommonID = "FileName";
                        oSchemaColumn.DataType = "V";
                        oSchemaColumn.ParentObject = oTable;
                        oSchemaColumn.Length = 300;
                        oSchemaColumn.UseSearchOrder = 0;
                        oSchemaColumn.ShowSearchOrder = 0;
                        oSchemaColumn.DefaultValue = "";
                        oSchemaColumn.HasCheckConstraint = false;
                        oTable.Columns.Add("FILENAME", oSchemaColumn);

                        oSchemaColumn = new SchemaColumn();
                        oSchemaColumn.Name = "MODBY";
                        oSchemaColumn.CommonID = "LastModifiedBy";
                        oSchemaColumn.DataType = "V";
                        oSchemaColumn.ParentObject = oTable;
                        oSchemaColumn.Length = 30;
                        oSchemaColumn.UseSearchOrder = 0;
                        oSchemaColumn.ShowSearchOrder = 0;
                        oSchemaColumn.DefaultValue = "";
                        oSchemaColumn.HasCheckConstraint = false;
                        oTable.Columns.Add("MODBY", oSchemaColumn);

                        oSchemaColumn = new SchemaColumn();
                        oSchemaColumn.Name = "MODDTTM";
                        oSchemaColumn.CommonID = "LastModifiedDateTime";
                        oSchemaColumn.DataType = "T";
                        oSchemaColumn.ParentObject = oTable;
                        oSchemaColumn.Length = 0;
                        oSchemaColumn.UseSearchOrder = 0;
                        oSchemaColumn.ShowSearchOrder = 0;
                        oSchemaColumn.DefaultValue = "";
                        oSchemaColumn.HasCheckConstraint = false;
                        oTable.Columns.Add("MODDTTM", oSchemaColumn);

                        oSchemaColumn = new SchemaColumn();
                        oSchemaColumn.Name = "PURGEDATE";
                        oSchemaColumn.CommonID = "PurgeDate";
                        oSchemaColumn.DataType = "T";
                        oSchemaColumn.ParentObject = oTable;
                        oSchemaColumn.Length = 0;
                        oSchemaColumn.UseSearchOrder = 0;
                        oSchemaColumn.ShowSearchOrder = 0;
                        oSchemaColumn.DefaultValue = "";
                        oSchemaColumn.HasCheckConstraint = false;
                        oTable.Columns.Add("PURGEDATE", oSchemaColumn);
                        m_SchemaTable = oTable;
                    }
                }
            }
            oTable = m_SchemaTable;
            return oResult;
        }

        /// <summary>
        /// This method returns FK relationships that the The Correspondence of the database structure expected by this object.
        /// </summary>
        new public static Result GetFKRelationships(ref RelationPool oFKRelationships)
        {
            Result oResult = Result.Success;
            CRelation oRelation;
            if (!oFKRelationships.ContainsKey("FK_CORR_CORRSCHEDULE1"))
            {
                oRelation = new CRelation();
                oRelation.Name = "FK_CORR_CORRSCHEDULE";
                oRelation.FromProdFamAndTable = "Core.Correspondence.CORR";
                oRelation.FromKey = "CORRSCHEDULEKEY";
                oRelation.ToProdFamAndTable = "Core.Correspondence.CORRSCHEDULE";
                oRelation.ToKey = "CORRSCHEDULEKEY";
                oRelation.CommonID = "Correspondences";
                oFKRelationships.Add("FK_CORR_CORRSCHEDULE1", oRelation);
            }
            return oResult;
        }

    #region Properties
        
        public virtual ICorrespondenceDetailCollection CorrespondenceDetails {
            get {
                IComponent oChild;
                Result oResult = GetChild(
                    "Welririx.Core.Correspondence.CorrespondenceDetailCollection",
                    "CorrespondenceDetails",
                    out oChild);
                if (oResult[0].Code == NOTREGISTEREDINMETASTORE)
                {
                    ((ICorrespondenceDetailCollectionBase)oChild).Correspondence = _correspondenceBaseData.CORRKEY;
                }
                return (ICorrespondenceDetailCollection)oChild;
            }
        }
        
        /// <summary>
        /// <para>
        /// The CorrespondenceFilePath Property is a database value of type STRING.
        /// </para>
        /// </summary>
        public virtual string CorrespondenceFilePath {
            get {
                if (CanAutoLoad("CORRFILEPATH")) { LoadByKey(); }
                return _correspondenceBaseData.CORRFILEPATH;
            }
            set {
                if (CanAutoLoad("CORRFILEPATH")) { LoadByKey(); }
                bool bNotifyPropertyChanged = false;
                if (_correspondenceBaseData.CORRFILEPATH != value)
                {
                    _correspondenceBaseData.SetDirty("CORRFILEPATH");
                    bNotifyPropertyChanged = true;
                }
                if (IsEmptyValue(value))
                {
                    _correspondenceBaseData.SetNull("CORRFILEPATH");
                    _correspondenceBaseData.CORRFILEPATH = NullDefault.StringDefault;
                }
                else
                {
                    _correspondenceBaseData.SetNotNull("CORRFILEPATH");
                    _correspondenceBaseData.CORRFILEPATH = value;
                }
                if (bNotifyPropertyChanged) InternalOnPropertyChanged("CORRFILEPATH", _correspondenceBaseData.CORRFILEPATH);
            }
        }
        
        /// <summary>
        /// <para>
        /// The CorrespondenceKey Property is a database value of type INT.
        /// </para>
        /// <para>
        /// Primary Key for CORR
        /// </para>
        /// </summary>
        public virtual int CorrespondenceKey {
            get {
                return _correspondenceBaseData.CORRKEY;
            }
            set {
                bool bNotifyParent = false;
                bool bNotifyPropertyChanged = false;
                if (_correspondenceBaseData.CORRKEY != value)
                {
                    _correspondenceBaseData.SetDirty("CORRKEY");
                    bNotifyPropertyChanged = true;
                    IsValid = false;
                    IsLoaded = false;
                    bNotifyParent = true;
                }
                if (IsEmptyValue(value))
                {
                    _correspondenceBaseData.SetNull("CORRKEY");
                    _correspondenceBaseData.CORRKEY = NullDefault.IntDefault;
                }
                else
                {
                    _correspondenceBaseData.SetNotNull("CORRKEY");
                    _correspondenceBaseData.CORRKEY = value;
                }
                if (bNotifyParent) NotifyParent();
                if (bNotifyPropertyChanged) InternalOnPropertyChanged("CORRKEY", _correspondenceBaseData.CORRKEY);
            }
        }
        
        /// <summary>
        /// The CorrespondenceSchedule Property is a child component of type ICorrespondenceSchedule.
        /// </summary>
        public virtual ICorrespondenceSchedule CorrespondenceSchedule {
            get {
                if (CanAutoLoad("CORRSCHEDULEKEY")) { LoadByKey(); }
                Result oResult = null;
                IComponent oChild = null;
                if (_correspondenceBaseData.CORRSCHEDULEKEY == NullDefault.IntDefault)
                {
                    _correspondenceBaseData.CORRSCHEDULEKEY = 1;
                    _correspondenceBaseData.SetNotNull("CORRSCHEDULEKEY");
                }
                oResult = GetChild(
                    "Welririx.Core.Correspondence.CorrespondenceSchedule",
                    "CorrespondenceSchedule",
                    ref oChild,
                    true);
                if (oResult[0].Code == NOTREGISTEREDINMETASTORE)
                {
                    ((ICorrespondenceScheduleBase)oChild).CorrespondenceScheduleKey = _correspondenceBaseData.CORRSCHEDULEKEY;
                }
                else if (oChild!=null)
                {
                    _correspondenceBaseData.CORRSCHEDULEKEY = ((ICorrespondenceScheduleBase)oChild).CorrespondenceScheduleKey; //in case a null record was returned
                    InternalOnPropertyChanged("CORRSCHEDULEKEY", _correspondenceBaseData.CORRSCHEDULEKEY);
                }
                return (ICorrespondenceSchedule)oChild;
            }
            set {
                if (CanAutoLoad("CORRSCHEDULEKEY")) { LoadByKey(); }
                bool bNotifyPropertyChanged = false;
                if ((value == null && _correspondenceBaseData.CORRSCHEDULEKEY != NullDefault.IntDefault) ||
                    (value != null && _correspondenceBaseData.CORRSCHEDULEKEY != value.CorrespondenceScheduleKey))
                {
                    _correspondenceBaseData.SetDirty("CORRSCHEDULEKEY");
                    bNotifyPropertyChanged = true;
                }
                // Use 1 as the key for the Null record if we're being set to null
                if (value == null || value.CorrespondenceScheduleKey == 0)
                {
                    RemoveChild("Welririx.Core.Correspondence.CorrespondenceSchedule", "CorrespondenceSchedule");
                    _correspondenceBaseData.CORRSCHEDULEKEY = 1;
                }
                else
                {
                    this.SetChild("Welririx.Core.Correspondence.CorrespondenceSchedule", "CorrespondenceSchedule", value);
                    _correspondenceBaseData.CORRSCHEDULEKEY = value.CorrespondenceScheduleKey;
                }
                _correspondenceBaseData.SetNotNull("CORRSCHEDULEKEY");
                if (bNotifyPropertyChanged) InternalOnPropertyChanged("CORRSCHEDULEKEY", _correspondenceBaseData.CORRSCHEDULEKEY);
            }
        }
        
        /// <summary>
        /// <para>
        /// The CorrespondenceText Property is a database value of type STRING.
        /// </para>
        /// </summary>
        public virtual string CorrespondenceText {
            get {
                if (CanAutoLoad("CORRTEXT")) { LoadByKey(); }
                return _correspondenceBaseData.CORRTEXT;
            }
            set {
                if (CanAutoLoad("CORRTEXT")) { LoadByKey(); }
                bool bNotifyPropertyChanged = false;
                if (_correspondenceBaseData.CORRTEXT != value)
                {
                    _correspondenceBaseData.SetDirty("CORRTEXT");
                    bNotifyPropertyChanged = true;
                }
                if (IsEmptyValue(value))
                {
                    _correspondenceBaseData.SetNull("CORRTEXT");
                    _correspondenceBaseData.CORRTEXT = NullDefault.StringDefault;
                }
                else
                {
                    _correspondenceBaseData.SetNotNull("CORRTEXT");
                    _correspondenceBaseData.CORRTEXT = value;
                }
                if (bNotifyPropertyChanged) InternalOnPropertyChanged("CORRTEXT", _correspondenceBaseData.CORRTEXT);
            }
        }
        
        /// <summary>
        /// <para>
        /// The CorrespondenceXml Property is a database value of type TEXT.
        /// </para>
        /// </summary>
        public virtual string CorrespondenceXml {
            get {
                if (CanAutoLoad("CORRXML")) { LoadByKey(); }
                return _correspondenceBaseData.CORRXML;
            }
            set {
                if (CanAutoLoad("CORRXML")) { LoadByKey(); }
                bool bNotifyPropertyChanged = false;
                if (_correspondenceBaseData.CORRXML != value)
                {
                    _correspondenceBaseData.SetDirty("CORRXML");
                    bNotifyPropertyChanged = true;
                }
                if (IsEmptyValue(value))
                {
                    _correspondenceBaseData.SetNull("CORRXML");
                    _correspondenceBaseData.CORRXML = NullDefault.StringDefault;
                }
                else
                {
                    _correspondenceBaseData.SetNotNull("CORRXML");
                    _correspondenceBaseData.CORRXML = value;
                }
                if (bNotifyPropertyChanged) InternalOnPropertyChanged("CORRXML", _correspondenceBaseData.CORRXML);
            }
        }
        
        /// <summary>
        /// <para>
        /// The CorrespondenceXmlPath Property is a database value of type STRING.
        /// </para>
        /// </summary>
        public virtual string CorrespondenceXmlPath {
            get {
                if (CanAutoLoad("CORRXMLPATH")) { LoadByKey(); }
                return _correspondenceBaseData.CORRXMLPATH;
            }
            set {
                if (CanAutoLoad("CORRXMLPATH")) { LoadByKey(); }
                bool bNotifyPropertyChanged = false;
                if (_correspondenceBaseData.CORRXMLPATH != value)
                {
                    _correspondenceBaseData.SetDirty("CORRXMLPATH");
                    bNotifyPropertyChanged = true;
                }
                if (IsEmptyValue(value))
                {
                    _correspondenceBaseData.SetNull("CORRXMLPATH");
                    _correspondenceBaseData.CORRXMLPATH = NullDefault.StringDefault;
                }
                else
                {
                    _correspondenceBaseData.SetNotNull("CORRXMLPATH");
                    _correspondenceBaseData.CORRXMLPATH = value;
                }
                if (bNotifyPropertyChanged) InternalOnPropertyChanged("CORRXMLPATH", _correspondenceBaseData.CORRXMLPATH);
            }
        }
        
        /// <summary>
        /// <para>
        /// The FileName Property is a database value of type STRING.
        /// </para>
        /// </summary>
        public virtual string FileName {
            get {
                if (CanAutoLoad("FILENAME")) { LoadByKey(); }
                return _correspondenceBaseData.FILENAME;
            }
            set {
                if (CanAutoLoad("FILENAME")) { LoadByKey(); }
                bool bNotifyPropertyChanged = false;
                if (_correspondenceBaseData.FILENAME != value)
                {
                    _correspondenceBaseData.SetDirty("FILENAME");
                    bNotifyPropertyChanged = true;
                }
                if (IsEmptyValue(value))
                {
                    _correspondenceBaseData.SetNull("FILENAME");
                    _correspondenceBaseData.FILENAME = NullDefault.StringDefault;
                }
                else
                {
                    _correspondenceBaseData.SetNotNull("FILENAME");
                    _correspondenceBaseData.FILENAME = value;
                }
                if (bNotifyPropertyChanged) InternalOnPropertyChanged("FILENAME", _correspondenceBaseData.FILENAME);
            }
        }
        
        /// <summary>
        /// <para>
        /// The PurgeDate Property is a database value of type DATETIME.
        /// </para>
        /// </summary>
        public virtual System.DateTime PurgeDate {
            get {
                if (CanAutoLoad("PURGEDATE")) { LoadByKey(); }
                return _correspondenceBaseData.PURGEDATE;
            }
            set {
                if (CanAutoLoad("PURGEDATE")) { LoadByKey(); }
                bool bNotifyPropertyChanged = false;
                if (_correspondenceBaseData.PURGEDATE != value)
                {
                    _correspondenceBaseData.SetDirty("PURGEDATE");
                    bNotifyPropertyChanged = true;
                }
                if (IsEmptyValue(value))
                {
                    _correspondenceBaseData.SetNull("PURGEDATE");
                    _correspondenceBaseData.PURGEDATE = NullDefault.DateTimeDefault;
                }
                else
                {
                    _correspondenceBaseData.SetNotNull("PURGEDATE");
                    _correspondenceBaseData.PURGEDATE = value;
                }
                if (bNotifyPropertyChanged) InternalOnPropertyChanged("PURGEDATE", _correspondenceBaseData.PURGEDATE);
            }
        }
    #endregion


        /// <summary>
        /// Returns the license of system the component is running on.
        /// </summary>
        /// <value>Returns the license of system the component is running on.</value>
        public override string SystemLicense {
            get { return ""; }
        }


        /// <summary>
        /// This property returns a pointer to the UnderlyingDataStore of this
        /// AbstractDataObject.
        /// </summary>
        /// <value>
        /// This property returns a pointer to the UnderlyingDataStore of this
        /// AbstractDataObject.
        /// </value>
        [ClientVisibility(ClientVisibility.VisibilityLevel.VISIBLE)]
        public override IComponentData UnderlyingDataStore {
            get { return _correspondenceBaseData; }
        }


        /// <summary>
        /// Checks if all required properties are set.
        /// </summary>
        /// <returns>
        /// Returns Result.SUCCESS if all required items are set or Error 
        /// indicating the name of the next required parameter that is not set.
        /// </returns>
        protected override Result CheckAllRequired()
        {
            return base.CheckAllRequired();
        }
        
        
        /// <summary>
        /// Checks if all the properties which maintain the relationship with
        /// the child components are set.
        /// </summary>
        /// <returns>
        /// Returns Result.SUCCESS if the values are proper or Error 
        /// indicating the name of the incorrect property.
        /// </returns>
        protected override Result CheckChildrenInDatabase()
        {
            Result oResult = Result.Success;
            Result oChildResult = Result.Success;

            oResult = base.CheckChildrenInDatabase();
            
            if (this.CorrespondenceSchedule != null)
            {
                oChildResult = this.CorrespondenceSchedule.CheckInDatabase();
                if(!(oChildResult.IsSuccess))
                {
                    oResult = oResult.Add(
                            new Result(4121000L, ResultSeverity.CRITICAL, LoadLocalString("Component_ErrorInvalidRecord", new String[] {"CorrespondenceSchedule"})));
                    oResult = oResult.Add(oChildResult);
                }
                else if (IsDirty("CORRSCHEDULEKEY") && !(this.CorrespondenceSchedule.IsEffective) && this.CorrespondenceSchedule.IsLoaded)
                {
                    oResult = oResult.Add(
                            new Result(2029L, ResultSeverity.CRITICAL, LoadLocalString("Component_ErrorNotEffective", new String[] { "CorrespondenceSchedule" })));
                }
                else
                {
                    // Reset the record set on the child because it could have been overwritten by a null record on save
                    this.CorrespondenceSchedule = this.CorrespondenceSchedule;
                }
            }

            return (oResult);
        }


        /// <summary>
        /// This method takes a property name as a string and returns 
        /// the value of this property as an object reference.
        /// </summary>
        /// <param name="name">The name of the property to retrieve the value for.</param>
        /// <returns> A reference to an object which contains the value of the requested property or 
        /// an error Result.</returns>
        public override object GetDataValue(string name)
        {
            object value = null;
            switch (name.ToUpper())
            {
                case "ADDBY":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    value = _correspondenceBaseData.ADDBY;
                    break;
                case "ADDDTTM":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    value = _correspondenceBaseData.ADDDTTM;
                    break;
                case "CORRFILEPATH":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    value = _correspondenceBaseData.CORRFILEPATH;
                    break;
                case "CORRKEY":
                    value = _correspondenceBaseData.CORRKEY;
                    break;
                case "CORRSCHEDULEKEY":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    value = _correspondenceBaseData.CORRSCHEDULEKEY;
                    break;
                case "CORRTEXT":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    value = _correspondenceBaseData.CORRTEXT;
                    break;
                case "CORRXML":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    value = _correspondenceBaseData.CORRXML;
                    break;
                case "CORRXMLPATH":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    value = _correspondenceBaseData.CORRXMLPATH;
                    break;
                case "FILENAME":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    value = _correspondenceBaseData.FILENAME;
                    break;
                case "MODBY":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    value = _correspondenceBaseData.MODBY;
                    break;
                case "MODDTTM":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    value = _correspondenceBaseData.MODDTTM;
                    break;
                case "PURGEDATE":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    value = _correspondenceBaseData.PURGEDATE;
                    break;
                default:
                    value = base.GetDataValue(name);
                    break;
            }
            return value;
        }

        /// <summary>
        /// This method takes two params a property name and a value and sets 
        /// the data based on these params.
        /// </summary>
        /// <param name="name">The name of the property to set the value on.</param>
        /// <param name="value">The value to be set on the property.</param>
        /// <returns>Returns an instance of Result with SUCCESS if the value was properly 
        /// set or with an error condition if property / value is incorrect or there 
        /// is failure during the process.</returns>
        public override Result SetDataValue(string name, object value)
        {
            Result oResult = Result.Success;
            switch (name.ToUpper())
            {
                case "ADDBY":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    if (!(value is string))
                    {
                        oResult = new Result(28011L, ResultSeverity.ERROR, LoadLocalString("Component_ErrorInvalidValue", new String[] {name, "System.String", Convert.ToString(value)}));
                        break;
                    }
                    if ((string)value != _correspondenceBaseData.ADDBY)
                    {
                        _correspondenceBaseData.SetDirty("ADDBY");
                        _correspondenceBaseData.ADDBY = (string)value;
                        InternalOnPropertyChanged("ADDBY", _correspondenceBaseData.ADDBY);
                    }
                    if (IsEmptyValue(value))
                        _correspondenceBaseData.SetNull("ADDBY");
                    else
                        _correspondenceBaseData.SetNotNull("ADDBY");
                    break;
                case "ADDDTTM":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    if (!(value is DateTime))
                    {
                        oResult = new Result(28011L, ResultSeverity.ERROR, LoadLocalString("Component_ErrorInvalidValue", new String[] {name, "System.DateTime", Convert.ToString(value)}));
                        break;
                    }
                    if ((DateTime)value != _correspondenceBaseData.ADDDTTM)
                    {
                        _correspondenceBaseData.SetDirty("ADDDTTM");
                        _correspondenceBaseData.ADDDTTM = (DateTime)value;
                        InternalOnPropertyChanged("ADDDTTM", _correspondenceBaseData.ADDDTTM);
                    }
                    if (IsEmptyValue(value))
                        _correspondenceBaseData.SetNull("ADDDTTM");
                    else
                        _correspondenceBaseData.SetNotNull("ADDDTTM");
                    break;
                case "CORRFILEPATH":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    if (!(value is string))
                    {
                        oResult = new Result(28011L, ResultSeverity.ERROR, LoadLocalString("Component_ErrorInvalidValue", new String[] {name, "System.String", Convert.ToString(value)}));
                        break;
                    }
                    if ((string)value != _correspondenceBaseData.CORRFILEPATH)
                    {
                        _correspondenceBaseData.SetDirty("CORRFILEPATH");
                        _correspondenceBaseData.CORRFILEPATH = (string)value;
                        InternalOnPropertyChanged("CORRFILEPATH", _correspondenceBaseData.CORRFILEPATH);
                    }
                    if (IsEmptyValue(value))
                        _correspondenceBaseData.SetNull("CORRFILEPATH");
                    else
                        _correspondenceBaseData.SetNotNull("CORRFILEPATH");
                    break;
                case "CORRKEY":
                    if (!(value is int))
                    {
                        oResult = new Result(28011L, ResultSeverity.ERROR, LoadLocalString("Component_ErrorInvalidValue", new String[] {name, "System.Int32", Convert.ToString(value)}));
                        break;
                    }
                    if ((int)value != _correspondenceBaseData.CORRKEY)
                    {
                        _correspondenceBaseData.SetDirty("CORRKEY");
                        IsValid = false;
                        IsLoaded = false;
                        _correspondenceBaseData.CORRKEY = (int)value;
                        NotifyParent();
                        InternalOnPropertyChanged("CORRKEY", _correspondenceBaseData.CORRKEY);
                    }
                    if (IsEmptyValue(value))
                        _correspondenceBaseData.SetNull("CORRKEY");
                    else
                        _correspondenceBaseData.SetNotNull("CORRKEY");
                    break;
                case "CORRSCHEDULEKEY":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    if (!(value is int))
                    {
                        oResult = new Result(28011L, ResultSeverity.ERROR, LoadLocalString("Component_ErrorInvalidValue", new String[] {name, "System.Int32", Convert.ToString(value)}));
                        break;
                    }
                    if ((int)value != _correspondenceBaseData.CORRSCHEDULEKEY)
                    {
                        _correspondenceBaseData.SetDirty("CORRSCHEDULEKEY");
                        _correspondenceBaseData.CORRSCHEDULEKEY = (int)value;
                        InternalOnPropertyChanged("CORRSCHEDULEKEY", _correspondenceBaseData.CORRSCHEDULEKEY);
                    }
                    if (IsEmptyValue(value))
                        _correspondenceBaseData.SetNull("CORRSCHEDULEKEY");
                    else
                        _correspondenceBaseData.SetNotNull("CORRSCHEDULEKEY");
                    break;
                case "CORRTEXT":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    if (!(value is string))
                    {
                        oResult = new Result(28011L, ResultSeverity.ERROR, LoadLocalString("Component_ErrorInvalidValue", new String[] {name, "System.String", Convert.ToString(value)}));
                        break;
                    }
                    if ((string)value != _correspondenceBaseData.CORRTEXT)
                    {
                        _correspondenceBaseData.SetDirty("CORRTEXT");
                        _correspondenceBaseData.CORRTEXT = (string)value;
                        InternalOnPropertyChanged("CORRTEXT", _correspondenceBaseData.CORRTEXT);
                    }
                    if (IsEmptyValue(value))
                        _correspondenceBaseData.SetNull("CORRTEXT");
                    else
                        _correspondenceBaseData.SetNotNull("CORRTEXT");
                    break;
                case "CORRXML":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    if (!(value is string))
                    {
                        oResult = new Result(28011L, ResultSeverity.ERROR, LoadLocalString("Component_ErrorInvalidValue", new String[] {name, "System.String", Convert.ToString(value)}));
                        break;
                    }
                    if ((string)value != _correspondenceBaseData.CORRXML)
                    {
                        _correspondenceBaseData.SetDirty("CORRXML");
                        _correspondenceBaseData.CORRXML = (string)value;
                        InternalOnPropertyChanged("CORRXML", _correspondenceBaseData.CORRXML);
                    }
                    if (IsEmptyValue(value))
                        _correspondenceBaseData.SetNull("CORRXML");
                    else
                        _correspondenceBaseData.SetNotNull("CORRXML");
                    break;
                case "CORRXMLPATH":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    if (!(value is string))
                    {
                        oResult = new Result(28011L, ResultSeverity.ERROR, LoadLocalString("Component_ErrorInvalidValue", new String[] {name, "System.String", Convert.ToString(value)}));
                        break;
                    }
                    if ((string)value != _correspondenceBaseData.CORRXMLPATH)
                    {
                        _correspondenceBaseData.SetDirty("CORRXMLPATH");
                        _correspondenceBaseData.CORRXMLPATH = (string)value;
                        InternalOnPropertyChanged("CORRXMLPATH", _correspondenceBaseData.CORRXMLPATH);
                    }
                    if (IsEmptyValue(value))
                        _correspondenceBaseData.SetNull("CORRXMLPATH");
                    else
                        _correspondenceBaseData.SetNotNull("CORRXMLPATH");
                    break;
                case "FILENAME":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    if (!(value is string))
                    {
                        oResult = new Result(28011L, ResultSeverity.ERROR, LoadLocalString("Component_ErrorInvalidValue", new String[] {name, "System.String", Convert.ToString(value)}));
                        break;
                    }
                    if ((string)value != _correspondenceBaseData.FILENAME)
                    {
                        _correspondenceBaseData.SetDirty("FILENAME");
                        _correspondenceBaseData.FILENAME = (string)value;
                        InternalOnPropertyChanged("FILENAME", _correspondenceBaseData.FILENAME);
                    }
                    if (IsEmptyValue(value))
                        _correspondenceBaseData.SetNull("FILENAME");
                    else
                        _correspondenceBaseData.SetNotNull("FILENAME");
                    break;
                case "MODBY":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    if (!(value is string))
                    {
                        oResult = new Result(28011L, ResultSeverity.ERROR, LoadLocalString("Component_ErrorInvalidValue", new String[] {name, "System.String", Convert.ToString(value)}));
                        break;
                    }
                    if ((string)value != _correspondenceBaseData.MODBY)
                    {
                        _correspondenceBaseData.SetDirty("MODBY");
                        _correspondenceBaseData.MODBY = (string)value;
                        InternalOnPropertyChanged("MODBY", _correspondenceBaseData.MODBY);
                    }
                    if (IsEmptyValue(value))
                        _correspondenceBaseData.SetNull("MODBY");
                    else
                        _correspondenceBaseData.SetNotNull("MODBY");
                    break;
                case "MODDTTM":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    if (!(value is DateTime))
                    {
                        oResult = new Result(28011L, ResultSeverity.ERROR, LoadLocalString("Component_ErrorInvalidValue", new String[] {name, "System.DateTime", Convert.ToString(value)}));
                        break;
                    }
                    if ((DateTime)value != _correspondenceBaseData.MODDTTM)
                    {
                        _correspondenceBaseData.SetDirty("MODDTTM");
                        _correspondenceBaseData.MODDTTM = (DateTime)value;
                        InternalOnPropertyChanged("MODDTTM", _correspondenceBaseData.MODDTTM);
                    }
                    if (IsEmptyValue(value))
                        _correspondenceBaseData.SetNull("MODDTTM");
                    else
                        _correspondenceBaseData.SetNotNull("MODDTTM");
                    break;
                case "PURGEDATE":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    if (!(value is DateTime))
                    {
                        oResult = new Result(28011L, ResultSeverity.ERROR, LoadLocalString("Component_ErrorInvalidValue", new String[] {name, "System.DateTime", Convert.ToString(value)}));
                        break;
                    }
                    if ((DateTime)value != _correspondenceBaseData.PURGEDATE)
                    {
                        _correspondenceBaseData.SetDirty("PURGEDATE");
                        _correspondenceBaseData.PURGEDATE = (DateTime)value;
                        InternalOnPropertyChanged("PURGEDATE", _correspondenceBaseData.PURGEDATE);
                    }
                    if (IsEmptyValue(value))
                        _correspondenceBaseData.SetNull("PURGEDATE");
                    else
                        _correspondenceBaseData.SetNotNull("PURGEDATE");
                    break;
                default:
                    oResult = base.SetDataValue(name, value);
                    break;
            }
            return oResult;
        }


        /// <summary>
        /// This method returns a Schema Table which describes the structure of the database table which this object is serializing to.
        /// </summary>
        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            Result oResult = Result.Success;
            oTable = null;
            oResult = GetSchemaTable(out oTable);
            if (oResult.IsSuccess)
                oResult = base.AppendParentClassColumnsToSchema(ref oTable);
            return oResult;
        }


        /// <summary>
        /// This method is used to initialize the default values of the properties of this component.
        /// </summary>
        override public void SetDefaultValues()
        {
            _correspondenceBaseData.ADDBY = NullDefault.StringDefault;
            _correspondenceBaseData.ADDDTTM = NullDefault.DateTimeDefault;
            _correspondenceBaseData.CORRFILEPATH = NullDefault.StringDefault;
            _correspondenceBaseData.CORRKEY = NullDefault.IntDefault;
            _correspondenceBaseData.CORRSCHEDULEKEY = NullDefault.IntDefault;
            _correspondenceBaseData.CORRTEXT = NullDefault.StringDefault;
            _correspondenceBaseData.CORRXML = NullDefault.StringDefault;
            _correspondenceBaseData.CORRXMLPATH = NullDefault.StringDefault;
            _correspondenceBaseData.FILENAME = NullDefault.StringDefault;
            _correspondenceBaseData.MODBY = NullDefault.StringDefault;
            _correspondenceBaseData.MODDTTM = NullDefault.DateTimeDefault;
            _correspondenceBaseData.PURGEDATE = NullDefault.DateTimeDefault;
            base.SetDefaultValues();
        }


        /// <summary>
        /// This method takes a common ID to a child collection and returns the tablename of that child.
        /// </summary>
        new public static string GetTableNameOfChildCollection(string sFKCommonID)
        {
            if (sFKCommonID.CompareTo("CorrespondenceDetails") == 0)
                return "Core.Correspondence.CorrespondenceDetail";
            return null;
        }

        static object m_SchemaTableSync = new object();

        [System.CodeDom.Compiler.GeneratedCode("Contoso Codegen Rev 8.4.0.0", "8.4.0.0")]
        public class CorrespondenceBaseData : ComponentData<CorrespondenceBaseData>
        {
            public string ADDBY;
            public System.DateTime ADDDTTM;
            public string CORRFILEPATH;
            public int CORRKEY;
            public int CORRSCHEDULEKEY;
            public string CORRTEXT;
            public string CORRXML;
            public string CORRXMLPATH;
            public string FILENAME;
            public string MODBY;
            public System.DateTime MODDTTM;
            public System.DateTime PURGEDATE;


            public CorrespondenceBaseData() : base(12) { }


            /// <summary>
            /// This method allows to get the data store index of the column during copying to avoid reflection.
            /// </summary>
            /// <param name="name">The name of the column to return the index of.</param>
            /// <returns>Returns the index of the column to be used later in GetValue / SetValue.</returns>
            public override int GetColumnIndex(string name)
            {
                int iIndex = -1;
                switch (name.ToUpper())
                {
                    case "ADDBY": iIndex = 0; break;
                    case "ADDDTTM": iIndex = 1; break;
                    case "CORRFILEPATH": iIndex = 2; break;
                    case "CORRKEY": iIndex = 3; break;
                    case "CORRSCHEDULEKEY": iIndex = 4; break;
                    case "CORRTEXT": iIndex = 5; break;
                    case "CORRXML": iIndex = 6; break;
                    case "CORRXMLPATH": iIndex = 7; break;
                    case "FILENAME": iIndex = 8; break;
                    case "MODBY": iIndex = 9; break;
                    case "MODDTTM": iIndex = 10; break;
                    case "PURGEDATE": iIndex = 11; break;
                }
                return iIndex;
            }

            /// <summary>
            /// Copy contents of the data store from one CorrespondenceBaseData to another 
            /// </summary>
            /// <param name="from">CorrespondenceBaseData to copy from</param>
            /// <param name="to">CorrespondenceBaseData to copy to</param>
            protected override void Copy(CorrespondenceBaseData from, CorrespondenceBaseData to)
            {
                to.ADDBY = from.ADDBY;
                to.ADDDTTM = from.ADDDTTM;
                to.CORRFILEPATH = from.CORRFILEPATH;
                to.CORRKEY = from.CORRKEY;
                to.CORRSCHEDULEKEY = from.CORRSCHEDULEKEY;
                to.CORRTEXT = from.CORRTEXT;
                to.CORRXML = from.CORRXML;
                to.CORRXMLPATH = from.CORRXMLPATH;
                to.FILENAME = from.FILENAME;
                to.MODBY = from.MODBY;
                to.MODDTTM = from.MODDTTM;
                to.PURGEDATE = from.PURGEDATE;
            }
        }
    }
}
