using System;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Attributes;

namespace Welririx.Core.Correspondence
{
    //-------------------------------------------------------------------------
    /// <summary>
    /// This is the base for <see cref="Welririx.Core.Correspondence.CorrespondenceScheduleCollection">, which is the Correspondence Schedule Collection
    /// class. This object contains a whole series of 
    /// <see cref="Welririx.Core.Correspondence.CorrespondenceSchedule"> objects represented
    /// as a collection. You can iterate over this collection to gain access to 
    /// each individual component in this collection.  From this class you can 
    /// access the SchemaTable which contains information about the database 
    /// table that this class will do Load, Save and Delete against.  Client apps 
    /// and other components that call on this component generally wouldn't call 
    /// methods on this object directly but more likely will be calling methods 
    /// on the internal collection that this holds.  This makes them much easier 
    /// to work with within .Net.  As such you can bind your grids directly to the 
    /// inner collection of this collection by calling GetList() from this 
    /// collection and binding to the return value.  
    /// </summary>
    /// <remarks> If adding Framework center code to the custom code file, please be aware 
    /// of the name space and class name: 
    /// Welririx.Core.Correspondence.CorrespondenceScheduleCollection
    /// </remarks>
    //-------------------------------------------------------------------------
    [ GeneratedCode( "Example Code Generator Rev 8.4.0.0", "8.4.0.0" ) ]
    public class CorrespondenceScheduleCollectionBase 
            : ComponentCollection, ICorrespondenceScheduleCollectionBase
    {
        /// <summary>
        /// Backing store for the two properties this collection exposes. SetDefaultValues,
        /// GetDataValue, SetDataValue and UnderlyingDataStore all read or write this one instance,
        /// so it must never be replaced after construction.
        /// </summary>
        private CorrespondenceScheduleBase.CorrespondenceScheduleBaseData 
                _correspondenceScheduleBaseData 
                        = new CorrespondenceScheduleBase.CorrespondenceScheduleBaseData();


        //---------------------------------------------------------------------
        /// <summary>
        /// CorrespondenceScheduleCollectionBase()
        /// </summary>
        /// <returns></returns>
        //---------------------------------------------------------------------
        public CorrespondenceScheduleCollectionBase()
        {
            // The table name must be set before the key column and parent linkage are built,
            // because the DBRef below reads m_sTableName.
            m_sTableName = "CORRSCHEDULE";
            this.KeyColumns.Add(new DBRef( m_sTableName, "CORRSCHEDULEKEY" ));
            // Links CORRPROCESSSETUPKEY on this table to CORRPROCESSSETUPKEY on CORRPROCESSSETUP,
            // so schedules can be resolved through their process setup.
            this.ParentLinkages.Add( 
                    new DBParentLinkage("CORRPROCESSSETUPKEY", 
                            "CORRPROCESSSETUPKEY", 
                            "CORRPROCESSSETUP") );
            
            // Runs last, after key and linkage registration, so the defaults are laid over a fully
            // described table.
            SetDefaultValues();
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// CorrespondenceScheduleCollectionBase(SerializationInfo info, 
        ///         StreamingContext context) 
        /// </summary>
        /// <returns></returns>
        //---------------------------------------------------------------------
        public CorrespondenceScheduleCollectionBase( SerializationInfo info, 
                                                     StreamingContext context) 
                    : base(info, context)
        {
                // The deserialization path must repeat the same table, key and linkage setup as
                // the default constructor. Keep the two constructors in step, or a deserialized
                // collection will lack its key column or parent linkage.
                m_sTableName = "CORRSCHEDULE";
                        
                this.KeyColumns.Add( new DBRef(m_sTableName, "CORRSCHEDULEKEY") );
                this.ParentLinkages.Add( 
                        new DBParentLinkage( "CORRPROCESSSETUPKEY", 
                                "CORRPROCESSSETUPKEY", 
                                "CORRPROCESSSETUP") );
            
            // Defaults are reapplied after base(info, context) has run, so any values restored by
            // the base are overwritten here.
            SetDefaultValues();
        }

        /// <summary>
        /// This property returns the moniker used to create instances of the
        /// class that this collection class holds.
        /// </summary>
        protected override string ChildMoniker
        {
            get
            {
                // The collection creates its child instances from this type name, so it must match
                // the full name of the child class exactly.
                return "Welririx.Core.Correspondence.CorrespondenceSchedule";
            }
        }

        /// <summary>
        /// This property allows access and setting to the 
        /// <see cref="CorrespondenceProcessSetup"> associated with the  
        /// CorrespondenceSchedule.  The inner metadata columns are defined as 
        /// follows: CORRPROCESSSETUPKEY - The key of the recur that the correspondence schedule links to..
        /// </summary>
        public virtual int CorrespondenceProcessSetup
        {
            get 
            {
                // Lazy load: if auto-load is allowed for this column, the record is loaded by key
                // first, so the returned value is not a stale default.
                if (this.CanAutoLoad("CORRPROCESSSETUPKEY"))  
                {
                    LoadByKey();
                }
            
                return _correspondenceScheduleBaseData.CORRPROCESSSETUPKEY;
            }

            set 
            {
                // The load runs before the comparison below; otherwise a later load could
                // overwrite the value being set.
                if (this.CanAutoLoad("CORRPROCESSSETUPKEY"))  
                {
                    LoadByKey();
                }
            
                bool bNotify = false;

                // Only a real change marks the column dirty and raises change notification.
                // Setting the same value again does neither.
                if(_correspondenceScheduleBaseData.CORRPROCESSSETUPKEY != value)
                {
                    _correspondenceScheduleBaseData.SetDirty("CORRPROCESSSETUPKEY");
                    bNotify = true;
                }

                // An empty value is stored as NullDefault.IntDefault and flagged null, so a save
                // writes a database null rather than the sentinel number.
                if(Component.IsEmptyValue(value) == true)
                {
                    _correspondenceScheduleBaseData.SetNull("CORRPROCESSSETUPKEY");
                    _correspondenceScheduleBaseData.CORRPROCESSSETUPKEY 
                            = NullDefault.IntDefault;
                }
                else
                {
                    _correspondenceScheduleBaseData.SetNotNull("CORRPROCESSSETUPKEY");
                    _correspondenceScheduleBaseData.CORRPROCESSSETUPKEY = value;
                }
                // The notification carries the stored value. For an empty input that is
                // NullDefault.IntDefault, not the value passed in.
                if (bNotify == true)
                {
                    this.InternalOnPropertyChanged("CORRPROCESSSETUPKEY", 
                            _correspondenceScheduleBaseData.CORRPROCESSSETUPKEY);
                }
            }
        }

        /// <summary>
        /// This property allows access and setting to the CorrespondenceSchedule 
        /// components CorrespondenceScheduleKey.  The inner metadata columns 
        /// are defined as follows: CORRSCHEDULEKEY - Correspondence Schedule Key..
        /// </summary>
        public virtual int CorrespondenceScheduleKey
        {
            get 
            {
                return _correspondenceScheduleBaseData.CORRSCHEDULEKEY;
            }

            set 
            {
                bool bNotify = false;
                bool bPropertyChange = false;

                // A change to the primary key makes the loaded data and validity stale, so both
                // flags are cleared and the parent is notified to re-index this item.
                if(_correspondenceScheduleBaseData.CORRSCHEDULEKEY != value)
                {
                    _correspondenceScheduleBaseData.SetDirty("CORRSCHEDULEKEY");
                    bPropertyChange = true;
                    
                    //If this property is part of the primary key then we need 
                    //to set the IsLoaded and IsValid properties to false and
                    //notify the parent collection.
                    this.IsValid =  false;
                    this.IsLoaded = false;
                    bNotify = true;
                }

                // Null handling runs even when the value is unchanged, so the null flag always
                // matches the latest assignment.
                if(Component.IsEmptyValue(value) == true)
                {
                    _correspondenceScheduleBaseData.SetNull("CORRSCHEDULEKEY");
                    _correspondenceScheduleBaseData.CORRSCHEDULEKEY 
                            = NullDefault.IntDefault;
                }
                else
                {
                    _correspondenceScheduleBaseData.SetNotNull("CORRSCHEDULEKEY");
                    _correspondenceScheduleBaseData.CORRSCHEDULEKEY = value;
                }
                
                //Notifies the parent.
                if(bNotify == true)
                {
                    // The parent is told only after the new key is stored, so it sees the updated
                    // key.
                    NotifyParent();
                }
                
                if (bPropertyChange == true)
                {
                    this.InternalOnPropertyChanged("CORRSCHEDULEKEY", 
                            _correspondenceScheduleBaseData.CORRSCHEDULEKEY);
                }
            }
        }

        /// <summary>
        /// This property will return the license code associated with all the 
        /// components in this library.  When supporting multiple products, a 
        /// component will need to override this, and point the product it's 
        /// from.  In most instances however, the components will come from the 
        /// core, and this class should be used.
        /// </summary>
        public override string SystemLicense
        {
            get
            {
                // This component reports an empty license code.
                return  "";
            }
        }

        /// <summary>
        /// Returns the data store that this component class holds the 
        /// information in.
        /// </summary>
        [ClientVisibility( ClientVisibility.VisibilityLevel.None )]
        public override IComponentData UnderlyingDataStore
        {
            get 
            {
                return(_correspondenceScheduleBaseData);
            }
        }

        /// <summary>
        /// This method gets a data value from the class based upon the name 
        /// given.
        /// </summary>
        /// <param name="name">This must be a valid property or column name 
        /// that this class holds.</param>
        /// <returns>Returns the data that it finds or an exception is thrown 
        /// if the value does not exist.</returns>
        public override object GetDataValue( string name)
        {
            object oReturnValue = null;
            
            // Names are matched case-insensitively by upper-casing. Any name not listed falls to
            // the base, which the summary says throws if the name is unknown.
            switch(name.ToUpper())
            {
                case "CORRPROCESSSETUPKEY":
                {
                    // The same lazy load as the property getter, so name-based reads agree with
                    // the typed property.
                    if (this.CanAutoLoad(name))  
                    {
                        LoadByKey();
                    }
            
                    oReturnValue = _correspondenceScheduleBaseData.CORRPROCESSSETUPKEY;
                    break;
                    
                }
                case "CORRSCHEDULEKEY":
                {
            
                    oReturnValue = _correspondenceScheduleBaseData.CORRSCHEDULEKEY;
                    break;
                    
                }
                default:
                {
                    oReturnValue = base.GetDataValue(name);
                    break;
                }
            
            }
            return(oReturnValue);
        }

        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            return(CorrespondenceScheduleBase.GetSchemaTable(out oTable));
        }

        /// <summary>
        /// This method is used to access the SchemaTable from a reference to 
        /// this class.
        /// </summary>
        /// <param name="oTable">The parameter that this method will return the 
        /// SchemaTable on.</param>
        /// <returns>Returns the result of retrieving the SchemaTable.</returns>
        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            // The out parameter is cleared before the call, so it is never left unassigned if the
            // static lookup fails.
            oTable = null;
            return(CorrespondenceScheduleBase.GetSchemaTable(out oTable));
        }

