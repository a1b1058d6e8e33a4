/*
 * Gives collection-level access to CORRDETAIL rows. The constructors register the table, its
 * CORRDETAILKEY key column and the CORRKEY link to the parent CORR table, then reset a private
 * data record to its defaults. That record holds the key and parent key the collection is
 * addressed by. The typed properties and the name-based GetDataValue and SetDataValue both read
 * and write it, marking fields dirty or null and raising property-change notices. Reading or
 * writing CORRKEY first calls LoadByKey when CanAutoLoad allows it, while a changed CORRDETAILKEY
 * marks the collection invalid and unloaded and notifies the parent.
 */
using System;

using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using System.Runtime.Serialization;
using Welririx.Core.Data;
using System.Net.Configuration;

namespace Welririx.Core.Correspondence
{
    /// <summary>
    /// Deals with a collection of CorrespondenceDetail objects (the business class for CORRDETAIL). 
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
    public class CorrespondenceDetailCollectionBase : ComponentCollection, ICorrespondenceDetailCollectionBase
    {
        /// <summary>
        /// Single data record shared by both properties, GetDataValue, SetDataValue and
        /// SetDefaultValues, and also exposed as UnderlyingDataStore.
        /// </summary>
        CorrespondenceDetailBase.CorrespondenceDetailBaseData _correspondenceDetailBaseData = new CorrespondenceDetailBase.CorrespondenceDetailBaseData();

        #region Constructors
        /// <summary>
        /// The table name is set before the key column because the DBRef is built from
        /// m_sTableName. SetDefaultValues runs last so the record starts from defaults.
        /// </summary>
        public CorrespondenceDetailCollectionBase(): base()
        {
            m_sTableName = "CORRDETAIL";
            this.KeyColumns.Add(new DBRef(m_sTableName, "CORRDETAILKEY"));
            this.ParentLinkages.Add(new DBParentLinkage("CORRKEY", "CORRKEY", "CORR"));
            SetDefaultValues();
        }

        /// <summary>
        /// The deserialization path repeats the same table, key and linkage setup because it does
        /// not pass through the parameterless constructor.
        /// </summary>
        public CorrespondenceDetailCollectionBase(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            m_sTableName = "CORRDETAIL";
            this.KeyColumns.Add(new DBRef(m_sTableName, "CORRDETAILKEY"));
            this.ParentLinkages.Add(new DBParentLinkage("CORRKEY", "CORRKEY", "CORR"));
            SetDefaultValues();
        }
        #endregion

        #region Properties

        protected override string ChildMoniker
        {
            get { return "Welririx.Core.Correspondence.CorrespondenceDetail";; }
        }

        /// <summary>
        /// Gets/sets the Correspondence
        /// </summary>
        /// <value>An <see cref="Int32">Int32</see> that represents the Correspondence.</value>
        public virtual int Correspondence
        {
            // When CanAutoLoad allows it, LoadByKey fills the record before the parent key is
            // returned.
            get
            {
                if ( this.CanAutoLoad("CORRKEY") )
				{
					LoadByKey();
				}
                return _correspondenceDetailBaseData.CORRKEY; 
            }
            set
            {
                if ( this.CanAutoLoad("CORRKEY") )
				{
					LoadByKey();
				}
                // The change test compares against the old value before it is overwritten, so
                // dirty marking and the change notice happen only for a real change. For example,
                // setting 7 when 7 is stored raises nothing, but the null flag is still refreshed.
                bool hasChanged = false;
                if (_correspondenceDetailBaseData.CORRKEY != value)
                {
                    _correspondenceDetailBaseData.SetDirty("CORRKEY");
                    hasChanged = true;
                }
                // An empty value is stored as NullDefault.IntDefault and flagged null; any other
                // value is stored as given and flagged not null.
                if(Component.IsEmptyValue(value))
                {
                    _correspondenceDetailBaseData.SetNull("CORRKEY");
                    _correspondenceDetailBaseData.CORRKEY = NullDefault.IntDefault;
                }
                else
                {
                    _correspondenceDetailBaseData.SetNotNull("CORRKEY");
                    _correspondenceDetailBaseData.CORRKEY = value;
                }
                if (hasChanged)
                {
                    InternalOnPropertyChanged("CORRKEY", _correspondenceDetailBaseData.CORRKEY);
                }
            }
        }        

