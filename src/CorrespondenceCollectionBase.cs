namespace Welririx.Core.Correspondence
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    using Welririx.Core;
    using Welririx.Core.Attributes;
    using Welririx.Core.Business;
    using Welririx.Core.Data;

    /// <summary>
    /// Base class to Collect multiple objects of type Correspondence
    /// </summary>
    [GeneratedCode("Component Generator Rev 8.4.0.0", "8.4.0.0")]
    public class CorrespondenceCollectionBase : ComponentCollection, ICorrespondenceCollectionBase
    {
        private CorrespondenceBase.CorrespondenceBaseData _correspondenceBaseData = new CorrespondenceBase.CorrespondenceBaseData();

        /// <summary>
        /// Initializes a new instance of the CorrespondenceCollectionBase class.
        /// </summary>
        public CorrespondenceCollectionBase()
        {
            m_sTableName = "CORR";
            this.KeyColumns.Add(new DBRef(m_sTableName, "CORRKEY"));
            this.ParentLinkages.Add(new DBParentLinkage("CORRSCHEDULEKEY", "CORRSCHEDULEKEY", "CORRSCHEDULE"));
            SetDefaultValues();
        }

        /// <summary>
        /// Initializes a new instance of the CorrespondenceCollectionBase class.
        /// </summary>
        /// <param name="info">
        /// Serialized information representing network data.
        /// </param>
        /// <param name="context">
        /// Streaming context for serialization purposes.
        /// </param>
        public CorrespondenceCollectionBase(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            m_sTableName = "CORR";
            this.KeyColumns.Add(new DBRef(m_sTableName, "CORRKEY"));
            this.ParentLinkages.Add(new DBParentLinkage("CORRSCHEDULEKEY", "CORRSCHEDULEKEY", "CORRSCHEDULE"));
            SetDefaultValues();
        }

        protected override string ChildMoniker
        {
            get
            {
                return "Welririx.Core.Correspondence.Correspondence";
            }
        }

        public virtual int CorrespondenceKey
        {
            get
            {
                return _correspondenceBaseData.CORRKEY;
            }

            set
            {
                bool notifyParent = false;
                bool changed = false;
                if (_correspondenceBaseData.CORRKEY != value)
                {
                    _correspondenceBaseData.SetDirty("CORRKEY");
                    changed = true;
                    base.IsValid = false;
                    base.IsLoaded = false;
                    notifyParent = true;
                }

                if (Component.IsEmptyValue(value))
                {
                    _correspondenceBaseData.SetNull("CORRKEY");
                    _correspondenceBaseData.CORRKEY = NullDefault.IntDefault;
                }
                else
                {
                    _correspondenceBaseData.SetNotNull("CORRKEY");
                    _correspondenceBaseData.CORRKEY = value;
                }

                if (notifyParent)
                {
                    base.NotifyParent();
                }

                if (changed)
                {
                    base.InternalOnPropertyChanged("CORRKEY", _correspondenceBaseData.CORRKEY);
                }
            }
        }

        public virtual int CorrespondenceSchedule
        {
            get
            {
                if (base.CanAutoLoad("CORRSCHEDULEKEY"))
                {
                    base.LoadByKey();
                }

                return _correspondenceBaseData.CORRSCHEDULEKEY;
            }

            set
            {
                if (base.CanAutoLoad("CORRSCHEDULEKEY"))
                {
                    base.LoadByKey();
                }

                bool changed = false;
                if (_correspondenceBaseData.CORRSCHEDULEKEY != value)
                {
                    _correspondenceBaseData.SetDirty("CORRSCHEDULEKEY");
                    changed = true;
                }

                if (Component.IsEmptyValue(value))
                {
                    _correspondenceBaseData.SetNull("CORRSCHEDULEKEY");
                    _correspondenceBaseData.CORRSCHEDULEKEY = NullDefault.IntDefault;
                }
                else
                {
                    _correspondenceBaseData.SetNotNull("CORRSCHEDULEKEY");
                    _correspondenceBaseData.CORRSCHEDULEKEY = value;
                }

                if (changed)
                {
                    base.InternalOnPropertyChanged("CORRSCHEDULEKEY", _correspondenceBaseData.CORRSCHEDULEKEY);
                }
            }
        }

        public override string SystemLicense
        {
            get
            {
                return string.Empty;
            }
        }

        [ClientVisibility(ClientVisibility.VisibilityLevel.Hidden)]
        public override IComponentData UnderlyingDataStore
        {
            get
            {
                return _correspondenceBaseData;
            }
        }

        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            return CorrespondenceBase.GetSchemaTable(out oTable);
        }

        public override object GetDataValue(string name)
        {
            object dataValue;
            switch (name.ToUpper())
            {
                case "CORRKEY":
                    dataValue = _correspondenceBaseData.CORRKEY;
                    break;
                case "CORRSCHEDULEKEY":
                    if (base.CanAutoLoad(name))
                    {
                        base.LoadByKey();
                    }

                    dataValue = _correspondenceBaseData.CORRSCHEDULEKEY;
                    break;
                default:
                    dataValue = base.GetDataValue(name);
                    break;
            }

            return dataValue;
        }

        public override Result SetDataValue(string name, object value)
        {
            Result result = Result.Success;
            switch (name.ToUpper())
            {
                case "CORRKEY":
                    if (value is int)
                    {
                        if ((int)value != _correspondenceBaseData.CORRKEY)
                        {
                            _correspondenceBaseData.SetDirty("CORRKEY");
                            base.IsValid = false;
                            base.IsLoaded = false;
                            _correspondenceBaseData.CORRKEY = (int)value;
                            base.NotifyParent();
                            base.InternalOnPropertyChanged("CORRKEY", _correspondenceBaseData.CORRKEY);
                        }

                        if (Component.IsEmptyValue(value))
                        {
                            _correspondenceBaseData.SetNull("CORRKEY");
                        }
                        else
                        {
                            _correspondenceBaseData.SetNotNull("CORRKEY");
                        }
                    }
                    else
                    {
                        result = new Result(28011L, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", Convert.ToString(value) }));
                    }

                    break;
                case "CORRSCHEDULEKEY":
                    if (base.CanAutoLoad(name))
                    {
                        base.LoadByKey();
                    }

                    if (value is int)
                    {
                        if ((int)value != _correspondenceBaseData.CORRSCHEDULEKEY)
                        {
                            _correspondenceBaseData.SetDirty("CORRSCHEDULEKEY");
                            _correspondenceBaseData.CORRSCHEDULEKEY = (int)value;
                            base.InternalOnPropertyChanged("CORRSCHEDULEKEY", _correspondenceBaseData.CORRSCHEDULEKEY);
                        }

                        if (Component.IsEmptyValue(value))
                        {
                            _correspondenceBaseData.SetNull("CORRSCHEDULEKEY");
                        }
                        else
                        {
                            _correspondenceBaseData.SetNotNull("CORRSCHEDULEKEY");
                        }
                    }
                    else
                    {
                        result = new Result(28011L, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", Convert.ToString(value) }));
                    }

                    break;
                default:
                    result = base.SetDataValue(name, value);
                    break;
            }

            return result;
        }

        public override void SetDefaultValues()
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

        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = null;
            return CorrespondenceBase.GetSchemaTable(out oTable);
        }
    }
}