        /// <summary>
        /// This method sets a data value on the class given the column name 
        /// and the value to set to.
        /// </summary>
        /// <param name="name">This must be a valid property or column name 
        /// that this class holds.</param>
        /// <param name="value">This must be a valid value for the column or 
        /// property.</param>
        /// <returns>Returns success if the value is set or an exception is 
        /// thrown with a failed result.</returns>
        public override Result SetDataValue(string name, object value)
        {
            Result oResult = Result.Success;
            switch(name.ToUpper())
            {
                case "CORRPROCESSSETUPKEY":
                {

                    // The lazy load runs before the type check, so it happens even when the value
                    // then turns out to be invalid.
                    if (this.CanAutoLoad(name))  
                    {
                        LoadByKey();
                    }

                    // Only a boxed Int32 is accepted. Long, short or string values return error
                    // 28011 rather than being converted.
                    if(value is int)
                    {

                            // Unlike the typed property, this path writes the field only when the
                            // value changes, so an empty value is flagged null but is not swapped
                            // for NullDefault.IntDefault.
                            if((int)value != _correspondenceScheduleBaseData.CORRPROCESSSETUPKEY)
                            {
                                _correspondenceScheduleBaseData.SetDirty("CORRPROCESSSETUPKEY");
                                _correspondenceScheduleBaseData.CORRPROCESSSETUPKEY = (int)value;
                                this.InternalOnPropertyChanged("CORRPROCESSSETUPKEY", 
                                        _correspondenceScheduleBaseData.CORRPROCESSSETUPKEY);
                            }
                            if(Component.IsEmptyValue(value) == true)
                            {
                                _correspondenceScheduleBaseData.SetNull("CORRPROCESSSETUPKEY");
                            }
                            else
                            {
                                _correspondenceScheduleBaseData.SetNotNull("CORRPROCESSSETUPKEY");
                            }

                    }
                    else
                    {
                        // A wrong type is reported through the returned Result and does not throw.
                        // The message lists the column name, the expected type and the value that
                        // was given.
                        oResult = new Result(28011L, ResultSeverity.Error, 
                        LoadLocalString( "Component_ErrorInvalidValue", 
                                        new string[] {name,"System.Int32",
                                        Convert.ToString(value)}));
                    }
                    break;
                }

                case "CORRSCHEDULEKEY":
                {
                    if(value is int)
                    {

                            bool bPropertyChange = false;

                            // The primary key change clears IsValid and IsLoaded, and the parent
                            // is notified after the field is written so it indexes the new key.
                            if((int)value != _correspondenceScheduleBaseData.CORRSCHEDULEKEY)
                            {
                                _correspondenceScheduleBaseData.SetDirty("CORRSCHEDULEKEY");
                                bPropertyChange = true;

                                //If this property is part of the primary key then we 
                                //need to set the IsLoaded and IsValid properties to 
                                //false and notify the parent collection. 
                                this.IsValid =  false;
                                this.IsLoaded = false;
                                _correspondenceScheduleBaseData.CORRSCHEDULEKEY = (int)value;

                                //Notifying Parent
                                this.NotifyParent();

                                bPropertyChange = true;
                            }
                            if(Component.IsEmptyValue(value) == true)
                            {
                                _correspondenceScheduleBaseData.SetNull("CORRSCHEDULEKEY");
                            }
                            else
                            {
                                _correspondenceScheduleBaseData.SetNotNull("CORRSCHEDULEKEY");
                            }

                            if (bPropertyChange == true)
                            {
                                this.InternalOnPropertyChanged("CORRSCHEDULEKEY", 
                                        _correspondenceScheduleBaseData.CORRSCHEDULEKEY);
                            }
                    }
                    else
                    {
                        oResult = new Result(28011L, ResultSeverity.Error, 
                        LoadLocalString( "Component_ErrorInvalidValue", 
                                        new string[] {name,"System.Int32",
                                        Convert.ToString(value)}));
                    }
                    break;
                }

                default:
                {
                    oResult = base.SetDataValue(name, value);
                    break;
                }
            }

            return(oResult);
        }

