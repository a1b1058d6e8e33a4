using System;
using System.Runtime.Serialization;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core.Correspondence { 
  #region Base Class
  [System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
  public abstract class CorrespondenceProcessSetupBase : Welririx.Core.Business.Component, Welririx.Core.Correspondence.ICorrespondenceProcessSetupBase ,Welririx.Core.Business.INonValidateComponent
  {
    #region Constructors
    public CorrespondenceProcessSetupBase() : base() 
    {
      m_sTableName = "CORRPROCESSSETUP";
      KeyColumns.Add(new DBRef(m_sTableName, "CORRPROCESSSETUPKEY"));
      IDColumns.Add(new DBRef(m_sTableName, "CORRSETUPTYPE"));
      IDColumns.Add(new DBRef(m_sTableName, "NAME"));
      SetDefaultValues();
    }
    public CorrespondenceProcessSetupBase(SerializationInfo info, StreamingContext context) : base(info, context) 
    {
      m_sTableName = "CORRPROCESSSETUP";
      KeyColumns.Add(new DBRef(m_sTableName, "CORRPROCESSSETUPKEY"));
      IDColumns.Add(new DBRef(m_sTableName, "CORRSETUPTYPE"));
      IDColumns.Add(new DBRef(m_sTableName, "NAME"));
      SetDefaultValues();
    }
    #endregion

    protected static SchemaTable m_SchemaTable;
    private static object m_SchemaTableSync = new object();

    /// <summary>
    /// DataStore for properties of CorrespondenceProcessSetup. Also, internal data accessor for
    /// properties of CorrespondenceProcessSetup.
    /// </summary>
    [ClientVisibility(ClientVisibility.VisibilityLevel.Free)]
    public override IComponentData UnderlyingDataStore { get { return _correspondenceProcessSetupBaseData; } }

    private CorrespondenceProcessSetupBaseData _correspondenceProcessSetupBaseData = 
      new CorrespondenceProcessSetupBaseData();

    #region ICorrespondenceProcessSetupBase Members

    /// <summary>
    /// <p>A reference to one AttachmentCatalog.</p> 
    /// </summary>
    public virtual Welririx.Core.Attachments.IAttachmentsCatalog AttachmentCatalog
    {
      get 
      {
        if (CanAutoLoad("ATTACHMENTCATALOG"))
          LoadByKey();
        
        Result childResult = null;
        IComponent retrievedChild = null;
        if (_correspondenceProcessSetupBaseData.ATTACHMENTCATALOG == NullDefault.IntDefault)
        {
          _correspondenceProcessSetupBaseData.ATTACHMENTCATALOG = 1;
          _correspondenceProcessSetupBaseData.SetNotNull("ATTACHMENTCATALOG");
        }
        childResult = GetChild("Welririx.Core.Attachments.AttachmentsCatalog", "AttachmentCatalog", 
          ref retrievedChild, true);
        if (childResult[0].Code == Welririx.Core.Attachments.AttachmentsCatalogMessages.NOTREGISTEREDINMETASTORE)
          ((Welririx.Core.Attachments.IAttachmentsCatalog)retrievedChild).AttachmentsCatalogKey = _correspondenceProcessSetupBaseData.ATTACHMENTCATALOG;
        else if (retrievedChild != null)
        {
          _correspondenceProcessSetupBaseData.ATTACHMENTCATALOG = ((Welririx.Core.Attachments.IAttachmentsCatalog)retrievedChild).AttachmentsCatalogKey;
          InternalOnPropertyChanged("ATTACHMENTCATALOG", _correspondenceProcessSetupBaseData.ATTACHMENTCATALOG);
        }
        return (Welririx.Core.Attachments.IAttachmentsCatalog)retrievedChild;
      }
      set 
      {
        if (CanAutoLoad("ATTACHMENTCATALOG"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if ((value == null && _correspondenceProcessSetupBaseData.ATTACHMENTCATALOG != NullDefault.IntDefault) 
          || (value != null && _correspondenceProcessSetupBaseData.ATTACHMENTCATALOG != value.AttachmentsCatalogKey))
        {
          _correspondenceProcessSetupBaseData.SetDirty("ATTACHMENTCATALOG");
          isOldValueDifferent = true;
        }
        if (value == null || value.AttachmentsCatalogKey == 0)
        {
          RemoveChild("Welririx.Core.Attachments.AttachmentsCatalog", "AttachmentCatalog");
          _correspondenceProcessSetupBaseData.ATTACHMENTCATALOG = 1;
        } 
        else 
        {
          SetChild("Welririx.Core.Attachments.AttachmentsCatalog", "AttachmentCatalog", value);
          _correspondenceProcessSetupBaseData.ATTACHMENTCATALOG = value.AttachmentsCatalogKey;
        }
        _correspondenceProcessSetupBaseData.SetNotNull("ATTACHMENTCATALOG");
        if (isOldValueDifferent)
          InternalOnPropertyChanged("ATTACHMENTCATALOG", _correspondenceProcessSetupBaseData.ATTACHMENTCATALOG);
      }
    }
    /// <summary>
    /// <p>The AttachmentReport.</p> 
    /// </summary>
    public virtual int AttachmentReport
    {
      get 
      {
        if (CanAutoLoad("ATTACHMENTREPORT"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.ATTACHMENTREPORT;
      }
      set 
      {
        if (CanAutoLoad("ATTACHMENTREPORT"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.ATTACHMENTREPORT != value)
        {
          _correspondenceProcessSetupBaseData.SetDirty("ATTACHMENTREPORT");
          isOldValueDifferent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("ATTACHMENTREPORT");
          _correspondenceProcessSetupBaseData.ATTACHMENTREPORT = NullDefault.IntDefault;
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("ATTACHMENTREPORT");
          _correspondenceProcessSetupBaseData.ATTACHMENTREPORT = value;
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("ATTACHMENTREPORT", _correspondenceProcessSetupBaseData.ATTACHMENTREPORT);
      }
    }
    /// <summary>
    /// <p>The BodyReport.</p> 
    /// </summary>
    public virtual int BodyReport
    {
      get 
      {
        if (CanAutoLoad("BODYREPORT"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.BODYREPORT;
      }
      set 
      {
        if (CanAutoLoad("BODYREPORT"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.BODYREPORT != value)
        {
          _correspondenceProcessSetupBaseData.SetDirty("BODYREPORT");
          isOldValueDifferent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("BODYREPORT");
          _correspondenceProcessSetupBaseData.BODYREPORT = NullDefault.IntDefault;
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("BODYREPORT");
          _correspondenceProcessSetupBaseData.BODYREPORT = value;
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("BODYREPORT", _correspondenceProcessSetupBaseData.BODYREPORT);
      }
    }
    /// <summary>
    /// <p>Flag indicating if is to ContentAsAttachment.</p> 
    /// </summary>
    public virtual bool ContentAsAttachment
    {
      get 
      {
        if (CanAutoLoad("CONTENTASATTACHMENT"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.CONTENTASATTACHMENT == "Y";
      }
      set 
      {
        if (CanAutoLoad("CONTENTASATTACHMENT"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.CONTENTASATTACHMENT != (value ? "Y":"N"))
        {
          _correspondenceProcessSetupBaseData.SetDirty("CONTENTASATTACHMENT");
          isOldValueDifferent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("CONTENTASATTACHMENT");
          _correspondenceProcessSetupBaseData.CONTENTASATTACHMENT = "N";
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("CONTENTASATTACHMENT");
          _correspondenceProcessSetupBaseData.CONTENTASATTACHMENT = value ? "Y" : "N";
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("CONTENTASATTACHMENT", _correspondenceProcessSetupBaseData.CONTENTASATTACHMENT);
      }
    }
    /// <summary>
    /// <p>The CorrespondenceDelivery.</p> 
    /// </summary>
    public virtual CorrespondenceDelivery CorrespondenceDelivery
    {
      get 
      {
        if (CanAutoLoad("CORRDELIVERY"))
          LoadByKey();
        return (CorrespondenceDelivery)_correspondenceProcessSetupBaseData.CORRDELIVERY;
      }
      set 
      {
        bool isOldValueDifferent = false;
        if (CanAutoLoad("CORRDELIVERY"))
          LoadByKey();

        if (_correspondenceProcessSetupBaseData.CORRDELIVERY != (int) value)
        {
          _correspondenceProcessSetupBaseData.SetDirty("CORRDELIVERY");
          isOldValueDifferent = true;
        }
        if (value == Welririx.Core.Correspondence.CorrespondenceDelivery.Undefined)
        {
          _correspondenceProcessSetupBaseData.SetNull("CORRDELIVERY");
          _correspondenceProcessSetupBaseData.CORRDELIVERY = NullDefault.IntDefault;
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("CORRDELIVERY");
          _correspondenceProcessSetupBaseData.CORRDELIVERY = (int) value;
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("CORRDELIVERY", _correspondenceProcessSetupBaseData.CORRDELIVERY);
      }
    }
    /// <summary>
    /// <p>The CorrespondenceFilePath.</p> 
    /// </summary>
    public virtual string CorrespondenceFilePath
    {
      get 
      {
        if (CanAutoLoad("CORRFILEPATH"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.CORRFILEPATH;
      }
      set 
      {
        if (CanAutoLoad("CORRFILEPATH"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.CORRFILEPATH != value)
        {
          _correspondenceProcessSetupBaseData.SetDirty("CORRFILEPATH");
          isOldValueDifferent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("CORRFILEPATH");
          _correspondenceProcessSetupBaseData.CORRFILEPATH = NullDefault.StringDefault;
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("CORRFILEPATH");
          _correspondenceProcessSetupBaseData.CORRFILEPATH = value;
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("CORRFILEPATH", _correspondenceProcessSetupBaseData.CORRFILEPATH);
      }
    }
    /// <summary>
    /// <p>The CorrespondenceProcessSetupKey. The primary key.</p> 
    /// </summary>
    public virtual int CorrespondenceProcessSetupKey
    {
      get 
      {
        return _correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY;
      }
      set 
      {
        bool notifyParent = false, isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY != value)
        {
          _correspondenceProcessSetupBaseData.SetDirty("CORRPROCESSSETUPKEY");
          isOldValueDifferent = true;
          
          IsValid = false;
          IsLoaded = false;
          notifyParent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("CORRPROCESSSETUPKEY");
          _correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY = NullDefault.IntDefault;
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("CORRPROCESSSETUPKEY");
          _correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY = value;
        }
        if (notifyParent)
          NotifyParent();

        if (isOldValueDifferent)
          InternalOnPropertyChanged("CORRPROCESSSETUPKEY", _correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY);
      }
    }
    /// <summary>
    /// <p>A reference to a collection of CorrespondenceSchedule.</p> 
    /// </summary>
    public virtual  ICorrespondenceScheduleCollection CorrespondenceSchedules
    {
      get 
      {
        IComponent childObj;
        Result returnResult = GetChild("Welririx.Core.Correspondence.CorrespondenceScheduleCollection", "CorrespondenceSchedules", out childObj);
        if (returnResult[0].Code == NOTREGISTEREDINMETASTORE)
          ((ICorrespondenceScheduleCollection)childObj).CorrespondenceProcessSetup = _correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY;
        return (ICorrespondenceScheduleCollection)childObj;
      }
    }
    /// <summary>
    /// <p>The CorrespondenceSetupType.</p> 
    /// </summary>
    public virtual int CorrespondenceSetupType
    {
      get 
      {
        if (CanAutoLoad("CORRSETUPTYPE"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.CORRSETUPTYPE;
      }
      set 
      {
        if (CanAutoLoad("CORRSETUPTYPE"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.CORRSETUPTYPE != value)
        {
          _correspondenceProcessSetupBaseData.SetDirty("CORRSETUPTYPE");
          isOldValueDifferent = true;
          
          IsValid = false;
          if (IsEmptyValue(value))
          {
            CorrespondenceProcessSetupKey = NullDefault.IntDefault;
          }
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("CORRSETUPTYPE");
          _correspondenceProcessSetupBaseData.CORRSETUPTYPE = NullDefault.IntDefault;
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("CORRSETUPTYPE");
          _correspondenceProcessSetupBaseData.CORRSETUPTYPE = value;
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("CORRSETUPTYPE", _correspondenceProcessSetupBaseData.CORRSETUPTYPE);
      }
    }
    /// <summary>
    /// <p>The DaysToStore.</p> 
    /// </summary>
    public virtual int DaysToStore
    {
      get 
      {
        if (CanAutoLoad("DAYSTOSTORE"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.DAYSTOSTORE;
      }
      set 
      {
        if (CanAutoLoad("DAYSTOSTORE"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.DAYSTOSTORE != value)
        {
          _correspondenceProcessSetupBaseData.SetDirty("DAYSTOSTORE");
          isOldValueDifferent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("DAYSTOSTORE");
          _correspondenceProcessSetupBaseData.DAYSTOSTORE = NullDefault.IntDefault;
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("DAYSTOSTORE");
          _correspondenceProcessSetupBaseData.DAYSTOSTORE = value;
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("DAYSTOSTORE", _correspondenceProcessSetupBaseData.DAYSTOSTORE);
      }
    }
    /// <summary>
    /// <p>The Description.</p> 
    /// </summary>
    public virtual string Description
    {
      get 
      {
        if (CanAutoLoad("DESCRIPT"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.DESCRIPT;
      }
      set 
      {
        if (CanAutoLoad("DESCRIPT"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.DESCRIPT != value)
        {
          _correspondenceProcessSetupBaseData.SetDirty("DESCRIPT");
          isOldValueDifferent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("DESCRIPT");
          _correspondenceProcessSetupBaseData.DESCRIPT = NullDefault.StringDefault;
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("DESCRIPT");
          _correspondenceProcessSetupBaseData.DESCRIPT = value;
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("DESCRIPT", _correspondenceProcessSetupBaseData.DESCRIPT);
      }
    }
    /// <summary>
    /// <p>The EMAILBOComponent.</p> 
    /// </summary>
    public virtual string EmailBOComponent
    {
      get 
      {
        if (CanAutoLoad("EMAILBOCOMPONENT"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.EMAILBOCOMPONENT;
      }
      set 
      {
        if (CanAutoLoad("EMAILBOCOMPONENT"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.EMAILBOCOMPONENT != value)
        {
          _correspondenceProcessSetupBaseData.SetDirty("EMAILBOCOMPONENT");
          isOldValueDifferent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("EMAILBOCOMPONENT");
          _correspondenceProcessSetupBaseData.EMAILBOCOMPONENT = NullDefault.StringDefault;
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("EMAILBOCOMPONENT");
          _correspondenceProcessSetupBaseData.EMAILBOCOMPONENT = value;
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("EMAILBOCOMPONENT", _correspondenceProcessSetupBaseData.EMAILBOCOMPONENT);
      }
    }
    /// <summary>
    /// <p>The EMAILComponent.</p> 
    /// </summary>
    public virtual string EmailComponent
    {
      get 
      {
        if (CanAutoLoad("EMAILCOMPONENT"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.EMAILCOMPONENT;
      }
      set 
      {
        if (CanAutoLoad("EMAILCOMPONENT"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.EMAILCOMPONENT != value)
        {
          _correspondenceProcessSetupBaseData.SetDirty("EMAILCOMPONENT");
          isOldValueDifferent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("EMAILCOMPONENT");
          _correspondenceProcessSetupBaseData.EMAILCOMPONENT = NullDefault.StringDefault;
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("EMAILCOMPONENT");
          _correspondenceProcessSetupBaseData.EMAILCOMPONENT = value;
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("EMAILCOMPONENT", _correspondenceProcessSetupBaseData.EMAILCOMPONENT);
      }
    }
    /// <summary>
    /// <p>Flag indicating if is to IsSavedInFileSystem.</p> 
    /// </summary>
    public virtual bool IsSavedInFileSystem
    {
      get 
      {
        if (CanAutoLoad("SAVEDINFILESYSTEMFLAG"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.SAVEDINFILESYSTEMFLAG == "Y";
      }
      set 
      {
        if (CanAutoLoad("SAVEDINFILESYSTEMFLAG"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.SAVEDINFILESYSTEMFLAG != (value ? "Y":"N"))
        {
          _correspondenceProcessSetupBaseData.SetDirty("SAVEDINFILESYSTEMFLAG");
          isOldValueDifferent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("SAVEDINFILESYSTEMFLAG");
          _correspondenceProcessSetupBaseData.SAVEDINFILESYSTEMFLAG = "N";
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("SAVEDINFILESYSTEMFLAG");
          _correspondenceProcessSetupBaseData.SAVEDINFILESYSTEMFLAG = value ? "Y" : "N";
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("SAVEDINFILESYSTEMFLAG", _correspondenceProcessSetupBaseData.SAVEDINFILESYSTEMFLAG);
      }
    }
    /// <summary>
    /// <p>Flag indicating if is to IsScheduled.</p> 
    /// </summary>
    public virtual bool IsScheduled
    {
      get 
      {
        if (CanAutoLoad("SCHEDULEFLAG"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.SCHEDULEFLAG == "Y";
      }
      set 
      {
        if (CanAutoLoad("SCHEDULEFLAG"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.SCHEDULEFLAG != (value ? "Y":"N"))
        {
          _correspondenceProcessSetupBaseData.SetDirty("SCHEDULEFLAG");
          isOldValueDifferent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("SCHEDULEFLAG");
          _correspondenceProcessSetupBaseData.SCHEDULEFLAG = "N";
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("SCHEDULEFLAG");
          _correspondenceProcessSetupBaseData.SCHEDULEFLAG = value ? "Y" : "N";
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("SCHEDULEFLAG", _correspondenceProcessSetupBaseData.SCHEDULEFLAG);
      }
    }
    /// <summary>
    /// <p>The Name.</p> 
    /// </summary>
    public virtual string Name
    {
      get 
      {
        if (CanAutoLoad("NAME"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.NAME;
      }
      set 
      {
        if (CanAutoLoad("NAME"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.NAME != value)
        {
          _correspondenceProcessSetupBaseData.SetDirty("NAME");
          isOldValueDifferent = true;
          
          IsValid = false;
          if (IsEmptyValue(value))
          {
            CorrespondenceProcessSetupKey = NullDefault.IntDefault;
          }
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("NAME");
          _correspondenceProcessSetupBaseData.NAME = NullDefault.StringDefault;
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("NAME");
          _correspondenceProcessSetupBaseData.NAME = value;
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("NAME", _correspondenceProcessSetupBaseData.NAME);
      }
    }
    /// <summary>
    /// <p>The PrintReport.</p> 
    /// </summary>
    public virtual int PrintReport
    {
      get 
      {
        if (CanAutoLoad("PRINTREPORT"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.PRINTREPORT;
      }
      set 
      {
        if (CanAutoLoad("PRINTREPORT"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.PRINTREPORT != value)
        {
          _correspondenceProcessSetupBaseData.SetDirty("PRINTREPORT");
          isOldValueDifferent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("PRINTREPORT");
          _correspondenceProcessSetupBaseData.PRINTREPORT = NullDefault.IntDefault;
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("PRINTREPORT");
          _correspondenceProcessSetupBaseData.PRINTREPORT = value;
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("PRINTREPORT", _correspondenceProcessSetupBaseData.PRINTREPORT);
      }
    }
    /// <summary>
    /// <p>The ScheduledAfterDays.</p> 
    /// </summary>
    public virtual int ScheduledAfterDays
    {
      get 
      {
        if (CanAutoLoad("SCHEDULEDAFTERDAYS"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.SCHEDULEDAFTERDAYS;
      }
      set 
      {
        if (CanAutoLoad("SCHEDULEDAFTERDAYS"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.SCHEDULEDAFTERDAYS != value)
        {
          _correspondenceProcessSetupBaseData.SetDirty("SCHEDULEDAFTERDAYS");
          isOldValueDifferent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("SCHEDULEDAFTERDAYS");
          _correspondenceProcessSetupBaseData.SCHEDULEDAFTERDAYS = NullDefault.IntDefault;
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("SCHEDULEDAFTERDAYS");
          _correspondenceProcessSetupBaseData.SCHEDULEDAFTERDAYS = value;
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("SCHEDULEDAFTERDAYS", _correspondenceProcessSetupBaseData.SCHEDULEDAFTERDAYS);
      }
    }
    /// <summary>
    /// <p>The SendAfterDays.</p> 
    /// </summary>
    public virtual int SendAfterDays
    {
      get 
      {
        if (CanAutoLoad("SENDAFTERDAYS"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.SENDAFTERDAYS;
      }
      set 
      {
        if (CanAutoLoad("SENDAFTERDAYS"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.SENDAFTERDAYS != value)
        {
          _correspondenceProcessSetupBaseData.SetDirty("SENDAFTERDAYS");
          isOldValueDifferent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("SENDAFTERDAYS");
          _correspondenceProcessSetupBaseData.SENDAFTERDAYS = NullDefault.IntDefault;
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("SENDAFTERDAYS");
          _correspondenceProcessSetupBaseData.SENDAFTERDAYS = value;
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("SENDAFTERDAYS", _correspondenceProcessSetupBaseData.SENDAFTERDAYS);
      }
    }
    /// <summary>
    /// <p>The Subject.</p> 
    /// </summary>
    public virtual int SubjectReport
    {
      get 
      {
        if (CanAutoLoad("SUBJECTREPORT"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.SUBJECTREPORT;
      }
      set 
      {
        if (CanAutoLoad("SUBJECTREPORT"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.SUBJECTREPORT != value)
        {
          _correspondenceProcessSetupBaseData.SetDirty("SUBJECTREPORT");
          isOldValueDifferent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("SUBJECTREPORT");
          _correspondenceProcessSetupBaseData.SUBJECTREPORT = NullDefault.IntDefault;
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("SUBJECTREPORT");
          _correspondenceProcessSetupBaseData.SUBJECTREPORT = value;
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("SUBJECTREPORT", _correspondenceProcessSetupBaseData.SUBJECTREPORT);
      }
    }
    /// <summary>
    /// <p>Flag indicating if is to UseContactPreference.</p> 
    /// </summary>
    public virtual bool UseContactPreference
    {
      get 
      {
        if (CanAutoLoad("USECONTACTPREFERENCE"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.USECONTACTPREFERENCE == "Y";
      }
      set 
      {
        if (CanAutoLoad("USECONTACTPREFERENCE"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.USECONTACTPREFERENCE != (value ? "Y":"N"))
        {
          _correspondenceProcessSetupBaseData.SetDirty("USECONTACTPREFERENCE");
          isOldValueDifferent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("USECONTACTPREFERENCE");
          _correspondenceProcessSetupBaseData.USECONTACTPREFERENCE = "N";
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("USECONTACTPREFERENCE");
          _correspondenceProcessSetupBaseData.USECONTACTPREFERENCE = value ? "Y" : "N";
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("USECONTACTPREFERENCE", _correspondenceProcessSetupBaseData.USECONTACTPREFERENCE);
      }
    }
    /// <summary>
    /// <p>The ViewReport.</p> 
    /// </summary>
    public virtual int ViewReport
    {
      get 
      {
        if (CanAutoLoad("VIEWREPORT"))
          LoadByKey();
        return _correspondenceProcessSetupBaseData.VIEWREPORT;
      }
      set 
      {
        if (CanAutoLoad("VIEWREPORT"))
          LoadByKey();

        bool isOldValueDifferent = false;
        if (_correspondenceProcessSetupBaseData.VIEWREPORT != value)
        {
          _correspondenceProcessSetupBaseData.SetDirty("VIEWREPORT");
          isOldValueDifferent = true;
        }
        if (IsEmptyValue(value))
        {
          _correspondenceProcessSetupBaseData.SetNull("VIEWREPORT");
          _correspondenceProcessSetupBaseData.VIEWREPORT = NullDefault.IntDefault;
        } 
        else 
        {
          _correspondenceProcessSetupBaseData.SetNotNull("VIEWREPORT");
          _correspondenceProcessSetupBaseData.VIEWREPORT = value;
        }
        if (isOldValueDifferent)
          InternalOnPropertyChanged("VIEWREPORT", _correspondenceProcessSetupBaseData.VIEWREPORT);
      }
    }

    #endregion

    public override string SystemLicense
    {
      get
      {
        return "";
      }
    }

    protected override Welririx.Core.Result CheckAllRequired()
    {
      return base.CheckAllRequired();
    }
    protected override Welririx.Core.Result CheckChildrenInDatabase()
    {
      Welririx.Core.Result result = Welririx.Core.Result.Success, childResult = Welririx.Core.Result.Success;
      result = base.CheckChildrenInDatabase();
      if (AttachmentCatalog != null)
      {
        childResult = AttachmentCatalog.CheckInDatabase();
        if (!childResult.IsSuccess)
        {
          result = result.Add(new Result(CorrespondenceProcessSetupMessages.ATTACHMENTCATALOG_INVALIDRECORD, ResultSeverity.Error
            , base.LoadLocalString("Component_ErrorInvalidRecord", new string[] { "AttachmentCatalog" })));
          result = result.Add(childResult);
        }
        else if (IsDirty("ATTACHMENTCATALOG") && !AttachmentCatalog.IsEffective && AttachmentCatalog.IsLoaded)
          result = result.Add(new Result(CorrespondenceProcessSetupMessages.ATTACHMENTCATALOG_ISNOTEFFECTIVE, ResultSeverity.Error
                      , base.LoadLocalString("Component_ErrorNotEffective", new string[] { "AttachmentCatalog" })));
        else
          AttachmentCatalog = AttachmentCatalog;  //reload it
      }

      return result;
    }
    public override object GetDataValue(string name)
    {
      object retValue = null;
      switch (name.ToUpper())
      {
        case "ADDBY":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.ADDBY;
          break;
        }
        case "ADDDTTM":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.ADDDTTM;
          break;
        }
        case "ATTACHMENTCATALOG":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.ATTACHMENTCATALOG;
          break;
        }
        case "ATTACHMENTREPORT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.ATTACHMENTREPORT;
          break;
        }
        case "BODYREPORT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.BODYREPORT;
          break;
        }
        case "CONTENTASATTACHMENT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.CONTENTASATTACHMENT;
          break;
        }
        case "CORRDELIVERY":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.CORRDELIVERY;
          break;
        }
        case "CORRFILEPATH":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.CORRFILEPATH;
          break;
        }
        case "CORRPROCESSSETUPKEY":
        {
          retValue = _correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY;
          break;
        }
        case "CORRSETUPTYPE":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.CORRSETUPTYPE;
          break;
        }
        case "DAYSTOSTORE":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.DAYSTOSTORE;
          break;
        }
        case "DESCRIPT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.DESCRIPT;
          break;
        }
        case "EMAILBOCOMPONENT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.EMAILBOCOMPONENT;
          break;
        }
        case "EMAILCOMPONENT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.EMAILCOMPONENT;
          break;
        }
        case "MODBY":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.MODBY;
          break;
        }
        case "MODDTTM":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.MODDTTM;
          break;
        }
        case "NAME":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.NAME;
          break;
        }
        case "PRINTREPORT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.PRINTREPORT;
          break;
        }
        case "SAVEDINFILESYSTEMFLAG":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.SAVEDINFILESYSTEMFLAG;
          break;
        }
        case "SCHEDULEDAFTERDAYS":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.SCHEDULEDAFTERDAYS;
          break;
        }
        case "SCHEDULEFLAG":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.SCHEDULEFLAG;
          break;
        }
        case "SENDAFTERDAYS":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.SENDAFTERDAYS;
          break;
        }
        case "SUBJECTREPORT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.SUBJECTREPORT;
          break;
        }
        case "USECONTACTPREFERENCE":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.USECONTACTPREFERENCE;
          break;
        }
        case "VIEWREPORT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          retValue = _correspondenceProcessSetupBaseData.VIEWREPORT;
          break;
        }
        default:
          retValue = base.GetDataValue(name);
          break;
      }

      return retValue;
    }
    /// <summary>
    /// GetFKRelationships
    /// This method returns all the Foreign Key relationships for this table.
    /// </summary>
    /// <param name="oFKRelationships"></param>
    /// <returns></returns>
    public static Result GetFKRelationships(ref RelationPool oFKRelationships)
    {
      Welririx.Core.Result result = Welririx.Core.Result.Success;
      CRelation oFKRelationship;

      if (!oFKRelationships.ContainsKey("FK_CORRPROSET_ATTACHCATALOG1"))
      {
        oFKRelationship = new CRelation() {
          Name = "FK_CORRPROSET_ATTACHCATALOG",
          FromProdFamAndTable = "Core.Correspondence.CORRPROCESSSETUP",
          FromKey = "ATTACHMENTCATALOG",
          ToProdFamAndTable = "Core.Attachments.ATTCHMTCAT",
          ToKey = "ATTCHMTCATKEY",
          CommonID = "CorrespondenceSetups"
        };
        oFKRelationships.Add("FK_CORRPROSET_ATTACHCATALOG1", oFKRelationship);
      }

      return result;
    }
    /// <summary>
    /// GetSchemaTable
    /// This method returns the SchemaTable for this table.
    /// </summary>
    /// <param name="oTable"></param>
    /// <returns></returns>
    public static Result GetSchemaTable(out SchemaTable oTable)
    {
      Welririx.Core.Result result = Welririx.Core.Result.Success;
      
      if (m_SchemaTable == null)
      {
        lock(m_SchemaTableSync)
        {
          if (m_SchemaTable == null)
          {
            oTable = new SchemaTable();
            oTable.Name = "CORRPROCESSSETUP";
            oTable.Owner = "Core_Correspondence";
            oTable.CommonID = "CorrespondenceProcessSetup";
            oTable.ProductFamily = "Core.Correspondence";
            oTable.HasNullRec = true;
            oTable.Moniker = "Welririx.Core.Correspondence.CorrespondenceProcessSetup";
            oTable.TableType = TableType.Table;

            #region Column Definition: ADDBY
            SchemaColumn oColADDBY = new SchemaColumn();
            oColADDBY.Name = "ADDBY";
            oColADDBY.CommonID = "AddedBy";
            oColADDBY.DataType = "V";
            oColADDBY.ParentObject = oTable;
            oColADDBY.Length = 30;
            oColADDBY.UseSearchOrder = 0;
            oColADDBY.ShowSearchOrder = 0;
            oColADDBY.DefaultValue = "";
            oColADDBY.HasCheckConstraint = false;

            oTable.Columns.Add("ADDBY", oColADDBY);

            #endregion

            #region Column Definition: ADDDTTM
            SchemaColumn oColADDDTTM = new SchemaColumn();
            oColADDDTTM.Name = "ADDDTTM";
            oColADDDTTM.CommonID = "AddedDateTime";
            oColADDDTTM.DataType = "T";
            oColADDDTTM.ParentObject = oTable;
            oColADDDTTM.Length = 0;
            oColADDDTTM.UseSearchOrder = 0;
            oColADDDTTM.ShowSearchOrder = 0;
            oColADDDTTM.DefaultValue = "GETDATE()";
            oColADDDTTM.HasCheckConstraint = false;

            oTable.Columns.Add("ADDDTTM", oColADDDTTM);

            #endregion

            #region Column Definition: ATTACHMENTCATALOG
            SchemaColumn oColATTACHMENTCATALOG = new SchemaColumn();
            oColATTACHMENTCATALOG.Name = "ATTACHMENTCATALOG";
            oColATTACHMENTCATALOG.CommonID = "AttachmentCatalog";
            oColATTACHMENTCATALOG.DataType = "I";
            oColATTACHMENTCATALOG.ParentObject = oTable;
            oColATTACHMENTCATALOG.Length = 0;
            oColATTACHMENTCATALOG.UseSearchOrder = 0;
            oColATTACHMENTCATALOG.ShowSearchOrder = 0;
            oColATTACHMENTCATALOG.DefaultValue = "1";
            oColATTACHMENTCATALOG.HasCheckConstraint = false;
            oColATTACHMENTCATALOG.FKey = "Core.Attachments.ATTCHMTCAT";
            oColATTACHMENTCATALOG.FKeyAsCommonID = "Core.Attachments.AttachmentsCatalog";
            oColATTACHMENTCATALOG.FKeyColName = "ATTCHMTCATKEY";

            oTable.Columns.Add("ATTACHMENTCATALOG", oColATTACHMENTCATALOG);

            #endregion

            #region Column Definition: ATTACHMENTREPORT
            SchemaColumn oColATTACHMENTREPORT = new SchemaColumn();
            oColATTACHMENTREPORT.Name = "ATTACHMENTREPORT";
            oColATTACHMENTREPORT.CommonID = "AttachmentReport";
            oColATTACHMENTREPORT.DataType = "I";
            oColATTACHMENTREPORT.ParentObject = oTable;
            oColATTACHMENTREPORT.Length = 0;
            oColATTACHMENTREPORT.UseSearchOrder = 0;
            oColATTACHMENTREPORT.ShowSearchOrder = 0;
            oColATTACHMENTREPORT.DefaultValue = "";
            oColATTACHMENTREPORT.HasCheckConstraint = false;

            oTable.Columns.Add("ATTACHMENTREPORT", oColATTACHMENTREPORT);

            #endregion

            #region Column Definition: BODYREPORT
            SchemaColumn oColBODYREPORT = new SchemaColumn();
            oColBODYREPORT.Name = "BODYREPORT";
            oColBODYREPORT.CommonID = "BodyReport";
            oColBODYREPORT.DataType = "I";
            oColBODYREPORT.ParentObject = oTable;
            oColBODYREPORT.Length = 0;
            oColBODYREPORT.UseSearchOrder = 0;
            oColBODYREPORT.ShowSearchOrder = 0;
            oColBODYREPORT.DefaultValue = "";
            oColBODYREPORT.HasCheckConstraint = false;

            oTable.Columns.Add("BODYREPORT", oColBODYREPORT);

            #endregion

            #region Column Definition: CONTENTASATTACHMENT
            SchemaColumn oColCONTENTASATTACHMENT = new SchemaColumn();
            oColCONTENTASATTACHMENT.Name = "CONTENTASATTACHMENT";
            oColCONTENTASATTACHMENT.CommonID = "ContentAsAttachment";
            oColCONTENTASATTACHMENT.DataType = "V";
            oColCONTENTASATTACHMENT.ParentObject = oTable;
            oColCONTENTASATTACHMENT.Length = 1;
            oColCONTENTASATTACHMENT.UseSearchOrder = 0;
            oColCONTENTASATTACHMENT.ShowSearchOrder = 0;
            oColCONTENTASATTACHMENT.DefaultValue = "N";
            oColCONTENTASATTACHMENT.HasCheckConstraint = true;

            oTable.Columns.Add("CONTENTASATTACHMENT", oColCONTENTASATTACHMENT);

            #endregion

            #region Column Definition: CORRDELIVERY
            SchemaColumn oColCORRDELIVERY = new SchemaColumn();
            oColCORRDELIVERY.Name = "CORRDELIVERY";
            oColCORRDELIVERY.CommonID = "CorrespondenceDelivery";
            oColCORRDELIVERY.DataType = "I";
            oColCORRDELIVERY.ParentObject = oTable;
            oColCORRDELIVERY.Length = 0;
            oColCORRDELIVERY.UseSearchOrder = 0;
            oColCORRDELIVERY.ShowSearchOrder = 0;
            oColCORRDELIVERY.DefaultValue = "";
            oColCORRDELIVERY.HasCheckConstraint = true;

            oTable.Columns.Add("CORRDELIVERY", oColCORRDELIVERY);

            #endregion

            #region Column Definition: CORRFILEPATH
            SchemaColumn oColCORRFILEPATH = new SchemaColumn();
            oColCORRFILEPATH.Name = "CORRFILEPATH";
            oColCORRFILEPATH.CommonID = "CorrespondenceFilePath";
            oColCORRFILEPATH.DataType = "V";
            oColCORRFILEPATH.ParentObject = oTable;
            oColCORRFILEPATH.Length = 300;
            oColCORRFILEPATH.UseSearchOrder = 0;
            oColCORRFILEPATH.ShowSearchOrder = 0;
            oColCORRFILEPATH.DefaultValue = "";
            oColCORRFILEPATH.HasCheckConstraint = false;

            oTable.Columns.Add("CORRFILEPATH", oColCORRFILEPATH);

            #endregion

            #region Column Definition: CORRPROCESSSETUPKEY
            SchemaColumn oColCORRPROCESSSETUPKEY = new SchemaColumn();
            oColCORRPROCESSSETUPKEY.Name = "CORRPROCESSSETUPKEY";
            oColCORRPROCESSSETUPKEY.CommonID = "CorrespondenceProcessSetupKey";
            oColCORRPROCESSSETUPKEY.DataType = "I";
            oColCORRPROCESSSETUPKEY.ParentObject = oTable;
            oColCORRPROCESSSETUPKEY.Length = 0;
            oColCORRPROCESSSETUPKEY.UseSearchOrder = 0;
            oColCORRPROCESSSETUPKEY.ShowSearchOrder = 0;
            oColCORRPROCESSSETUPKEY.DefaultValue = "";
            oColCORRPROCESSSETUPKEY.HasCheckConstraint = false;
            oColCORRPROCESSSETUPKEY.Key = "PRIMARY";
            oColCORRPROCESSSETUPKEY.RefTable = "ZEQ_CORRPROCESSSETUP";
            oTable.PrimaryKeyColl.Add("CORRPROCESSSETUPKEY");

            oTable.Columns.Add("CORRPROCESSSETUPKEY", oColCORRPROCESSSETUPKEY);

            #endregion

            #region Column Definition: CORRSETUPTYPE
            SchemaColumn oColCORRSETUPTYPE = new SchemaColumn();
            oColCORRSETUPTYPE.Name = "CORRSETUPTYPE";
            oColCORRSETUPTYPE.CommonID = "CorrespondenceSetupType";
            oColCORRSETUPTYPE.DataType = "I";
            oColCORRSETUPTYPE.ParentObject = oTable;
            oColCORRSETUPTYPE.Length = 0;
            oColCORRSETUPTYPE.UseSearchOrder = 0;
            oColCORRSETUPTYPE.ShowSearchOrder = 0;
            oColCORRSETUPTYPE.DefaultValue = "";
            oColCORRSETUPTYPE.HasCheckConstraint = false;
            oColCORRSETUPTYPE.Key = "UNIQUE";
            oTable.UniqueConstraintColl.Add("CorrespondenceSetupType");

            oTable.Columns.Add("CORRSETUPTYPE", oColCORRSETUPTYPE);

            #endregion

            #region Column Definition: DAYSTOSTORE
            SchemaColumn oColDAYSTOSTORE = new SchemaColumn();
            oColDAYSTOSTORE.Name = "DAYSTOSTORE";
            oColDAYSTOSTORE.CommonID = "DaysToStore";
            oColDAYSTOSTORE.DataType = "I";
            oColDAYSTOSTORE.ParentObject = oTable;
            oColDAYSTOSTORE.Length = 0;
            oColDAYSTOSTORE.UseSearchOrder = 0;
            oColDAYSTOSTORE.ShowSearchOrder = 0;
            oColDAYSTOSTORE.DefaultValue = "";
            oColDAYSTOSTORE.HasCheckConstraint = false;

            oTable.Columns.Add("DAYSTOSTORE", oColDAYSTOSTORE);

            #endregion

            #region Column Definition: DESCRIPT
            SchemaColumn oColDESCRIPT = new SchemaColumn();
            oColDESCRIPT.Name = "DESCRIPT";
            oColDESCRIPT.CommonID = "Description";
            oColDESCRIPT.DataType = "V";
            oColDESCRIPT.ParentObject = oTable;
            oColDESCRIPT.Length = 300;
            oColDESCRIPT.UseSearchOrder = 0;
            oColDESCRIPT.ShowSearchOrder = 0;
            oColDESCRIPT.DefaultValue = "";
            oColDESCRIPT.HasCheckConstraint = false;

            oTable.Columns.Add("DESCRIPT", oColDESCRIPT);

            #endregion

            #region Column Definition: EMAILBOCOMPONENT
            SchemaColumn oColEMAILBOCOMPONENT = new SchemaColumn();
            oColEMAILBOCOMPONENT.Name = "EMAILBOCOMPONENT";
            oColEMAILBOCOMPONENT.CommonID = "EmailBOComponent";
            oColEMAILBOCOMPONENT.DataType = "V";
            oColEMAILBOCOMPONENT.ParentObject = oTable;
            oColEMAILBOCOMPONENT.Length = 200;
            oColEMAILBOCOMPONENT.UseSearchOrder = 0;
            oColEMAILBOCOMPONENT.ShowSearchOrder = 0;
            oColEMAILBOCOMPONENT.DefaultValue = "";
            oColEMAILBOCOMPONENT.HasCheckConstraint = false;

            oTable.Columns.Add("EMAILBOCOMPONENT", oColEMAILBOCOMPONENT);

            #endregion

            #region Column Definition: EMAILCOMPONENT
            SchemaColumn oColEMAILCOMPONENT = new SchemaColumn();
            oColEMAILCOMPONENT.Name = "EMAILCOMPONENT";
            oColEMAILCOMPONENT.CommonID = "EmailComponent";
            oColEMAILCOMPONENT.DataType = "V";
            oColEMAILCOMPONENT.ParentObject = oTable;
            oColEMAILCOMPONENT.Length = 200;
            oColEMAILCOMPONENT.UseSearchOrder = 0;
            oColEMAILCOMPONENT.ShowSearchOrder = 0;
            oColEMAILCOMPONENT.DefaultValue = "";
            oColEMAILCOMPONENT.HasCheckConstraint = false;

            oTable.Columns.Add("EMAILCOMPONENT", oColEMAILCOMPONENT);

            #endregion

            #region Column Definition: SAVEDINFILESYSTEMFLAG
            SchemaColumn oColSAVEDINFILESYSTEMFLAG = new SchemaColumn();
            oColSAVEDINFILESYSTEMFLAG.Name = "SAVEDINFILESYSTEMFLAG";
            oColSAVEDINFILESYSTEMFLAG.CommonID = "IsSavedInFileSystem";
            oColSAVEDINFILESYSTEMFLAG.DataType = "V";
            oColSAVEDINFILESYSTEMFLAG.ParentObject = oTable;
            oColSAVEDINFILESYSTEMFLAG.Length = 1;
            oColSAVEDINFILESYSTEMFLAG.UseSearchOrder = 0;
            oColSAVEDINFILESYSTEMFLAG.ShowSearchOrder = 0;
            oColSAVEDINFILESYSTEMFLAG.DefaultValue = "";
            oColSAVEDINFILESYSTEMFLAG.HasCheckConstraint = true;

            oTable.Columns.Add("SAVEDINFILESYSTEMFLAG", oColSAVEDINFILESYSTEMFLAG);

            #endregion

            #region Column Definition: SCHEDULEFLAG
            SchemaColumn oColSCHEDULEFLAG = new SchemaColumn();
            oColSCHEDULEFLAG.Name = "SCHEDULEFLAG";
            oColSCHEDULEFLAG.CommonID = "IsScheduled";
            oColSCHEDULEFLAG.DataType = "V";
            oColSCHEDULEFLAG.ParentObject = oTable;
            oColSCHEDULEFLAG.Length = 1;
            oColSCHEDULEFLAG.UseSearchOrder = 0;
            oColSCHEDULEFLAG.ShowSearchOrder = 0;
            oColSCHEDULEFLAG.DefaultValue = "";
            oColSCHEDULEFLAG.HasCheckConstraint = true;

            oTable.Columns.Add("SCHEDULEFLAG", oColSCHEDULEFLAG);

            #endregion

            #region Column Definition: MODBY
            SchemaColumn oColMODBY = new SchemaColumn();
            oColMODBY.Name = "MODBY";
            oColMODBY.CommonID = "LastModifiedBy";
            oColMODBY.DataType = "V";
            oColMODBY.ParentObject = oTable;
            oColMODBY.Length = 30;
            oColMODBY.UseSearchOrder = 0;
            oColMODBY.ShowSearchOrder = 0;
            oColMODBY.DefaultValue = "";
            oColMODBY.HasCheckConstraint = false;

            oTable.Columns.Add("MODBY", oColMODBY);

            #endregion

            #region Column Definition: MODDTTM
            SchemaColumn oColMODDTTM = new SchemaColumn();
            oColMODDTTM.Name = "MODDTTM";
            oColMODDTTM.CommonID = "LastModifiedDateTime";
            oColMODDTTM.DataType = "T";
            oColMODDTTM.ParentObject = oTable;
            oColMODDTTM.Length = 0;
            oColMODDTTM.UseSearchOrder = 0;
            oColMODDTTM.ShowSearchOrder = 0;
            oColMODDTTM.DefaultValue = "";
            oColMODDTTM.HasCheckConstraint = false;

            oTable.Columns.Add("MODDTTM", oColMODDTTM);

            #endregion

            #region Column Definition: NAME
            SchemaColumn oColNAME = new SchemaColumn();
            oColNAME.Name = "NAME";
            oColNAME.CommonID = "Name";
            oColNAME.DataType = "V";
            oColNAME.ParentObject = oTable;
            oColNAME.Length = 30;
            oColNAME.UseSearchOrder = 0;
            oColNAME.ShowSearchOrder = 0;
            oColNAME.DefaultValue = "";
            oColNAME.HasCheckConstraint = false;
            oColNAME.Key = "UNIQUE";
            oTable.UniqueConstraintColl.Add("Name");

            oTable.Columns.Add("NAME", oColNAME);

            #endregion

            #region Column Definition: PRINTREPORT
            SchemaColumn oColPRINTREPORT = new SchemaColumn();
            oColPRINTREPORT.Name = "PRINTREPORT";
            oColPRINTREPORT.CommonID = "PrintReport";
            oColPRINTREPORT.DataType = "I";
            oColPRINTREPORT.ParentObject = oTable;
            oColPRINTREPORT.Length = 0;
            oColPRINTREPORT.UseSearchOrder = 0;
            oColPRINTREPORT.ShowSearchOrder = 0;
            oColPRINTREPORT.DefaultValue = "";
            oColPRINTREPORT.HasCheckConstraint = false;

            oTable.Columns.Add("PRINTREPORT", oColPRINTREPORT);

            #endregion

            #region Column Definition: SCHEDULEDAFTERDAYS
            SchemaColumn oColSCHEDULEDAFTERDAYS = new SchemaColumn();
            oColSCHEDULEDAFTERDAYS.Name = "SCHEDULEDAFTERDAYS";
            oColSCHEDULEDAFTERDAYS.CommonID = "ScheduledAfterDays";
            oColSCHEDULEDAFTERDAYS.DataType = "I";
            oColSCHEDULEDAFTERDAYS.ParentObject = oTable;
            oColSCHEDULEDAFTERDAYS.Length = 0;
            oColSCHEDULEDAFTERDAYS.UseSearchOrder = 0;
            oColSCHEDULEDAFTERDAYS.ShowSearchOrder = 0;
            oColSCHEDULEDAFTERDAYS.DefaultValue = "";
            oColSCHEDULEDAFTERDAYS.HasCheckConstraint = false;

            oTable.Columns.Add("SCHEDULEDAFTERDAYS", oColSCHEDULEDAFTERDAYS);

            #endregion

            #region Column Definition: SENDAFTERDAYS
            SchemaColumn oColSENDAFTERDAYS = new SchemaColumn();
            oColSENDAFTERDAYS.Name = "SENDAFTERDAYS";
            oColSENDAFTERDAYS.CommonID = "SendAfterDays";
            oColSENDAFTERDAYS.DataType = "I";
            oColSENDAFTERDAYS.ParentObject = oTable;
            oColSENDAFTERDAYS.Length = 0;
            oColSENDAFTERDAYS.UseSearchOrder = 0;
            oColSENDAFTERDAYS.ShowSearchOrder = 0;
            oColSENDAFTERDAYS.DefaultValue = "";
            oColSENDAFTERDAYS.HasCheckConstraint = false;

            oTable.Columns.Add("SENDAFTERDAYS", oColSENDAFTERDAYS);

            #endregion

            #region Column Definition: SUBJECTREPORT
            SchemaColumn oColSUBJECTREPORT = new SchemaColumn();
            oColSUBJECTREPORT.Name = "SUBJECTREPORT";
            oColSUBJECTREPORT.CommonID = "SubjectReport";
            oColSUBJECTREPORT.DataType = "I";
            oColSUBJECTREPORT.ParentObject = oTable;
            oColSUBJECTREPORT.Length = 0;
            oColSUBJECTREPORT.UseSearchOrder = 0;
            oColSUBJECTREPORT.ShowSearchOrder = 0;
            oColSUBJECTREPORT.DefaultValue = "";
            oColSUBJECTREPORT.HasCheckConstraint = false;

            oTable.Columns.Add("SUBJECTREPORT", oColSUBJECTREPORT);

            #endregion

            #region Column Definition: USECONTACTPREFERENCE
            SchemaColumn oColUSECONTACTPREFERENCE = new SchemaColumn();
            oColUSECONTACTPREFERENCE.Name = "USECONTACTPREFERENCE";
            oColUSECONTACTPREFERENCE.CommonID = "UseContactPreference";
            oColUSECONTACTPREFERENCE.DataType = "V";
            oColUSECONTACTPREFERENCE.ParentObject = oTable;
            oColUSECONTACTPREFERENCE.Length = 1;
            oColUSECONTACTPREFERENCE.UseSearchOrder = 0;
            oColUSECONTACTPREFERENCE.ShowSearchOrder = 0;
            oColUSECONTACTPREFERENCE.DefaultValue = "N";
            oColUSECONTACTPREFERENCE.HasCheckConstraint = true;

            oTable.Columns.Add("USECONTACTPREFERENCE", oColUSECONTACTPREFERENCE);

            #endregion

            #region Column Definition: VIEWREPORT
            SchemaColumn oColVIEWREPORT = new SchemaColumn();
            oColVIEWREPORT.Name = "VIEWREPORT";
            oColVIEWREPORT.CommonID = "ViewReport";
            oColVIEWREPORT.DataType = "I";
            oColVIEWREPORT.ParentObject = oTable;
            oColVIEWREPORT.Length = 0;
            oColVIEWREPORT.UseSearchOrder = 0;
            oColVIEWREPORT.ShowSearchOrder = 0;
            oColVIEWREPORT.DefaultValue = "";
            oColVIEWREPORT.HasCheckConstraint = false;

            oTable.Columns.Add("VIEWREPORT", oColVIEWREPORT);

            #endregion

            m_SchemaTable = oTable;
          }
        }
      }
      oTable = m_SchemaTable;
      return result;
    }
    /// <summary>
    /// GetTableNameOfChildCollection
    /// </summary>
    /// <param name="sFKCommonID"></param>
    /// <returns></returns>
    public static string GetTableNameOfChildCollection(string sFKCommonID)
    {
      if (sFKCommonID.CompareTo("CorrespondenceSchedules") == 0)
        return "Core.Correspondence.CorrespondenceSchedule";

      return null;
    }
    protected override Welririx.Core.Result GetTheSchemaTable(out SchemaTable oTable)
    {
      Result result = Welririx.Core.Result.Success;
      oTable = null;
      result = GetSchemaTable(out oTable);
      if (result.IsSuccess)
        result = AppendParentClassColumnsToSchema(ref oTable);
      return result;
    }
    public override Welririx.Core.Result SetDataValue(string name, object value)
    {
      Welririx.Core.Result result = Welririx.Core.Result.Success;

      switch (name.ToUpper())
      {
        case "ADDBY":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is string)
          {
            if ((string)value != _correspondenceProcessSetupBaseData.ADDBY)
            {
              _correspondenceProcessSetupBaseData.SetDirty("ADDBY");
              _correspondenceProcessSetupBaseData.ADDBY = (string)value;
              
              InternalOnPropertyChanged("ADDBY", _correspondenceProcessSetupBaseData.ADDBY);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("ADDBY");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("ADDBY");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(string).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "ADDDTTM":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is DateTime)
          {
            if ((DateTime)value != _correspondenceProcessSetupBaseData.ADDDTTM)
            {
              _correspondenceProcessSetupBaseData.SetDirty("ADDDTTM");
              _correspondenceProcessSetupBaseData.ADDDTTM = (DateTime)value;
              
              InternalOnPropertyChanged("ADDDTTM", _correspondenceProcessSetupBaseData.ADDDTTM);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("ADDDTTM");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("ADDDTTM");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(DateTime).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "ATTACHMENTCATALOG":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is int)
          {
            if ((int)value != _correspondenceProcessSetupBaseData.ATTACHMENTCATALOG)
            {
              _correspondenceProcessSetupBaseData.SetDirty("ATTACHMENTCATALOG");
              _correspondenceProcessSetupBaseData.ATTACHMENTCATALOG = (int)value;
              
              InternalOnPropertyChanged("ATTACHMENTCATALOG", _correspondenceProcessSetupBaseData.ATTACHMENTCATALOG);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("ATTACHMENTCATALOG");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("ATTACHMENTCATALOG");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(int).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "ATTACHMENTREPORT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is int)
          {
            if ((int)value != _correspondenceProcessSetupBaseData.ATTACHMENTREPORT)
            {
              _correspondenceProcessSetupBaseData.SetDirty("ATTACHMENTREPORT");
              _correspondenceProcessSetupBaseData.ATTACHMENTREPORT = (int)value;
              
              InternalOnPropertyChanged("ATTACHMENTREPORT", _correspondenceProcessSetupBaseData.ATTACHMENTREPORT);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("ATTACHMENTREPORT");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("ATTACHMENTREPORT");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(int).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "BODYREPORT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is int)
          {
            if ((int)value != _correspondenceProcessSetupBaseData.BODYREPORT)
            {
              _correspondenceProcessSetupBaseData.SetDirty("BODYREPORT");
              _correspondenceProcessSetupBaseData.BODYREPORT = (int)value;
              
              InternalOnPropertyChanged("BODYREPORT", _correspondenceProcessSetupBaseData.BODYREPORT);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("BODYREPORT");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("BODYREPORT");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(int).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "CONTENTASATTACHMENT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is string)
          {
            if ((string)value != _correspondenceProcessSetupBaseData.CONTENTASATTACHMENT)
            {
              _correspondenceProcessSetupBaseData.SetDirty("CONTENTASATTACHMENT");
              _correspondenceProcessSetupBaseData.CONTENTASATTACHMENT = (string)value;
              
              InternalOnPropertyChanged("CONTENTASATTACHMENT", _correspondenceProcessSetupBaseData.CONTENTASATTACHMENT);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("CONTENTASATTACHMENT");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("CONTENTASATTACHMENT");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(string).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "CORRDELIVERY":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is CorrespondenceDelivery)
          {
            SetProperty("CorrespondenceDelivery", value);
            break;
          }
          else if (value is int)
          {
            if ((int)value != _correspondenceProcessSetupBaseData.CORRDELIVERY)
            {
              _correspondenceProcessSetupBaseData.SetDirty("CORRDELIVERY");
              _correspondenceProcessSetupBaseData.CORRDELIVERY = (int)value;
              
              InternalOnPropertyChanged("CORRDELIVERY", _correspondenceProcessSetupBaseData.CORRDELIVERY);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("CORRDELIVERY");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("CORRDELIVERY");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(int).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "CORRFILEPATH":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is string)
          {
            if ((string)value != _correspondenceProcessSetupBaseData.CORRFILEPATH)
            {
              _correspondenceProcessSetupBaseData.SetDirty("CORRFILEPATH");
              _correspondenceProcessSetupBaseData.CORRFILEPATH = (string)value;
              
              InternalOnPropertyChanged("CORRFILEPATH", _correspondenceProcessSetupBaseData.CORRFILEPATH);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("CORRFILEPATH");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("CORRFILEPATH");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(string).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "CORRPROCESSSETUPKEY":
        {
          if (value is int)
          {
            if ((int)value != _correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY)
            {
              _correspondenceProcessSetupBaseData.SetDirty("CORRPROCESSSETUPKEY");
              IsValid = false;
              IsLoaded = false;
              _correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY = (int)value;
              NotifyParent();
              
              InternalOnPropertyChanged("CORRPROCESSSETUPKEY", _correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("CORRPROCESSSETUPKEY");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("CORRPROCESSSETUPKEY");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(int).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "CORRSETUPTYPE":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is int)
          {
            if ((int)value != _correspondenceProcessSetupBaseData.CORRSETUPTYPE)
            {
              _correspondenceProcessSetupBaseData.SetDirty("CORRSETUPTYPE");
              IsValid = false;
              _correspondenceProcessSetupBaseData.CORRSETUPTYPE = (int)value;
              
              InternalOnPropertyChanged("CORRSETUPTYPE", _correspondenceProcessSetupBaseData.CORRSETUPTYPE);
              if (IsEmptyValue(value))
              {
                SetDataValue("CORRPROCESSSETUPKEY", NullDefault.IntDefault);
              }
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("CORRSETUPTYPE");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("CORRSETUPTYPE");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(int).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "DAYSTOSTORE":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is int)
          {
            if ((int)value != _correspondenceProcessSetupBaseData.DAYSTOSTORE)
            {
              _correspondenceProcessSetupBaseData.SetDirty("DAYSTOSTORE");
              _correspondenceProcessSetupBaseData.DAYSTOSTORE = (int)value;
              
              InternalOnPropertyChanged("DAYSTOSTORE", _correspondenceProcessSetupBaseData.DAYSTOSTORE);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("DAYSTOSTORE");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("DAYSTOSTORE");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(int).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "DESCRIPT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is string)
          {
            if ((string)value != _correspondenceProcessSetupBaseData.DESCRIPT)
            {
              _correspondenceProcessSetupBaseData.SetDirty("DESCRIPT");
              _correspondenceProcessSetupBaseData.DESCRIPT = (string)value;
              
              InternalOnPropertyChanged("DESCRIPT", _correspondenceProcessSetupBaseData.DESCRIPT);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("DESCRIPT");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("DESCRIPT");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(string).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "EMAILBOCOMPONENT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is string)
          {
            if ((string)value != _correspondenceProcessSetupBaseData.EMAILBOCOMPONENT)
            {
              _correspondenceProcessSetupBaseData.SetDirty("EMAILBOCOMPONENT");
              _correspondenceProcessSetupBaseData.EMAILBOCOMPONENT = (string)value;
              
              InternalOnPropertyChanged("EMAILBOCOMPONENT", _correspondenceProcessSetupBaseData.EMAILBOCOMPONENT);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("EMAILBOCOMPONENT");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("EMAILBOCOMPONENT");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(string).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "EMAILCOMPONENT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is string)
          {
            if ((string)value != _correspondenceProcessSetupBaseData.EMAILCOMPONENT)
            {
              _correspondenceProcessSetupBaseData.SetDirty("EMAILCOMPONENT");
              _correspondenceProcessSetupBaseData.EMAILCOMPONENT = (string)value;
              
              InternalOnPropertyChanged("EMAILCOMPONENT", _correspondenceProcessSetupBaseData.EMAILCOMPONENT);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("EMAILCOMPONENT");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("EMAILCOMPONENT");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(string).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "MODBY":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is string)
          {
            if ((string)value != _correspondenceProcessSetupBaseData.MODBY)
            {
              _correspondenceProcessSetupBaseData.SetDirty("MODBY");
              _correspondenceProcessSetupBaseData.MODBY = (string)value;
              
              InternalOnPropertyChanged("MODBY", _correspondenceProcessSetupBaseData.MODBY);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("MODBY");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("MODBY");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(string).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "MODDTTM":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is DateTime)
          {
            if ((DateTime)value != _correspondenceProcessSetupBaseData.MODDTTM)
            {
              _correspondenceProcessSetupBaseData.SetDirty("MODDTTM");
              _correspondenceProcessSetupBaseData.MODDTTM = (DateTime)value;
              
              InternalOnPropertyChanged("MODDTTM", _correspondenceProcessSetupBaseData.MODDTTM);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("MODDTTM");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("MODDTTM");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(DateTime).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "NAME":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is string)
          {
            if ((string)value != _correspondenceProcessSetupBaseData.NAME)
            {
              _correspondenceProcessSetupBaseData.SetDirty("NAME");
              IsValid = false;
              _correspondenceProcessSetupBaseData.NAME = (string)value;
              
              InternalOnPropertyChanged("NAME", _correspondenceProcessSetupBaseData.NAME);
              if (IsEmptyValue(value))
              {
                SetDataValue("CORRPROCESSSETUPKEY", NullDefault.IntDefault);
              }
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("NAME");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("NAME");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(string).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "PRINTREPORT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is int)
          {
            if ((int)value != _correspondenceProcessSetupBaseData.PRINTREPORT)
            {
              _correspondenceProcessSetupBaseData.SetDirty("PRINTREPORT");
              _correspondenceProcessSetupBaseData.PRINTREPORT = (int)value;
              
              InternalOnPropertyChanged("PRINTREPORT", _correspondenceProcessSetupBaseData.PRINTREPORT);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("PRINTREPORT");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("PRINTREPORT");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(int).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "SAVEDINFILESYSTEMFLAG":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is string)
          {
            if ((string)value != _correspondenceProcessSetupBaseData.SAVEDINFILESYSTEMFLAG)
            {
              _correspondenceProcessSetupBaseData.SetDirty("SAVEDINFILESYSTEMFLAG");
              _correspondenceProcessSetupBaseData.SAVEDINFILESYSTEMFLAG = (string)value;
              
              InternalOnPropertyChanged("SAVEDINFILESYSTEMFLAG", _correspondenceProcessSetupBaseData.SAVEDINFILESYSTEMFLAG);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("SAVEDINFILESYSTEMFLAG");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("SAVEDINFILESYSTEMFLAG");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(string).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "SCHEDULEDAFTERDAYS":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is int)
          {
            if ((int)value != _correspondenceProcessSetupBaseData.SCHEDULEDAFTERDAYS)
            {
              _correspondenceProcessSetupBaseData.SetDirty("SCHEDULEDAFTERDAYS");
              _correspondenceProcessSetupBaseData.SCHEDULEDAFTERDAYS = (int)value;
              
              InternalOnPropertyChanged("SCHEDULEDAFTERDAYS", _correspondenceProcessSetupBaseData.SCHEDULEDAFTERDAYS);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("SCHEDULEDAFTERDAYS");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("SCHEDULEDAFTERDAYS");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(int).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "SCHEDULEFLAG":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is string)
          {
            if ((string)value != _correspondenceProcessSetupBaseData.SCHEDULEFLAG)
            {
              _correspondenceProcessSetupBaseData.SetDirty("SCHEDULEFLAG");
              _correspondenceProcessSetupBaseData.SCHEDULEFLAG = (string)value;
              
              InternalOnPropertyChanged("SCHEDULEFLAG", _correspondenceProcessSetupBaseData.SCHEDULEFLAG);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("SCHEDULEFLAG");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("SCHEDULEFLAG");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(string).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "SENDAFTERDAYS":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is int)
          {
            if ((int)value != _correspondenceProcessSetupBaseData.SENDAFTERDAYS)
            {
              _correspondenceProcessSetupBaseData.SetDirty("SENDAFTERDAYS");
              _correspondenceProcessSetupBaseData.SENDAFTERDAYS = (int)value;
              
              InternalOnPropertyChanged("SENDAFTERDAYS", _correspondenceProcessSetupBaseData.SENDAFTERDAYS);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("SENDAFTERDAYS");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("SENDAFTERDAYS");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(int).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "SUBJECTREPORT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is int)
          {
            if ((int)value != _correspondenceProcessSetupBaseData.SUBJECTREPORT)
            {
              _correspondenceProcessSetupBaseData.SetDirty("SUBJECTREPORT");
              _correspondenceProcessSetupBaseData.SUBJECTREPORT = (int)value;
              
              InternalOnPropertyChanged("SUBJECTREPORT", _correspondenceProcessSetupBaseData.SUBJECTREPORT);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("SUBJECTREPORT");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("SUBJECTREPORT");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(int).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "USECONTACTPREFERENCE":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is string)
          {
            if ((string)value != _correspondenceProcessSetupBaseData.USECONTACTPREFERENCE)
            {
              _correspondenceProcessSetupBaseData.SetDirty("USECONTACTPREFERENCE");
              _correspondenceProcessSetupBaseData.USECONTACTPREFERENCE = (string)value;
              
              InternalOnPropertyChanged("USECONTACTPREFERENCE", _correspondenceProcessSetupBaseData.USECONTACTPREFERENCE);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("USECONTACTPREFERENCE");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("USECONTACTPREFERENCE");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(string).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        case "VIEWREPORT":
        {
          if (CanAutoLoad(name))
            LoadByKey();
          if (value is int)
          {
            if ((int)value != _correspondenceProcessSetupBaseData.VIEWREPORT)
            {
              _correspondenceProcessSetupBaseData.SetDirty("VIEWREPORT");
              _correspondenceProcessSetupBaseData.VIEWREPORT = (int)value;
              
              InternalOnPropertyChanged("VIEWREPORT", _correspondenceProcessSetupBaseData.VIEWREPORT);
            }
            if (IsEmptyValue(value))
              _correspondenceProcessSetupBaseData.SetNull("VIEWREPORT");
            else
              _correspondenceProcessSetupBaseData.SetNotNull("VIEWREPORT");
          }
          else
          {
            result = new Result (28011, ResultSeverity.Error,
              LoadLocalString("Component_ErrorInvalidValue",new String [] {name, typeof(int).ToString(), Convert.ToString(value)}));
          }
          break;
        }
        default:
          result = base.SetDataValue (name, value);
          break;
      }
      return result;
    }
    public override void SetDefaultValues()
    {
      _correspondenceProcessSetupBaseData.ADDBY = NullDefault.StringDefault;
      _correspondenceProcessSetupBaseData.ADDDTTM = NullDefault.DateTimeDefault;
      _correspondenceProcessSetupBaseData.ATTACHMENTCATALOG = NullDefault.IntDefault;
      _correspondenceProcessSetupBaseData.ATTACHMENTREPORT = NullDefault.IntDefault;
      _correspondenceProcessSetupBaseData.BODYREPORT = NullDefault.IntDefault;
      _correspondenceProcessSetupBaseData.CONTENTASATTACHMENT = "N";
      _correspondenceProcessSetupBaseData.CORRDELIVERY = NullDefault.IntDefault;
      _correspondenceProcessSetupBaseData.CORRFILEPATH = NullDefault.StringDefault;
      _correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY = NullDefault.IntDefault;
      _correspondenceProcessSetupBaseData.CORRSETUPTYPE = NullDefault.IntDefault;
      _correspondenceProcessSetupBaseData.DAYSTOSTORE = NullDefault.IntDefault;
      _correspondenceProcessSetupBaseData.DESCRIPT = NullDefault.StringDefault;
      _correspondenceProcessSetupBaseData.EMAILBOCOMPONENT = NullDefault.StringDefault;
      _correspondenceProcessSetupBaseData.EMAILCOMPONENT = NullDefault.StringDefault;
      _correspondenceProcessSetupBaseData.MODBY = NullDefault.StringDefault;
      _correspondenceProcessSetupBaseData.MODDTTM = NullDefault.DateTimeDefault;
      _correspondenceProcessSetupBaseData.NAME = NullDefault.StringDefault;
      _correspondenceProcessSetupBaseData.PRINTREPORT = NullDefault.IntDefault;
      _correspondenceProcessSetupBaseData.SAVEDINFILESYSTEMFLAG = NullDefault.StringDefault;
      _correspondenceProcessSetupBaseData.SCHEDULEDAFTERDAYS = NullDefault.IntDefault;
      _correspondenceProcessSetupBaseData.SCHEDULEFLAG = NullDefault.StringDefault;
      _correspondenceProcessSetupBaseData.SENDAFTERDAYS = NullDefault.IntDefault;
      _correspondenceProcessSetupBaseData.SUBJECTREPORT = NullDefault.IntDefault;
      _correspondenceProcessSetupBaseData.USECONTACTPREFERENCE = "N";
      _correspondenceProcessSetupBaseData.VIEWREPORT = NullDefault.IntDefault;

      base.SetDefaultValues();
    }

    [System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
    public class CorrespondenceProcessSetupBaseData : ComponentData<CorrespondenceProcessSetupBase.CorrespondenceProcessSetupBaseData>
    {
      public CorrespondenceProcessSetupBaseData() : base(25)
      {
      }
      #region Public Properties
      public string ADDBY;
      public DateTime ADDDTTM;
      public int ATTACHMENTCATALOG;
      public int ATTACHMENTREPORT;
      public int BODYREPORT;
      public string CONTENTASATTACHMENT;
      public int CORRDELIVERY;
      public string CORRFILEPATH;
      public int CORRPROCESSSETUPKEY;
      public int CORRSETUPTYPE;
      public int DAYSTOSTORE;
      public string DESCRIPT;
      public string EMAILBOCOMPONENT;
      public string EMAILCOMPONENT;
      public string MODBY;
      public DateTime MODDTTM;
      public string NAME;
      public int PRINTREPORT;
      public string SAVEDINFILESYSTEMFLAG;
      public int SCHEDULEDAFTERDAYS;
      public string SCHEDULEFLAG;
      public int SENDAFTERDAYS;
      public int SUBJECTREPORT;
      public string USECONTACTPREFERENCE;
      public int VIEWREPORT;
      #endregion
      public override int GetColumnIndex (string name)
      {
        int retValue = -1;
        switch(name.ToUpper())
        {
          case "ADDBY":
          {
            retValue = 0;
            break;
          }
          case "ADDDTTM":
          {
            retValue = 1;
            break;
          }
          case "ATTACHMENTCATALOG":
          {
            retValue = 2;
            break;
          }
          case "ATTACHMENTREPORT":
          {
            retValue = 3;
            break;
          }
          case "BODYREPORT":
          {
            retValue = 4;
            break;
          }
          case "CONTENTASATTACHMENT":
          {
            retValue = 5;
            break;
          }
          case "CORRDELIVERY":
          {
            retValue = 6;
            break;
          }
          case "CORRFILEPATH":
          {
            retValue = 7;
            break;
          }
          case "CORRPROCESSSETUPKEY":
          {
            retValue = 8;
            break;
          }
          case "CORRSETUPTYPE":
          {
            retValue = 9;
            break;
          }
          case "DAYSTOSTORE":
          {
            retValue = 10;
            break;
          }
          case "DESCRIPT":
          {
            retValue = 11;
            break;
          }
          case "EMAILBOCOMPONENT":
          {
            retValue = 12;
            break;
          }
          case "EMAILCOMPONENT":
          {
            retValue = 13;
            break;
          }
          case "MODBY":
          {
            retValue = 14;
            break;
          }
          case "MODDTTM":
          {
            retValue = 15;
            break;
          }
          case "NAME":
          {
            retValue = 16;
            break;
          }
          case "PRINTREPORT":
          {
            retValue = 17;
            break;
          }
          case "SAVEDINFILESYSTEMFLAG":
          {
            retValue = 18;
            break;
          }
          case "SCHEDULEDAFTERDAYS":
          {
            retValue = 19;
            break;
          }
          case "SCHEDULEFLAG":
          {
            retValue = 20;
            break;
          }
          case "SENDAFTERDAYS":
          {
            retValue = 21;
            break;
          }
          case "SUBJECTREPORT":
          {
            retValue = 22;
            break;
          }
          case "USECONTACTPREFERENCE":
          {
            retValue = 23;
            break;
          }
          case "VIEWREPORT":
          {
            retValue = 24;
            break;
          }
        }
       return retValue;
      }
      protected override void Copy(CorrespondenceProcessSetupBase.CorrespondenceProcessSetupBaseData from, CorrespondenceProcessSetupBase.CorrespondenceProcessSetupBaseData to)
      {
        to.ADDBY = from.ADDBY;
        to.ADDDTTM = from.ADDDTTM;
        to.ATTACHMENTCATALOG = from.ATTACHMENTCATALOG;
        to.ATTACHMENTREPORT = from.ATTACHMENTREPORT;
        to.BODYREPORT = from.BODYREPORT;
        to.CONTENTASATTACHMENT = from.CONTENTASATTACHMENT;
        to.CORRDELIVERY = from.CORRDELIVERY;
        to.CORRFILEPATH = from.CORRFILEPATH;
        to.CORRPROCESSSETUPKEY = from.CORRPROCESSSETUPKEY;
        to.CORRSETUPTYPE = from.CORRSETUPTYPE;
        to.DAYSTOSTORE = from.DAYSTOSTORE;
        to.DESCRIPT = from.DESCRIPT;
        to.EMAILBOCOMPONENT = from.EMAILBOCOMPONENT;
        to.EMAILCOMPONENT = from.EMAILCOMPONENT;
        to.MODBY = from.MODBY;
        to.MODDTTM = from.MODDTTM;
        to.NAME = from.NAME;
        to.PRINTREPORT = from.PRINTREPORT;
        to.SAVEDINFILESYSTEMFLAG = from.SAVEDINFILESYSTEMFLAG;
        to.SCHEDULEDAFTERDAYS = from.SCHEDULEDAFTERDAYS;
        to.SCHEDULEFLAG = from.SCHEDULEFLAG;
        to.SENDAFTERDAYS = from.SENDAFTERDAYS;
        to.SUBJECTREPORT = from.SUBJECTREPORT;
        to.USECONTACTPREFERENCE = from.USECONTACTPREFERENCE;
        to.VIEWREPORT = from.VIEWREPORT;
      }
    }
  }
  #endregion Base Class
}