        /// <summary>
        /// Gets/sets the CorrespondenceDetailKey
        /// </summary>
        /// <value>An <see cref="Int32">Int32</see> that represents the CorrespondenceDetailKey.</value>
        public virtual int CorrespondenceDetailKey
        {
            // Unlike Correspondence, reading the key never triggers LoadByKey.
            get { return _correspondenceDetailBaseData.CORRDETAILKEY; }
            set
            {
                bool notifyParent =  false;
                bool firePropChange =  false;
                // A changed key clears IsValid and IsLoaded. The parent is notified only after the
                // new value and null flag are in place, and the change notice is raised last.
                if (_correspondenceDetailBaseData.CORRDETAILKEY != value)
                {
                    _correspondenceDetailBaseData.SetDirty("CORRDETAILKEY");
                    firePropChange =  true;
                    this.IsValid = false;
                    this.IsLoaded = false; 
                    notifyParent =  true;
                }
                if (Component.IsEmptyValue(value))
                {
                    _correspondenceDetailBaseData.SetNull("CORRDETAILKEY");
                    _correspondenceDetailBaseData.CORRDETAILKEY = NullDefault.IntDefault;
                }
                else
                {
                    _correspondenceDetailBaseData.SetNotNull("CORRDETAILKEY");
                    _correspondenceDetailBaseData.CORRDETAILKEY = value;
                }
                if (notifyParent)
                {
                    NotifyParent();
                }
                if (firePropChange)
                {
                    InternalOnPropertyChanged("CORRDETAILKEY", _correspondenceDetailBaseData.CORRDETAILKEY);
                }
            }
        }

        /// <summary>
        /// The System License to which this component belongs.
        /// </summary>
        public override string SystemLicense
        {
            get { return ""; }
        }


        /// <summary>
        /// Exposes the private data record, with client visibility set to Javascript by the
        /// attribute.
        /// </summary>
        [ClientVisibility(ClientVisibility.VisibilityLevel.Javascript)]
        public override IComponentData UnderlyingDataStore
        {
            get { return _correspondenceDetailBaseData; }
        }

        #endregion

        #region Methods

        /// <summary> 
        /// Returns the value of the specified property.
        /// </summary>
        /// <param name="name">The property.</param>
        /// <returns>the value</returns>
        public override object GetDataValue(string name)
        {
            object dataValue = null;
            // The name is upper-cased before matching, so lookups ignore case, and any name other
            // than the two keys is passed to the base class.
            switch (name.ToUpper())
            {
             
                case "CORRDETAILKEY":
                    dataValue = _correspondenceDetailBaseData.CORRDETAILKEY;
                    break;
                case "CORRKEY":
				    // Only CORRKEY can trigger LoadByKey here, matching the Correspondence getter.
				    if ( this.CanAutoLoad(name) )
				    {
					    LoadByKey();
				    }
                    dataValue = _correspondenceDetailBaseData.CORRKEY;
                    break;
                
                default:
                    dataValue = base.GetDataValue(name);
                    break;
            }
            return dataValue;
        }

        /// <summary>
        /// Forwards to CorrespondenceDetailBase, so the collection and the single-record class
        /// share one schema.
        /// </summary>
        public static Welririx.Core.Result GetSchemaTable(out SchemaTable oTable)
        {
            return CorrespondenceDetailBase.GetSchemaTable(out oTable);
        }
        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = null;
            return CorrespondenceDetailBase.GetSchemaTable(out oTable);
        }