       /// <summary>
       /// Used to initialize default values onto the class.
       /// </summary>
       public override void SetDefaultValues()
       {

                // New records start on account 1 and marked unsent ("N"). Every other column
                // starts at its NullDefault sentinel.
                _correspondenceScheduleBaseData.ACCOUNTKEY = 1;
                _correspondenceScheduleBaseData.ADDBY = 
                        NullDefault.StringDefault;
                _correspondenceScheduleBaseData.ADDDTTM = 
                        NullDefault.DateTimeDefault;
                _correspondenceScheduleBaseData.CORRPROCESSSETUPKEY = 
                        NullDefault.IntDefault;
                _correspondenceScheduleBaseData.CORRSCHEDULEKEY = 
                        NullDefault.IntDefault;
                _correspondenceScheduleBaseData.CORRSENDDATE = 
                        NullDefault.DateTimeDefault;
                _correspondenceScheduleBaseData.CORRSENTFLAG = "N";
                _correspondenceScheduleBaseData.EXCEPTIONDESC = 
                        NullDefault.StringDefault;
                _correspondenceScheduleBaseData.MODBY = 
                        NullDefault.StringDefault;
                _correspondenceScheduleBaseData.MODDTTM = 
                        NullDefault.DateTimeDefault;
                _correspondenceScheduleBaseData.SCHEDULEDDATE = 
                        NullDefault.DateTimeDefault;
                _correspondenceScheduleBaseData.STATUS = 
                        NullDefault.IntDefault;
                _correspondenceScheduleBaseData.XMLPARAMETERLIST = 
                        NullDefault.StringDefault;
            // The base defaults are applied after this class's own, so base defaults are applied
            // last.
            base.SetDefaultValues();
       }

    }
}
