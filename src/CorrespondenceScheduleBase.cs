namespace Welririx.Core.Correspondence {
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    using Welririx.Core;
    using Welririx.Core.Business;
    using Welririx.Core.Data;
    using Welririx.Core.Attributes;
    /// <summary>
    /// This is the base class for Welririx.Core.Correspondence.CorrespondenceSchedule.
    /// </summary>
    [GeneratedCode("Contoso Systems - Contoso Municipal Suite Rev 8.4.0.0", "8.4.0.0")]
    public abstract class CorrespondenceScheduleBase : Welririx.Core.Business.Component, Welririx.Core.Correspondence.ICorrespondenceScheduleBase {
        #region Generated Code
        #region Constructors
        /// <summary>
        /// Constructs a default CorrespondenceScheduleBase object.
        /// </summary>
        public CorrespondenceScheduleBase() {
            // Set table name and key
            this.m_sTableName = "CORRSCHEDULE";
            this.KeyColumns.Add(new Welririx.Core.Data.DBRef("CORRSCHEDULE", "CORRSCHEDULEKEY"));
            this.ParentLinkages.Add(new Welririx.Core.Data.DBParentLinkage("CORRPROCESSSETUPKEY", "CORRPROCESSSETUPKEY", "CORRPROCESSSETUP"));
            // Set default values
            this.SetDefaultValues();
        }
        /// <summary>
        /// Constructs the object from a serialization stream
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public CorrespondenceScheduleBase( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context ) : base(info, context) {
            // Set table name and key
            this.m_sTableName = "CORRSCHEDULE";
            this.KeyColumns.Add(new Welririx.Core.Data.DBRef("CORRSCHEDULE", "CORRSCHEDULEKEY"));
            this.ParentLinkages.Add(new Welririx.Core.Data.DBParentLinkage("CORRPROCESSSETUPKEY", "CORRPROCESSSETUPKEY", "CORRPROCESSSETUP"));
            // Set default values
            this.SetDefaultValues();
        }
        #endregion
        #region Properties
        /// <summary>
        /// A reference to the underlying data store for CorrespondenceScheduleBase. 
        /// </summary>
        [ClientVisibility(ClientVisibility.VisibilityLevel.VisibleToSameFamily)]
        public override Welririx.Core.Business.IComponentData UnderlyingDataStore {
            get {
                return this._correspondenceScheduleBaseData;
            }
        }
        /// <summary>
        /// Gets the system licence required to run this Component.
        /// </summary>
        public override string SystemLicense {
            get {
                return "";
            }
        }
        /// <summary>
        /// Gets the value of the column Account.
        /// </summary>
        /// <value>The Account.</value>
        /// <exceptions>
        /// This Getter throws no exceptions.
        /// </exceptions>
        public virtual int Account {
            get {
                if(this.CanAutoLoad("ACCOUNTKEY")) {
                    this.LoadByKey();
                }
                return this._correspondenceScheduleBaseData.ACCOUNTKEY;}
            set {
                if(this.CanAutoLoad("ACCOUNTKEY")) {
                    this.LoadByKey();
                }
                bool bNotify = false;
                if(this._correspondenceScheduleBaseData.ACCOUNTKEY != value) {
                    this._correspondenceScheduleBaseData.SetDirty( "ACCOUNTKEY" );
                    bNotify = true;
                }
                if(Component.IsEmptyValue(value)) {
                    this._correspondenceScheduleBaseData.SetNull( "ACCOUNTKEY" );
                    this._correspondenceScheduleBaseData.ACCOUNTKEY = Welririx.Core.Business.NullDefault.IntDefault;
                } else {
                    this._correspondenceScheduleBaseData.SetNotNull( "ACCOUNTKEY" );
                    this._correspondenceScheduleBaseData.ACCOUNTKEY = value;
                }
                if(bNotify) this.InternalOnPropertyChanged( "ACCOUNTKEY", this._correspondenceScheduleBaseData.ACCOUNTKEY );
            }
        }
        /// <summary>
        /// Gets the value of the column Correspondence Schedule Key.
        /// </summary>
        /// <value>The Correspondence Schedule Key.</value>
        /// <exceptions>
        /// This Getter throws no exceptions.
        /// </exceptions>
        /// <remarks>
        /// This is the Primary Key.
        /// </remarks>
        public virtual int CorrespondenceScheduleKey {
            get {
                return this._correspondenceScheduleBaseData.CORRSCHEDULEKEY;}
            set {
                bool bNotify = false;
                bool bNotifyParent = false;
                if(this._correspondenceScheduleBaseData.CORRSCHEDULEKEY != value) {
                    this._correspondenceScheduleBaseData.SetDirty( "CORRSCHEDULEKEY" );
                    bNotifyParent = true;
                    this.IsValid = false;
                    this.IsLoaded = false;
                    bNotify = true;
                }
                if(Component.IsEmptyValue(value)) {
                    this._correspondenceScheduleBaseData.SetNull( "CORRSCHEDULEKEY" );
                    this._correspondenceScheduleBaseData.CORRSCHEDULEKEY = Welririx.Core.Business.NullDefault.IntDefault;
                } else {
                    this._correspondenceScheduleBaseData.SetNotNull( "CORRSCHEDULEKEY" );
                    this._correspondenceScheduleBaseData.CORRSCHEDULEKEY = value;
                }
                if(bNotifyParent) this.NotifyParent();
                if(bNotify) this.InternalOnPropertyChanged( "CORRSCHEDULEKEY", this._correspondenceScheduleBaseData.CORRSCHEDULEKEY );
            }
        }
        /// <summary>
        /// Gets the value of the column Scheduled Date.
        /// </summary>
        /// <value>The Scheduled Date.</value>
        /// <exceptions>
        /// This Getter throws no exceptions.
        /// </exceptions>
        public virtual System.DateTime ScheduledDate {
            get {
                if(this.CanAutoLoad("SCHEDULEDDATE")) {
                    this.LoadByKey();
                }
                return this._correspondenceScheduleBaseData.SCHEDULEDDATE;}
            set {
                if(this.CanAutoLoad("SCHEDULEDDATE")) {
                    this.LoadByKey();
                }
                bool bNotify = false;
                if(this._correspondenceScheduleBaseData.SCHEDULEDDATE != value) {
                    this._correspondenceScheduleBaseData.SetDirty( "SCHEDULEDDATE" );
                    bNotify = true;
                }
                if(Component.IsEmptyValue(value)) {
                    this._correspondenceScheduleBaseData.SetNull( "SCHEDULEDDATE" );
                    this._correspondenceScheduleBaseData.SCHEDULEDDATE = Welririx.Core.Business.NullDefault.DateTimeDefault;
                } else {
                    this._correspondenceScheduleBaseData.SetNotNull( "SCHEDULEDDATE" );
                    this._correspondenceScheduleBaseData.SCHEDULEDDATE = value;
                }
                if(bNotify) this.InternalOnPropertyChanged( "SCHEDULEDDATE", this._correspondenceScheduleBaseData.SCHEDULEDDATE );
            }
        }
        /// <summary>
        /// Gets the value of the column Status.
        /// </summary>
        /// <value>The Status.</value>
        /// <exceptions>
        /// This Getter throws no exceptions.
        /// </exceptions>
        public virtual Welririx.Core.Correspondence.CorrespondenceStatus Status {
            get {
                if(this.CanAutoLoad("STATUS")) {
                    this.LoadByKey();
                }
                return ((Welririx.Core.Correspondence.CorrespondenceStatus)(this._correspondenceScheduleBaseData.STATUS));}
            set {
                bool bNotify = false;
                if(this.CanAutoLoad("STATUS")) {
                    this.LoadByKey();
                }
                if(this._correspondenceScheduleBaseData.STATUS != ((int)(value))) {
                    this._correspondenceScheduleBaseData.SetDirty( "STATUS" );
                    bNotify = true;
                }
                if(value == CorrespondenceStatus.NotStarted) {
                    this._correspondenceScheduleBaseData.SetNull( "STATUS" );
                    this._correspondenceScheduleBaseData.STATUS = Welririx.Core.Business.NullDefault.IntDefault;
                } else {
                    this._correspondenceScheduleBaseData.SetNotNull( "STATUS" );
                    this._correspondenceScheduleBaseData.STATUS = ((int)(value));
                }
                if(bNotify) this.InternalOnPropertyChanged( "STATUS", this._correspondenceScheduleBaseData.STATUS );
            }
        }
        /// <summary>
        /// Gets the value of the column Correspondence Send Date.
        /// </summary>
        /// <value>The Correspondence Send Date.</value>
        /// <exceptions>
        /// This Getter throws no exceptions.
        /// </exceptions>
        public virtual System.DateTime CorrespondenceSendDate {
            get {
                if(this.CanAutoLoad("CORRSENDDATE")) {
                    this.LoadByKey();
                }
                return this._correspondenceScheduleBaseData.CORRSENDDATE;}
            set {
                if(this.CanAutoLoad("CORRSENDDATE")) {
                    this.LoadByKey();
                }
                bool bNotify = false;
                if(this._correspondenceScheduleBaseData.CORRSENDDATE != value) {
                    this._correspondenceScheduleBaseData.SetDirty( "CORRSENDDATE" );
                    bNotify = true;
                }
                if(Component.IsEmptyValue(value)) {
                    this._correspondenceScheduleBaseData.SetNull( "CORRSENDDATE" );
                    this._correspondenceScheduleBaseData.CORRSENDDATE = Welririx.Core.Business.NullDefault.DateTimeDefault;
                } else {
                    this._correspondenceScheduleBaseData.SetNotNull( "CORRSENDDATE" );
                    this._correspondenceScheduleBaseData.CORRSENDDATE = value;
                }
                if(bNotify) this.InternalOnPropertyChanged( "CORRSENDDATE", this._correspondenceScheduleBaseData.CORRSENDDATE );
            }
        }
        /// <summary>
        /// Gets the value of the column Is Correspondence Sent.
        /// </summary>
        /// <value>The Is Correspondence Sent.</value>
        /// <exceptions>
        /// This Getter throws no exceptions.
        /// </exceptions>
        public virtual bool IsCorrespondenceSent {
            get {
                if(this.CanAutoLoad("CORRSENTFLAG")) {
                    this.LoadByKey();
                }
                return this._correspondenceScheduleBaseData.CORRSENTFLAG=="Y";}
            set {
                bool bNotify = false;
                string valueAsString = value ? "Y" : "N";
                if(this.CanAutoLoad("CORRSENTFLAG")) {
                    this.LoadByKey();
                }
                if(this._correspondenceScheduleBaseData.CORRSENTFLAG != valueAsString) {
                    this._correspondenceScheduleBaseData.SetDirty( "CORRSENTFLAG" );
                    bNotify = true;
                }
                if(Component.IsEmptyValue(value)) {
                    this._correspondenceScheduleBaseData.SetNull( "CORRSENTFLAG" );
                    this._correspondenceScheduleBaseData.CORRSENTFLAG = "N";
                } else {
                    this._correspondenceScheduleBaseData.SetNotNull( "CORRSENTFLAG" );
                    this._correspondenceScheduleBaseData.CORRSENTFLAG = value ? "Y" : "N";
                }
                if(bNotify) this.InternalOnPropertyChanged( "CORRSENTFLAG", this._correspondenceScheduleBaseData.CORRSENTFLAG );
            }
        }
        /// <summary>
        /// Gets the value of the column Exception Description.
        /// </summary>
        /// <value>The Exception Description.</value>
        /// <exceptions>
        /// This Getter throws no exceptions.
        /// </exceptions>
        public virtual string ExceptionDescription {
            get {
                if(this.CanAutoLoad("EXCEPTIONDESC")) {
                    this.LoadByKey();
                }
                return this._correspondenceScheduleBaseData.EXCEPTIONDESC;}
            set {
                if(this.CanAutoLoad("EXCEPTIONDESC")) {
                    this.LoadByKey();
                }
                bool bNotify = false;
                if(this._correspondenceScheduleBaseData.EXCEPTIONDESC != value) {
                    this._correspondenceScheduleBaseData.SetDirty( "EXCEPTIONDESC" );
                    bNotify = true;
                }
                if(Component.IsEmptyValue(value)) {
                    this._correspondenceScheduleBaseData.SetNull( "EXCEPTIONDESC" );
                    this._correspondenceScheduleBaseData.EXCEPTIONDESC = Welririx.Core.Business.NullDefault.StringDefault;
                } else {
                    this._correspondenceScheduleBaseData.SetNotNull( "EXCEPTIONDESC" );
                    this._correspondenceScheduleBaseData.EXCEPTIONDESC = value;
                }
                if(bNotify) this.InternalOnPropertyChanged( "EXCEPTIONDESC", this._correspondenceScheduleBaseData.EXCEPTIONDESC );
            }
        }
        /// <summary>
        /// Gets the value of the column XML Parameter List.
        /// </summary>
        /// <value>The XML Parameter List.</value>
        /// <exceptions>
        /// This Getter throws no exceptions.
        /// </exceptions>
        public virtual string XMLParameterList {
            get {
                if(this.CanAutoLoad("XMLPARAMETERLIST")) {
                    this.LoadByKey();
                }
                return this._correspondenceScheduleBaseData.XMLPARAMETERLIST;}
            set {
                if(this.CanAutoLoad("XMLPARAMETERLIST")) {
                    this.LoadByKey();
                }
                bool bNotify = false;
                if(this._correspondenceScheduleBaseData.XMLPARAMETERLIST != value) {
                    this._correspondenceScheduleBaseData.SetDirty( "XMLPARAMETERLIST" );
                    bNotify = true;
                }
                if(Component.IsEmptyValue(value)) {
                    this._correspondenceScheduleBaseData.SetNull( "XMLPARAMETERLIST" );
                    this._correspondenceScheduleBaseData.XMLPARAMETERLIST = Welririx.Core.Business.NullDefault.StringDefault;
                } else {
                    this._correspondenceScheduleBaseData.SetNotNull( "XMLPARAMETERLIST" );
                    this._correspondenceScheduleBaseData.XMLPARAMETERLIST = value;
                }
                if(bNotify) this.InternalOnPropertyChanged( "XMLPARAMETERLIST", this._correspondenceScheduleBaseData.XMLPARAMETERLIST );
            }
        }
        /// <summary>
        /// Gets the value of the column Correspondence Process Setup.
        /// </summary>
        /// <value>The Correspondence Process Setup.</value>
        /// <exceptions>
        /// This Getter throws no exceptions.
        /// </exceptions>
        public virtual ICorrespondenceProcessSetup CorrespondenceProcessSetup {
            get {
                if(this.CanAutoLoad("CORRPROCESSSETUPKEY")) {
                    this.LoadByKey();
                }
                Result result = null;
                IComponent o = null;
                if(this._correspondenceScheduleBaseData.CORRPROCESSSETUPKEY==Welririx.Core.Business.NullDefault.IntDefault) {
                    this._correspondenceScheduleBaseData.CORRPROCESSSETUPKEY=1;
                    this._correspondenceScheduleBaseData.SetNotNull("CORRPROCESSSETUPKEY");
                }
                result = this.GetChild("Welririx.Core.Correspondence.CorrespondenceProcessSetup", "CorrespondenceProcessSetup", ref o, true);
                if(result[0].Code == NOTREGISTEREDINMETASTORE) {
                    ((Welririx.Core.Correspondence.ICorrespondenceProcessSetupBase)o).CorrespondenceProcessSetupKey = this._correspondenceScheduleBaseData.CORRPROCESSSETUPKEY;
                }
                else if(o != null) {
                    this._correspondenceScheduleBaseData.CORRPROCESSSETUPKEY = ((Welririx.Core.Correspondence.ICorrespondenceProcessSetupBase)o).CorrespondenceProcessSetupKey;
                    this.InternalOnPropertyChanged("CORRPROCESSSETUPKEY", this._correspondenceScheduleBaseData.CORRPROCESSSETUPKEY);
                }
                return ((Welririx.Core.Correspondence.ICorrespondenceProcessSetup)(o));}
            set {
                if(this.CanAutoLoad("CORRPROCESSSETUPKEY")) {
                    this.LoadByKey();
                }
                bool bNotify = false;
                if((value == null && this._correspondenceScheduleBaseData.CORRPROCESSSETUPKEY != Welririx.Core.Business.NullDefault.IntDefault
                     || (value != null && this._correspondenceScheduleBaseData.CORRPROCESSSETUPKEY != value.CorrespondenceProcessSetupKey))) {
                    this._correspondenceScheduleBaseData.SetDirty("CORRPROCESSSETUPKEY");
                    bNotify = true;
                }
                if(value==null || value.CorrespondenceProcessSetupKey==0) {
                    this.RemoveChild("Welririx.Core.Correspondence.CorrespondenceProcessSetup", "CorrespondenceProcessSetup");
                    this._correspondenceScheduleBaseData.CORRPROCESSSETUPKEY = 1;
                }
                else {
                    this.SetChild("Welririx.Core.Correspondence.CorrespondenceProcessSetup", "CorrespondenceProcessSetup", value);
                    this._correspondenceScheduleBaseData.CORRPROCESSSETUPKEY = value.CorrespondenceProcessSetupKey;
                }
                this._correspondenceScheduleBaseData.SetNotNull("CORRPROCESSSETUPKEY");
                if(bNotify) this.InternalOnPropertyChanged("CORRPROCESSSETUPKEY", this._correspondenceScheduleBaseData.CORRPROCESSSETUPKEY);
            }
        }
        /// <summary>
        /// Gets the collection of Budget Billing Notices.
        /// </summary>
        /// <value>A reference to the collection of Budget Billing Notices.</value>
        /// <exceptions>
        /// This Getter throws no exceptions.
        /// </exceptions>
        public virtual Welririx.Billing.IBudgetBillingNoticeCollection BudgetBillingNotices {
            get {
                IComponent o;
                Result result = GetChild("Welririx.Billing.BudgetBillingNoticeCollection", "BudgetBillingNotices", out o);
                if(result[0].Code == NOTREGISTEREDINMETASTORE) {
                    ((Welririx.Billing.IBudgetBillingNoticeCollectionBase)o).CorrespondenceSchedule = this._correspondenceScheduleBaseData.CORRSCHEDULEKEY;
                }
                return (Welririx.Billing.IBudgetBillingNoticeCollection)o;
            }
        }
        /// <summary>
        /// Gets the collection of Correspondences.
        /// </summary>
        /// <value>A reference to the collection of Correspondences.</value>
        /// <exceptions>
        /// This Getter throws no exceptions.
        /// </exceptions>
        public virtual Welririx.Core.Correspondence.ICorrespondenceCollection Correspondences {
            get {
                IComponent o;
                Result result = GetChild("Welririx.Core.Correspondence.CorrespondenceCollection", "Correspondences", out o);
                if(result[0].Code == NOTREGISTEREDINMETASTORE) {
                    ((Welririx.Core.Correspondence.ICorrespondenceCollectionBase)o).CorrespondenceSchedule = this._correspondenceScheduleBaseData.CORRSCHEDULEKEY;
                }
                return (Welririx.Core.Correspondence.ICorrespondenceCollection)o;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// This method provides the generic framework for the verification of data and enforcement of business rules.
        /// </summary>
        /// <returns>Result</returns>
        protected override Welririx.Core.Result CheckAllRequired() {
            return base.CheckAllRequired();
        }
        /// <summary>
        /// This method checks to see that child data exists.
        /// </summary>
        /// <returns>Result</returns>
        protected override Welririx.Core.Result CheckChildrenInDatabase() {
            Welririx.Core.Result result = Welririx.Core.Result.Success;
            Welririx.Core.Result result2 = Welririx.Core.Result.Success;
            result = base.CheckChildrenInDatabase();
            if(this.CorrespondenceProcessSetup!=null) {
                result2 = this.CorrespondenceProcessSetup.CheckInDatabase();
                if(!result2.IsSuccess) {
                    result = result.Add(new Result(4124000, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidRecord", new string[] {
                                                "CorrespondenceProcessSetup"
                                            })));
                    result = result.Add(result2);
                }
                else if(this.IsDirty("CORRPROCESSSETUPKEY") && !this.CorrespondenceProcessSetup.IsEffective && this.CorrespondenceProcessSetup.IsLoaded) {
                    result = result.Add(new Result(2029, ResultSeverity.Error, base.LoadLocalString("Component_ErrorNotEffective", new string[] {
                                                "CorrespondenceProcessSetup"
                                            })));
                }
                else {
                    this.CorrespondenceProcessSetup = this.CorrespondenceProcessSetup;
                }
            }
            return result;
        }
        /// <summary>
        /// This method is used to retrieve the appropriate data for a given data field.
        /// </summary>
        /// <param name="name">The property / field name of the data field.</param>
        /// <returns>A reference to the data or null if no field was found.</returns>
        public override object GetDataValue(string name) {
            object o = null;
            switch(name.ToUpper()) {
            case "ACCOUNTKEY":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                o = this._correspondenceScheduleBaseData.ACCOUNTKEY;
                break;
            case "ADDBY":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                o = this._correspondenceScheduleBaseData.ADDBY;
                break;
            case "ADDDTTM":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                o = this._correspondenceScheduleBaseData.ADDDTTM;
                break;
            case "CORRPROCESSSETUPKEY":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                o = this._correspondenceScheduleBaseData.CORRPROCESSSETUPKEY;
                break;
            case "CORRSCHEDULEKEY": 
                o = this._correspondenceScheduleBaseData.CORRSCHEDULEKEY;
                break;
            case "CORRSENDDATE":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                o = this._correspondenceScheduleBaseData.CORRSENDDATE;
                break;
            case "CORRSENTFLAG":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                o = this._correspondenceScheduleBaseData.CORRSENTFLAG;
                break;
            case "EXCEPTIONDESC":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                o = this._correspondenceScheduleBaseData.EXCEPTIONDESC;
                break;
            case "MODBY":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                o = this._correspondenceScheduleBaseData.MODBY;
                break;
            case "MODDTTM":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                o = this._correspondenceScheduleBaseData.MODDTTM;
                break;
            case "SCHEDULEDDATE":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                o = this._correspondenceScheduleBaseData.SCHEDULEDDATE;
                break;
            case "STATUS":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                o = this._correspondenceScheduleBaseData.STATUS;
                break;
            case "XMLPARAMETERLIST":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                o = this._correspondenceScheduleBaseData.XMLPARAMETERLIST;
                break;
            default:
            	o = base.GetDataValue(name);
            	break;
            }
            return o;
        } // GetDataValue
        /// <summary>
        /// This method is used to assign data for a given data field.
        /// </summary>
        /// <param name="name">The property / field name of the value to set.</param>
        /// <param name="value">The data value to be set.</param>
        /// <returns>Result</returns>
        public override Welririx.Core.Result SetDataValue(string name, object value) {
            Welririx.Core.Result result = Welririx.Core.Result.Success;
            switch(name.ToUpper()) {
            case "ACCOUNTKEY":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                if(value is int) {
                    if(((int)value)!=this._correspondenceScheduleBaseData.ACCOUNTKEY) {
                        this._correspondenceScheduleBaseData.SetDirty("ACCOUNTKEY");
                        this._correspondenceScheduleBaseData.ACCOUNTKEY = (int)value;
                        this.InternalOnPropertyChanged("ACCOUNTKEY", this._correspondenceScheduleBaseData.ACCOUNTKEY);
                    }
                    if(Component.IsEmptyValue(value)) {this._correspondenceScheduleBaseData.SetNull("ACCOUNTKEY");}
                    else{this._correspondenceScheduleBaseData.SetNotNull("ACCOUNTKEY");}
                }
                else {
                    result = new Result(28011, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, (value != null ? value.GetType().ToString() : ""), Convert.ToString(value)
                                        }));
                }
                break;
            case "ADDBY":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                if(value is string) {
                    if(((string)value)!=this._correspondenceScheduleBaseData.ADDBY) {
                        this._correspondenceScheduleBaseData.SetDirty("ADDBY");
                        this._correspondenceScheduleBaseData.ADDBY = (string)value;
                        this.InternalOnPropertyChanged("ADDBY", this._correspondenceScheduleBaseData.ADDBY);
                    }
                    if(Component.IsEmptyValue(value)) {this._correspondenceScheduleBaseData.SetNull("ADDBY");}
                    else{this._correspondenceScheduleBaseData.SetNotNull("ADDBY");}
                }
                else {
                    result = new Result(28011, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, (value != null ? value.GetType().ToString() : ""), Convert.ToString(value)
                                        }));
                }
                break;
            case "ADDDTTM":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                if(value is DateTime) {
                    if(((System.DateTime)value)!=this._correspondenceScheduleBaseData.ADDDTTM) {
                        this._correspondenceScheduleBaseData.SetDirty("ADDDTTM");
                        this._correspondenceScheduleBaseData.ADDDTTM = (System.DateTime)value;
                        this.InternalOnPropertyChanged("ADDDTTM", this._correspondenceScheduleBaseData.ADDDTTM);
                    }
                    if(Component.IsEmptyValue(value)) {this._correspondenceScheduleBaseData.SetNull("ADDDTTM");}
                    else{this._correspondenceScheduleBaseData.SetNotNull("ADDDTTM");}
                }
                else {
                    result = new Result(28011, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, (value != null ? value.GetType().ToString() : ""), Convert.ToString(value)
                                        }));
                }
                break;
            case "CORRPROCESSSETUPKEY":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                if(value is int) {
                    if(((int)value)!=this._correspondenceScheduleBaseData.CORRPROCESSSETUPKEY) {
                        this._correspondenceScheduleBaseData.SetDirty("CORRPROCESSSETUPKEY");
                        this._correspondenceScheduleBaseData.CORRPROCESSSETUPKEY = (int)value;
                        this.InternalOnPropertyChanged("CORRPROCESSSETUPKEY", this._correspondenceScheduleBaseData.CORRPROCESSSETUPKEY);
                    }
                    if(Component.IsEmptyValue(value)) {this._correspondenceScheduleBaseData.SetNull("CORRPROCESSSETUPKEY");}
                    else{this._correspondenceScheduleBaseData.SetNotNull("CORRPROCESSSETUPKEY");}
                }
                else {
                    result = new Result(28011, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, (value != null ? value.GetType().ToString() : ""), Convert.ToString(value)
                                        }));
                }
                break;
            case "CORRSCHEDULEKEY": 
                if(value is int) {
                    if(((int)value)!=this._correspondenceScheduleBaseData.CORRSCHEDULEKEY) {
                        this._correspondenceScheduleBaseData.SetDirty("CORRSCHEDULEKEY");
                        this.IsValid = false;
                        this.IsLoaded = false;
                        this._correspondenceScheduleBaseData.CORRSCHEDULEKEY = (int)value;
                        this.NotifyParent();
                        this.InternalOnPropertyChanged("CORRSCHEDULEKEY", this._correspondenceScheduleBaseData.CORRSCHEDULEKEY);
                    }
                    if(Component.IsEmptyValue(value)) {this._correspondenceScheduleBaseData.SetNull("CORRSCHEDULEKEY");}
                    else{this._correspondenceScheduleBaseData.SetNotNull("CORRSCHEDULEKEY");}
                }
                else {
                    result = new Result(28011, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, (value != null ? value.GetType().ToString() : ""), Convert.ToString(value)
                                        }));
                }
                break;
            case "CORRSENDDATE":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                if(value is DateTime) {
                    if(((System.DateTime)value)!=this._correspondenceScheduleBaseData.CORRSENDDATE) {
                        this._correspondenceScheduleBaseData.SetDirty("CORRSENDDATE");
                        this._correspondenceScheduleBaseData.CORRSENDDATE = (System.DateTime)value;
                        this.InternalOnPropertyChanged("CORRSENDDATE", this._correspondenceScheduleBaseData.CORRSENDDATE);
                    }
                    if(Component.IsEmptyValue(value)) {this._correspondenceScheduleBaseData.SetNull("CORRSENDDATE");}
                    else{this._correspondenceScheduleBaseData.SetNotNull("CORRSENDDATE");}
                }
                else {
                    result = new Result(28011, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, (value != null ? value.GetType().ToString() : ""), Convert.ToString(value)
                                        }));
                }
                break;
            case "CORRSENTFLAG":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                if(value is string) {
                    if(((string)value)!=this._correspondenceScheduleBaseData.CORRSENTFLAG) {
                        this._correspondenceScheduleBaseData.SetDirty("CORRSENTFLAG");
                        this._correspondenceScheduleBaseData.CORRSENTFLAG = (string)value;
                        this.InternalOnPropertyChanged("CORRSENTFLAG", this._correspondenceScheduleBaseData.CORRSENTFLAG);
                    }
                    if(Component.IsEmptyValue(value)) {this._correspondenceScheduleBaseData.SetNull("CORRSENTFLAG");}
                    else{this._correspondenceScheduleBaseData.SetNotNull("CORRSENTFLAG");}
                }
                else {
                    result = new Result(28011, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, (value != null ? value.GetType().ToString() : ""), Convert.ToString(value)
                                        }));
                }
                break;
            case "EXCEPTIONDESC":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                if(value is string) {
                    if(((string)value)!=this._correspondenceScheduleBaseData.EXCEPTIONDESC) {
                        this._correspondenceScheduleBaseData.SetDirty("EXCEPTIONDESC");
                        this._correspondenceScheduleBaseData.EXCEPTIONDESC = (string)value;
                        this.InternalOnPropertyChanged("EXCEPTIONDESC", this._correspondenceScheduleBaseData.EXCEPTIONDESC);
                    }
                    if(Component.IsEmptyValue(value)) {this._correspondenceScheduleBaseData.SetNull("EXCEPTIONDESC");}
                    else{this._correspondenceScheduleBaseData.SetNotNull("EXCEPTIONDESC");}
                }
                else {
                    result = new Result(28011, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, (value != null ? value.GetType().ToString() : ""), Convert.ToString(value)
                                        }));
                }
                break;
            case "MODBY":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                if(value is string) {
                    if(((string)value)!=this._correspondenceScheduleBaseData.MODBY) {
                        this._correspondenceScheduleBaseData.SetDirty("MODBY");
                        this._correspondenceScheduleBaseData.MODBY = (string)value;
                        this.InternalOnPropertyChanged("MODBY", this._correspondenceScheduleBaseData.MODBY);
                    }
                    if(Component.IsEmptyValue(value)) {this._correspondenceScheduleBaseData.SetNull("MODBY");}
                    else{this._correspondenceScheduleBaseData.SetNotNull("MODBY");}
                }
                else {
                    result = new Result(28011, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, (value != null ? value.GetType().ToString() : ""), Convert.ToString(value)
                                        }));
                }
                break;
            case "MODDTTM":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                if(value is DateTime) {
                    if(((System.DateTime)value)!=this._correspondenceScheduleBaseData.MODDTTM) {
                        this._correspondenceScheduleBaseData.SetDirty("MODDTTM");
                        this._correspondenceScheduleBaseData.MODDTTM = (System.DateTime)value;
                        this.InternalOnPropertyChanged("MODDTTM", this._correspondenceScheduleBaseData.MODDTTM);
                    }
                    if(Component.IsEmptyValue(value)) {this._correspondenceScheduleBaseData.SetNull("MODDTTM");}
                    else{this._correspondenceScheduleBaseData.SetNotNull("MODDTTM");}
                }
                else {
                    result = new Result(28011, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, (value != null ? value.GetType().ToString() : ""), Convert.ToString(value)
                                        }));
                }
                break;
            case "SCHEDULEDDATE":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                if(value is DateTime) {
                    if(((System.DateTime)value)!=this._correspondenceScheduleBaseData.SCHEDULEDDATE) {
                        this._correspondenceScheduleBaseData.SetDirty("SCHEDULEDDATE");
                        this._correspondenceScheduleBaseData.SCHEDULEDDATE = (System.DateTime)value;
                        this.InternalOnPropertyChanged("SCHEDULEDDATE", this._correspondenceScheduleBaseData.SCHEDULEDDATE);
                    }
                    if(Component.IsEmptyValue(value)) {this._correspondenceScheduleBaseData.SetNull("SCHEDULEDDATE");}
                    else{this._correspondenceScheduleBaseData.SetNotNull("SCHEDULEDDATE");}
                }
                else {
                    result = new Result(28011, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, (value != null ? value.GetType().ToString() : ""), Convert.ToString(value)
                                        }));
                }
                break;
            case "STATUS":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
    			if (value is Welririx.Core.Correspondence.CorrespondenceStatus) {
                    this.SetProperty("Status", value); // call setproperty for enumerations
                } else if(value is int) {
                    if(((int)value)!=this._correspondenceScheduleBaseData.STATUS) {
                        this._correspondenceScheduleBaseData.SetDirty("STATUS");
                        this._correspondenceScheduleBaseData.STATUS = (int)value;
                        this.InternalOnPropertyChanged("STATUS", this._correspondenceScheduleBaseData.STATUS);
                    }
                    if(Component.IsEmptyValue(value)) {this._correspondenceScheduleBaseData.SetNull("STATUS");}
                    else{this._correspondenceScheduleBaseData.SetNotNull("STATUS");}
                }
                else {
                    result = new Result(28011, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, (value != null ? value.GetType().ToString() : ""), Convert.ToString(value)
                                        }));
                }
                break;
            case "XMLPARAMETERLIST":
                if(this.CanAutoLoad(name)) {
                    this.LoadByKey();
                }
                if(value is string) {
                    if(((string)value)!=this._correspondenceScheduleBaseData.XMLPARAMETERLIST) {
                        this._correspondenceScheduleBaseData.SetDirty("XMLPARAMETERLIST");
                        this._correspondenceScheduleBaseData.XMLPARAMETERLIST = (string)value;
                        this.InternalOnPropertyChanged("XMLPARAMETERLIST", this._correspondenceScheduleBaseData.XMLPARAMETERLIST);
                    }
                    if(Component.IsEmptyValue(value)) {this._correspondenceScheduleBaseData.SetNull("XMLPARAMETERLIST");}
                    else{this._correspondenceScheduleBaseData.SetNotNull("XMLPARAMETERLIST");}
                }
                else {
                    result = new Result(28011, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, (value != null ? value.GetType().ToString() : ""), Convert.ToString(value)
                                        }));
                }
                break;
            default:
            	result = base.SetDataValue(name, value);
            	break;
            }
            return result;
        } // SetDataValue
        /// <summary>
        /// This method returns a reference to the SchemaTable object for this table.
        /// </summary>
        /// <param name="oTable">A reference to a SchemaTable object.</param>
        /// <returns>Result - FrameWork.Core.Result.Success</returns>
        public static Welririx.Core.Result GetSchemaTable(out Welririx.Core.Data.SchemaTable oTable) {
            Welririx.Core.Result result = Welririx.Core.Result.Success;
            // We want the reflection to work, but we don't want to generate the object each time:
            //   so this static variable will store it after the first call:
            if (m_SchemaTable == null) {
                lock (m_SchemaTableSync) {
                    if (m_SchemaTable == null) {
                        oTable = new SchemaTable();
                        // base table properties
                        oTable.Name = "CORRSCHEDULE";
                        oTable.Owner = "Core_Correspondence";
                        oTable.CommonID = "CorrespondenceSchedule";
                        oTable.ProductFamily = "Core.Correspondence";
                        oTable.HasNullRec = true;
                        oTable.Moniker = "Welririx.Core.Correspondence.CorrespondenceSchedule";
                        oTable.TableType = Welririx.Core.Data.TableType.Custom;
                        SchemaColumn schCol;
                        // columns
                        schCol = new SchemaColumn();
                        schCol.Name = "ACCOUNTKEY";
                        schCol.CommonID = "Account";
                        schCol.DataType = "I";
                        schCol.ParentObject = oTable;
                        schCol.Length = 0;
                        schCol.UseSearchOrder = 0;
                        schCol.ShowSearchOrder = 0;
                        schCol.DefaultValue = "1";
                        schCol.HasCheckConstraint=false;
                        oTable.Columns.Add("ACCOUNTKEY", schCol);
                        
                        schCol = new SchemaColumn();
                        schCol.Name = "ADDBY";
                        schCol.CommonID = "AddedBy";
                        schCol.DataType = "V";
                        schCol.ParentObject = oTable;
                        schCol.Length = 30;
                        schCol.UseSearchOrder = 0;
                        schCol.ShowSearchOrder = 0;
                        schCol.DefaultValue = "";
                        schCol.HasCheckConstraint=false;
                        oTable.Columns.Add("ADDBY", schCol);
                        
                        schCol = new SchemaColumn();
                        schCol.Name = "ADDDTTM";
                        schCol.CommonID = "AddedDateTime";
                        schCol.DataType = "T";
                        schCol.ParentObject = oTable;
                        schCol.Length = 0;
                        schCol.UseSearchOrder = 0;
                        schCol.ShowSearchOrder = 0;
                        schCol.DefaultValue = "GETDATE()";
                        schCol.HasCheckConstraint=false;
                        oTable.Columns.Add("ADDDTTM", schCol);
                        
                        schCol = new SchemaColumn();
                        schCol.Name = "CORRPROCESSSETUPKEY";
                        schCol.CommonID = "CorrespondenceProcessSetup";
                        schCol.DataType = "I";
                        schCol.ParentObject = oTable;
                        schCol.Length = 0;
                        schCol.UseSearchOrder = 0;
                        schCol.ShowSearchOrder = 0;
                        schCol.DefaultValue = "1";
                        schCol.HasCheckConstraint=false;
                        schCol.FKey = "Core.Correspondence.CORRPROCESSSETUP";
                        schCol.FKeyAsCommonID = "Core.Correspondence.CorrespondenceProcessSetup";
                        schCol.FKeyColName = "CORRPROCESSSETUPKEY";
                        oTable.Columns.Add("CORRPROCESSSETUPKEY", schCol);
                        
                        schCol = new SchemaColumn();
                        schCol.Name = "CORRSCHEDULEKEY";
                        schCol.CommonID = "CorrespondenceScheduleKey";
                        schCol.DataType = "I";
                        schCol.ParentObject = oTable;
                        schCol.Length = 0;
                        schCol.UseSearchOrder = 0;
                        schCol.ShowSearchOrder = 0;
                        schCol.DefaultValue = "";
                        schCol.HasCheckConstraint=false;
                        schCol.Key = "PRIMARY";
                        schCol.RefTable = "ZEQ_CORRSCHEDULE";
                        oTable.PrimaryKeyColl.Add("CORRSCHEDULEKEY");
                        oTable.Columns.Add("CORRSCHEDULEKEY", schCol);
                        
                        schCol = new SchemaColumn();
                        schCol.Name = "CORRSENDDATE";
                        schCol.CommonID = "CorrespondenceSendDate";
                        schCol.DataType = "T";
                        schCol.ParentObject = oTable;
                        schCol.Length = 0;
                        schCol.UseSearchOrder = 0;
                        schCol.ShowSearchOrder = 0;
                        schCol.DefaultValue = "";
                        schCol.HasCheckConstraint=false;
                        oTable.Columns.Add("CORRSENDDATE", schCol);
                        
                        schCol = new SchemaColumn();
                        schCol.Name = "EXCEPTIONDESC";
                        schCol.CommonID = "ExceptionDescription";
                        schCol.DataType = "V";
                        schCol.ParentObject = oTable;
                        schCol.Length = 600;
                        schCol.UseSearchOrder = 0;
                        schCol.ShowSearchOrder = 0;
                        schCol.DefaultValue = "";
                        schCol.HasCheckConstraint=false;
                        oTable.Columns.Add("EXCEPTIONDESC", schCol);
                        
                        schCol = new SchemaColumn();
                        schCol.Name = "CORRSENTFLAG";
                        schCol.CommonID = "IsCorrespondenceSent";
                        schCol.DataType = "V";
                        schCol.ParentObject = oTable;
                        schCol.Length = 1;
                        schCol.UseSearchOrder = 0;
                        schCol.ShowSearchOrder = 0;
                        schCol.DefaultValue = "N";
                        schCol.HasCheckConstraint=true;
                        oTable.Columns.Add("CORRSENTFLAG", schCol);
                        
                        schCol = new SchemaColumn();
                        schCol.Name = "MODBY";
                        schCol.CommonID = "LastModifiedBy";
                        schCol.DataType = "V";
                        schCol.ParentObject = oTable;
                        schCol.Length = 30;
                        schCol.UseSearchOrder = 0;
                        schCol.ShowSearchOrder = 0;
                        schCol.DefaultValue = "";
                        schCol.HasCheckConstraint=false;
                        oTable.Columns.Add("MODBY", schCol);
                        
                        schCol = new SchemaColumn();
                        schCol.Name = "MODDTTM";
                        schCol.CommonID = "LastModifiedDateTime";
                        schCol.DataType = "T";
                        schCol.ParentObject = oTable;
                        schCol.Length = 0;
                        schCol.UseSearchOrder = 0;
                        schCol.ShowSearchOrder = 0;
                        schCol.DefaultValue = "";
                        schCol.HasCheckConstraint=false;
                        oTable.Columns.Add("MODDTTM", schCol);
                        
                        schCol = new SchemaColumn();
                        schCol.Name = "SCHEDULEDDATE";
                        schCol.CommonID = "ScheduledDate";
                        schCol.DataType = "T";
                        schCol.ParentObject = oTable;
                        schCol.Length = 0;
                        schCol.UseSearchOrder = 0;
                        schCol.ShowSearchOrder = 0;
                        schCol.DefaultValue = "";
                        schCol.HasCheckConstraint=false;
                        oTable.Columns.Add("SCHEDULEDDATE", schCol);
                        
                        schCol = new SchemaColumn();
                        schCol.Name = "STATUS";
                        schCol.CommonID = "Status";
                        schCol.DataType = "I";
                        schCol.ParentObject = oTable;
                        schCol.Length = 0;
                        schCol.UseSearchOrder = 0;
                        schCol.ShowSearchOrder = 0;
                        schCol.DefaultValue = "";
                        schCol.HasCheckConstraint=true;
                        oTable.Columns.Add("STATUS", schCol);
                        
                        schCol = new SchemaColumn();
                        schCol.Name = "XMLPARAMETERLIST";
                        schCol.CommonID = "XMLParameterList";
                        schCol.DataType = "N";
                        schCol.ParentObject = oTable;
                        schCol.Length = 0;
                        schCol.UseSearchOrder = 0;
                        schCol.ShowSearchOrder = 0;
                        schCol.DefaultValue = "";
                        schCol.HasCheckConstraint=false;
                        oTable.Columns.Add("XMLPARAMETERLIST", schCol);
                        
                        m_SchemaTable = oTable;
                    } // m_SchemaTable
                } // lock (m_SchemaTableSync)
            } // m_SchemaTable
            // make sure it's set!
            oTable = m_SchemaTable;
            return result;
        }
        /// <summary>
        /// Returns the child collection's UnderlyingTableName for a given FK
        /// </summary>
        /// <param name="sFKCommonID">FK ID of child collection</param>
        /// <returns>UnderlyingTableName or null</returns>
        public static string GetTableNameOfChildCollection(string sFKCommonID) {
            
            if(sFKCommonID.CompareTo("BudgetBillingNotices")==0) {
                return "Billing.BudgetBillingNotice";
            }
            if(sFKCommonID.CompareTo("Correspondences")==0) {
                return "Core.Correspondence.Correspondence";
            }
            return null;
        }
        /// <summary>
        /// This method is used to retrieve the schema table for this component.
        /// </summary>
        /// <param name="oTable">A reference to the SchemaTable object.</param>
        /// <returns>Result</returns>
        protected override Welririx.Core.Result GetTheSchemaTable(out Welririx.Core.Data.SchemaTable oTable) {
            Welririx.Core.Result result = Welririx.Core.Result.Success;

            oTable = null;
            result = GetSchemaTable(out oTable);
            if(result.IsSuccess) {
                result = AppendParentClassColumnsToSchema(ref oTable);
            }
            return result;
        }
        /// <summary>
        /// This method gets the Foreign Key relationship data for this class.
        /// </summary>
        /// <param name="oFKRelationships">A pool of relationships.</param>
        /// <returns>Result</returns>
        public static Welririx.Core.Result GetFKRelationships(ref Welririx.Core.Data.RelationPool oFKRelationships) {
            Welririx.Core.Result result = Welririx.Core.Result.Success;
            // the reflectors want a local collection to persist, so we don't inherit it for each instantiation:
            if (!oFKRelationships.ContainsKey("FK_CORRSCHED_CORRPROSET1")) {
                Welririx.Core.Data.CRelation oRelation = new Welririx.Core.Data.CRelation();
                oRelation.Name = "FK_CORRSCHED_CORRPROSET";
                oRelation.FromProdFamAndTable = "Core.Correspondence.CORRSCHEDULE";
                oRelation.FromKey = "CORRPROCESSSETUPKEY";
                oRelation.ToProdFamAndTable = "Core.Correspondence.CORRPROCESSSETUP";
                oRelation.ToKey = "CORRPROCESSSETUPKEY";
                oRelation.CommonID = "CorrespondenceSchedules";
            	oFKRelationships.Add("FK_CORRSCHED_CORRPROSET1", oRelation);
            } // ContainsKey
            return result;
        } // GetFKRelationships
        /// <summary>
        /// This method sets the default values for all data fields.
        /// </summary>
        public override void SetDefaultValues() {
            this._correspondenceScheduleBaseData.ACCOUNTKEY = 1;
            this._correspondenceScheduleBaseData.ADDBY = Welririx.Core.Business.NullDefault.StringDefault;
            this._correspondenceScheduleBaseData.ADDDTTM = Welririx.Core.Business.NullDefault.DateTimeDefault;
            this._correspondenceScheduleBaseData.CORRPROCESSSETUPKEY = Welririx.Core.Business.NullDefault.IntDefault;
            this._correspondenceScheduleBaseData.CORRSCHEDULEKEY = Welririx.Core.Business.NullDefault.IntDefault;
            this._correspondenceScheduleBaseData.CORRSENDDATE = Welririx.Core.Business.NullDefault.DateTimeDefault;
            this._correspondenceScheduleBaseData.CORRSENTFLAG = "N";
            this._correspondenceScheduleBaseData.EXCEPTIONDESC = Welririx.Core.Business.NullDefault.StringDefault;
            this._correspondenceScheduleBaseData.MODBY = Welririx.Core.Business.NullDefault.StringDefault;
            this._correspondenceScheduleBaseData.MODDTTM = Welririx.Core.Business.NullDefault.DateTimeDefault;
            this._correspondenceScheduleBaseData.SCHEDULEDDATE = Welririx.Core.Business.NullDefault.DateTimeDefault;
            this._correspondenceScheduleBaseData.STATUS = Welririx.Core.Business.NullDefault.IntDefault;
            this._correspondenceScheduleBaseData.XMLPARAMETERLIST = Welririx.Core.Business.NullDefault.StringDefault;
            base.SetDefaultValues();
        } // SetDefaultValues


        protected static Welririx.Core.Data.SchemaTable m_SchemaTable;
        private static object m_SchemaTableSync = new object();
        private CorrespondenceScheduleBaseData _correspondenceScheduleBaseData = new CorrespondenceScheduleBaseData();
        /// <summary>
        /// Data structure to bind to columns in table
        /// </summary>
        [GeneratedCode("Contoso Systems - Contoso Municipal Suite Rev 8.4.0.0", "8.4.0.0")]
        public class CorrespondenceScheduleBaseData : Welririx.Core.Business.ComponentData<CorrespondenceScheduleBaseData> {
            public int ACCOUNTKEY;
            public string ADDBY;
            public System.DateTime ADDDTTM;
            public int CORRPROCESSSETUPKEY;
            public int CORRSCHEDULEKEY;
            public System.DateTime CORRSENDDATE;
            public string CORRSENTFLAG;
            public string EXCEPTIONDESC;
            public string MODBY;
            public System.DateTime MODDTTM;
            public System.DateTime SCHEDULEDDATE;
            public int STATUS;
            public string XMLPARAMETERLIST;
            public CorrespondenceScheduleBaseData():base(13) {
            }
            public override int GetColumnIndex( string name ) {
                int returnVal=-1;
                switch(name.ToUpper()) {
                case "ACCOUNTKEY": returnVal=0; break;
                case "ADDBY": returnVal=1; break;
                case "ADDDTTM": returnVal=2; break;
                case "CORRPROCESSSETUPKEY": returnVal=3; break;
                case "CORRSCHEDULEKEY": returnVal=4; break;
                case "CORRSENDDATE": returnVal=5; break;
                case "CORRSENTFLAG": returnVal=6; break;
                case "EXCEPTIONDESC": returnVal=7; break;
                case "MODBY": returnVal=8; break;
                case "MODDTTM": returnVal=9; break;
                case "SCHEDULEDDATE": returnVal=10; break;
                case "STATUS": returnVal=11; break;
                case "XMLPARAMETERLIST": returnVal=12; break;
                default: break;
                }
                return returnVal;
            } // GetColumnIndex
            protected override void Copy(CorrespondenceScheduleBaseData from, CorrespondenceScheduleBaseData to) {
                to.ACCOUNTKEY = from.ACCOUNTKEY;
                to.ADDBY = from.ADDBY;
                to.ADDDTTM = from.ADDDTTM;
                to.CORRPROCESSSETUPKEY = from.CORRPROCESSSETUPKEY;
                to.CORRSCHEDULEKEY = from.CORRSCHEDULEKEY;
                to.CORRSENDDATE = from.CORRSENDDATE;
                to.CORRSENTFLAG = from.CORRSENTFLAG;
                to.EXCEPTIONDESC = from.EXCEPTIONDESC;
                to.MODBY = from.MODBY;
                to.MODDTTM = from.MODDTTM;
                to.SCHEDULEDDATE = from.SCHEDULEDDATE;
                to.STATUS = from.STATUS;
                to.XMLPARAMETERLIST = from.XMLPARAMETERLIST;
            }
        }
        #endregion
        #endregion
    } // end of CorrespondenceScheduleBase
} // end of namespace Welririx.Core.Correspondence