        /// <summary> 
        /// Sets the value of the specified property.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public override Result SetDataValue(string name, object value)
        {
            Result theResult = Result.Success;

            // Only a boxed int is accepted. Any other type, such as a long or the string "5",
            // leaves the record unchanged and returns an error Result whose localized text names
            // the property, Int32 and the rejected value.
            switch (name.ToUpper())
            {

                case "CORRDETAILKEY":
                    if (value is int)
                    {
                        // A changed key follows the same invalidate-and-notify steps as the
                        // CorrespondenceDetailKey setter, except that here the value is assigned
                        // before NotifyParent and the null flag is set afterwards.
                        if ((int)value != _correspondenceDetailBaseData.CORRDETAILKEY)
                        {
                            _correspondenceDetailBaseData.SetDirty("CORRDETAILKEY");
                            this.IsValid = false;
                            this.IsLoaded = false; 
                            _correspondenceDetailBaseData.CORRDETAILKEY = (int)value;
                            NotifyParent();
                            InternalOnPropertyChanged("CORRDETAILKEY", _correspondenceDetailBaseData.CORRDETAILKEY);
                        }
                        // The null flag is updated even when the value is unchanged. Unlike the
                        // property setter, the stored number stays as given rather than being
                        // replaced with NullDefault.IntDefault.
                        if (Component.IsEmptyValue(value))
                        {
                            _correspondenceDetailBaseData.SetNull("CORRDETAILKEY");
                        }
                        else
                        {
                            _correspondenceDetailBaseData.SetNotNull("CORRDETAILKEY");
                        }
                    }
                    else
                       theResult = new Result(
                           SystemUtilsLocalString.Correspondence_1_ErrorInvalidValue, 
                           ResultSeverity.Error, 
                           LoadLocalString("Component_ErrorInvalidValue",name,"Int32",Convert.ToString(value)));
                    break;
                case "CORRKEY":
				    // CORRKEY is auto-loaded before the comparison, so when auto-load applies the
				    // change test runs against loaded data.
				    if ( this.CanAutoLoad(name) )
				    {
					    LoadByKey();
				    }
                    if (value is int)
                    {
                        // A changed parent key only marks the field dirty and raises the change
                        // notice; it neither clears IsValid or IsLoaded nor notifies the parent.
                        if ((int)value != _correspondenceDetailBaseData.CORRKEY)
                        {
                            _correspondenceDetailBaseData.SetDirty("CORRKEY");

                            _correspondenceDetailBaseData.CORRKEY = (int)value;
                            InternalOnPropertyChanged("CORRKEY", _correspondenceDetailBaseData.CORRKEY);
                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _correspondenceDetailBaseData.SetNull("CORRKEY");
                        }
                        else
                        {
                            _correspondenceDetailBaseData.SetNotNull("CORRKEY");
                        }
                    }
                    else
                       theResult = new Result(
                           SystemUtilsLocalString.Correspondence_2_ErrorInvalidValue, 
                           ResultSeverity.Error, 
                           LoadLocalString("Component_ErrorInvalidValue",name,"Int32",Convert.ToString(value)));
                    break;
                
                default:
                    theResult = base.SetDataValue(name, value);
                    break;
            }
            return theResult;
        }

        /// <summary>
        /// Resets every field of the data record and then lets the base class reset its own state.
        /// It is called from both constructors after the key column and linkage are registered.
        /// </summary>
        public override void SetDefaultValues()
        {
            _correspondenceDetailBaseData.ADDBY = NullDefault.StringDefault;
            _correspondenceDetailBaseData.ADDDTTM = NullDefault.DateTimeDefault;
            _correspondenceDetailBaseData.BODY = NullDefault.StringDefault;
            // CONTACT starts at 1, SENDOVERRIDE at "N" and SORTSEQUENCE at 0, while the other
            // fields take the NullDefault value for their type.
            _correspondenceDetailBaseData.CONTACT = 1;
            _correspondenceDetailBaseData.CONTACTEMAIL = NullDefault.StringDefault;
            _correspondenceDetailBaseData.CORRDELIVERY = NullDefault.IntDefault;
            _correspondenceDetailBaseData.CORRDETAILFILEPATH = NullDefault.StringDefault;
            _correspondenceDetailBaseData.CORRDETAILKEY = NullDefault.IntDefault;
            _correspondenceDetailBaseData.CORRDETAILTEXT = NullDefault.StringDefault;
            _correspondenceDetailBaseData.CORRDETAILXML = NullDefault.StringDefault;
            _correspondenceDetailBaseData.CORRKEY =NullDefault.IntDefault;
            _correspondenceDetailBaseData.ENTITYKEY = NullDefault.IntDefault;
            _correspondenceDetailBaseData.MODBY = NullDefault.StringDefault;
            _correspondenceDetailBaseData.MODDTTM = NullDefault.DateTimeDefault;
            _correspondenceDetailBaseData.SENDOVERRIDE = "N";
            _correspondenceDetailBaseData.SORTSEQUENCE = 0;
            _correspondenceDetailBaseData.SUBJECT = NullDefault.StringDefault;
            base.SetDefaultValues();
        }

        #endregion
    }

}
