namespace Welririx.Core.Correspondence
{  
  //The rest of this file represents the implementation for the generated portion of the class 
  //and takes the upkeep of the database columns away from the developer
  //BASE FILE FOR CLASS: CorrespondenceImage


using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.CodeDom.Compiler;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;


[GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
public abstract class CorrespondenceImageBase : Component, ICorrespondenceImageBase
{
////////////////////////////////////////////
#region Construction

  protected static SchemaTable m_SchemaTable = null;
  private static object m_SchemaTableSync = new object();
  private CorrespondenceImageBaseData _correspondenceImageBaseData = new CorrespondenceImageBaseData();

  public CorrespondenceImageBase()
  {
    this.m_sTableName = "CORRIMAGE";
    
    /*create an instance of a DBRef and initialize it to nulls*/
    this.KeyColumns.Add(new DBRef(this.m_sTableName, "CORRIMAGEKEY"));
    
    /*create an instance of a DBParentLinkage and initialize it to nulls and 0*/
    this.ParentLinkages.Add(new DBParentLinkage("CORRDETAIL", "CORRDETAILKEY", "CORRDETAIL"));
    
    SetDefaultValues();
  }


  public CorrespondenceImageBase(System.Runtime.Serialization.SerializationInfo info, StreamingContext context) : base(info, context)
  {
    this.m_sTableName = "CORRIMAGE";
    
    /*create an instance of a DBRef and initialize it to nulls*/
    this.KeyColumns.Add(new DBRef(this.m_sTableName, "CORRIMAGEKEY"));
    
    /*create an instance of a DBParentLinkage and initialize it to nulls and 0*/
    this.ParentLinkages.Add(new DBParentLinkage("CORRDETAIL", "CORRDETAILKEY", "CORRDETAIL"));
    
    SetDefaultValues();
  }

#endregion
////////////////////////////////////////////
#region Publicly Holding Items

/////////////////////////////
#region Get Functions - return parent components, valuePools, etc.

  /// <summary>
  /// CorrespondenceDetail is the parent of CorrespondenceImage
  /// As the data is read in, or new data saved, this will auto-set itself.
  /// </summary>
  public virtual ICorrespondenceDetail CorrespondenceDetail
  {
    get 
    { 
      if(this.CanAutoLoad("CORRDETAIL"))
      {
        this.LoadByKey();
      }

      Result result = null;
      IComponent comp = null;

      if(this._correspondenceImageBaseData.CORRDETAIL == NullDefault.IntDefault)
      {
        this._correspondenceImageBaseData.CORRDETAIL = 1;
        this._correspondenceImageBaseData.SetNotNull("CORRDETAIL");
      }
      result = this.GetChild("Welririx.Core.Correspondence.CorrespondenceDetail", "CorrespondenceDetail", ref comp, true);
      if (result[0].Code == NOTREGISTEREDINMETASTORE)
      {
        ((ICorrespondenceDetailBase)comp).CorrespondenceDetailKey = this._correspondenceImageBaseData.CORRDETAIL;
      }
      else if (comp != null)
        {
          this._correspondenceImageBaseData.CORRDETAIL = ((ICorrespondenceDetailBase)comp).CorrespondenceDetailKey;
          InternalOnPropertyChanged("CORRDETAIL", this._correspondenceImageBaseData.CORRDETAIL);
        }
      
      return (ICorrespondenceDetail)comp; 
    }

    set
    {
      if(this.CanAutoLoad("CORRDETAIL"))
      {
        this.LoadByKey();
      }

      bool bSendValueChanged = false;
      
      /* mark dirty only when different */
      if (((value == null) && (this._correspondenceImageBaseData.CORRDETAIL != NullDefault.IntDefault)
        ||  ((value != null) && (this._correspondenceImageBaseData.CORRDETAIL != value.CorrespondenceDetailKey))
        ))
      {
        
        this._correspondenceImageBaseData.SetDirty("CORRDETAIL");
        bSendValueChanged = true;
      }
        
      if ((value == null) || (value.CorrespondenceDetailKey == 0))
      {        
        RemoveChild("Welririx.Core.Correspondence.CorrespondenceDetail", "CorrespondenceDetail");
        this._correspondenceImageBaseData.CORRDETAIL = 1;
      }
      else
      {
        SetChild("Welririx.Core.Correspondence.CorrespondenceDetail", "CorrespondenceDetail", value);
        this._correspondenceImageBaseData.CORRDETAIL = value.CorrespondenceDetailKey;
      }
      /* do not want "undefined" to be seen as NULL */
      this._correspondenceImageBaseData.SetNotNull("CORRDETAIL");
        
      if (bSendValueChanged)
      {
        InternalOnPropertyChanged("CORRDETAIL", this._correspondenceImageBaseData.CORRDETAIL);
      }
    }    
  }
#endregion

/////////////////////////////
#region Public Properties

  public virtual CorrespondenceImageCategory CorrespondenceImageCategory
  {
    get
    { 
      if(this.CanAutoLoad("CORRIMAGECATEGORY"))
      {
        this.LoadByKey();
      }
            
      return (CorrespondenceImageCategory)this._correspondenceImageBaseData.CORRIMAGECATEGORY; 
    }
    set
    { 
      bool bSendValueChanged = false;
      
      if(this.CanAutoLoad("CORRIMAGECATEGORY"))
      {
        this.LoadByKey();
      }

      if(this._correspondenceImageBaseData.CORRIMAGECATEGORY != (int)value)
      {
        this._correspondenceImageBaseData.SetDirty("CORRIMAGECATEGORY");
        bSendValueChanged = true;
      }
            
      if (value == CorrespondenceImageCategory.Undefined)
      {
        this._correspondenceImageBaseData.SetNull("CORRIMAGECATEGORY");
        this._correspondenceImageBaseData.CORRIMAGECATEGORY = NullDefault.IntDefault;
      }
      else
      {
        this._correspondenceImageBaseData.SetNotNull("CORRIMAGECATEGORY");
        this._correspondenceImageBaseData.CORRIMAGECATEGORY = (int)value;
      }
            
      if (bSendValueChanged)
      {
        InternalOnPropertyChanged("CORRIMAGECATEGORY", this._correspondenceImageBaseData.CORRIMAGECATEGORY);
      }
    }
  }

  public virtual System.Int32 CorrespondenceImageKey
  {
    get
    { 
      return this._correspondenceImageBaseData.CORRIMAGEKEY; 
    }
    set
    { 
      bool bNotifyParent = false, bSendValueChanged = false;
      
      if(this._correspondenceImageBaseData.CORRIMAGEKEY != value)
      {
        this._correspondenceImageBaseData.SetDirty("CORRIMAGEKEY");
        bSendValueChanged = true;
        this.IsValid = false;
        this.IsLoaded = false;
        bNotifyParent = true;
      }
            
      if (IsEmptyValue(value))
      {
        this._correspondenceImageBaseData.SetNull("CORRIMAGEKEY");
        this._correspondenceImageBaseData.CORRIMAGEKEY = NullDefault.IntDefault;
      }
      else
      {
        this._correspondenceImageBaseData.SetNotNull("CORRIMAGEKEY");
        this._correspondenceImageBaseData.CORRIMAGEKEY = value;
      }
            
      if(bNotifyParent)
      {
        NotifyParent();
      }
            
      if (bSendValueChanged)
      {
        InternalOnPropertyChanged("CORRIMAGEKEY", this._correspondenceImageBaseData.CORRIMAGEKEY);
      }
    }
  }

  public virtual System.String CorrespondenceImagePath
  {
    get
    { 
      if(this.CanAutoLoad("CORRIMAGEPATH"))
      {
        this.LoadByKey();
      }

      return this._correspondenceImageBaseData.CORRIMAGEPATH; 
    }
    set
    { 
      if(this.CanAutoLoad("CORRIMAGEPATH"))
      {
        this.LoadByKey();
      }

      bool bSendValueChanged = false;
      
      if(this._correspondenceImageBaseData.CORRIMAGEPATH != value)
      {
        this._correspondenceImageBaseData.SetDirty("CORRIMAGEPATH");
        bSendValueChanged = true;
      }
            
      if (IsEmptyValue(value))
      {
        this._correspondenceImageBaseData.SetNull("CORRIMAGEPATH");
        this._correspondenceImageBaseData.CORRIMAGEPATH = NullDefault.StringDefault;
      }
      else
      {
        this._correspondenceImageBaseData.SetNotNull("CORRIMAGEPATH");
        this._correspondenceImageBaseData.CORRIMAGEPATH = value;
      }
            
      if (bSendValueChanged)
      {
        InternalOnPropertyChanged("CORRIMAGEPATH", this._correspondenceImageBaseData.CORRIMAGEPATH);
      }
    }
  }


#endregion //Public Properties
/////////////////////////////
#region Public Methods

  public override string SystemLicense
  {
    get
    {
      return "";
    }
  }

#endregion //Public Methods

#region UnderlyingDataStore

//make sure the consumer code can not take advantage of reflection
  [Welririx.Core.Attributes.ClientVisibility(Welririx.Core.Attributes.ClientVisibility.VisibilityLevel.Hide)]
  public override IComponentData UnderlyingDataStore
  {
    get
    { 
      return this._correspondenceImageBaseData; 
    }
  }
#endregion // UnderlyingDataStore 
/////////////////////////////
#endregion //Publicly Holding Items
////////////////////////////////////////////
#region Private Classes

#region Underlying Data Store

  [GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
  public class CorrespondenceImageBaseData : ComponentData<CorrespondenceImageBaseData>
  {  
    public int CORRIMAGEKEY;
    public int CORRIMAGECATEGORY;
    public int CORRDETAIL;
    public string CORRIMAGEPATH;
    public string ADDBY;
    public System.DateTime ADDDTTM;
    public string MODBY;
    public System.DateTime MODDTTM;
    public CorrespondenceImageBaseData() : base(8)
    {
      
    }
    
    public override int GetColumnIndex(string name)
    {
      int iReturn = -1;
      
      switch(name.ToUpper())
      {
        case BaseColumnNames.ADDBY:
          iReturn = 0;
          break;
            
        case BaseColumnNames.ADDDTTM:
          iReturn = 1;
          break;
            
        case "CORRDETAIL":
          iReturn = 2;
          break;
            
        case "CORRIMAGECATEGORY":
          iReturn = 3;
          break;
            
        case "CORRIMAGEKEY":
          iReturn = 4;
          break;
            
        case "CORRIMAGEPATH":
          iReturn = 5;
          break;
            
        case BaseColumnNames.MODBY:
          iReturn = 6;
          break;
            
        case BaseColumnNames.MODDTTM:
          iReturn = 7;
          break;
            
      }
      return iReturn;
    }
    protected override void Copy(CorrespondenceImageBaseData from, CorrespondenceImageBaseData to)
    {
      to.ADDBY = from.ADDBY;
      to.ADDDTTM = from.ADDDTTM;
      to.CORRDETAIL = from.CORRDETAIL;
      to.CORRIMAGECATEGORY = from.CORRIMAGECATEGORY;
      to.CORRIMAGEKEY = from.CORRIMAGEKEY;
      to.CORRIMAGEPATH = from.CORRIMAGEPATH;
      to.MODBY = from.MODBY;
      to.MODDTTM = from.MODDTTM;
    }
  }
#endregion //Underlying Data Store

#endregion //Private Classes
////////////////////////////////////////////
#region Generated Methods


#region Schema


 /// <summary>
 /// Gets the table defintion from the SchemaDictionary.
 /// </summary>
 /// <param name="oTable">Retuns the CorrespondenceImage SchemaTable.</param>
 /// <returns>A Result object indicating success or failure and information about the error, if applicable.</returns>
 /// <remarks>This function only works for those tables that exist in the SchemaDictionary.</remarks>
 public static Result GetSchemaTable(out SchemaTable oTable)
 {
   Result result = Result.Success;

   if (CorrespondenceImageBase.m_SchemaTable == null)
   {
     lock(m_SchemaTableSync)
     {
       if (CorrespondenceImageBase.m_SchemaTable == null)
       {
         oTable = new SchemaTable();
         oTable.Name = "CORRIMAGE";
         oTable.Owner = @"Core_Correspondence";
       oTable.CommonID = "CorrespondenceImage";
       oTable.ProductFamily = "Core.Correspondence";
       oTable.HasNullRec = true;
       oTable.Moniker = "Welririx.Core.Correspondence.CorrespondenceImage";
       oTable.TableType = TableType.Table;


         //Column
           SchemaColumn scADDBY = new SchemaColumn();		  
           scADDBY.Name = BaseColumnNames.ADDBY;
           scADDBY.CommonID = @"AddedBy";
           scADDBY.DataType = @"V";
           scADDBY.ParentObject = oTable;
           scADDBY.Length = (short)30;
           scADDBY.UseSearchOrder = (short)0;
           scADDBY.ShowSearchOrder = (short)0;
           scADDBY.DefaultValue = "";
           scADDBY.HasCheckConstraint = false;
            oTable.Columns.Add(BaseColumnNames.ADDBY, scADDBY);

          //Column
           SchemaColumn scADDDTTM = new SchemaColumn();		  
           scADDDTTM.Name = BaseColumnNames.ADDDTTM;
           scADDDTTM.CommonID = @"AddedDateTime";
           scADDDTTM.DataType = @"T";
           scADDDTTM.ParentObject = oTable;
           scADDDTTM.Length = (short)0;
           scADDDTTM.UseSearchOrder = (short)0;
           scADDDTTM.ShowSearchOrder = (short)0;
           scADDDTTM.DefaultValue = "GETDATE()";
           scADDDTTM.HasCheckConstraint = false;
            oTable.Columns.Add(BaseColumnNames.ADDDTTM, scADDDTTM);

          //Column
           SchemaColumn scCORRDETAIL = new SchemaColumn();		  
           scCORRDETAIL.Name = "CORRDETAIL";
           scCORRDETAIL.CommonID = @"CorrespondenceDetail";
           scCORRDETAIL.DataType = @"I";
           scCORRDETAIL.ParentObject = oTable;
           scCORRDETAIL.Length = (short)0;
           scCORRDETAIL.UseSearchOrder = (short)0;
           scCORRDETAIL.ShowSearchOrder = (short)0;
           scCORRDETAIL.DefaultValue = "1";
           scCORRDETAIL.HasCheckConstraint = false;

           /*Foreign key defined for this column.*/
           scCORRDETAIL.FKey = "Core.Correspondence.CORRDETAIL";
           scCORRDETAIL.FKeyAsCommonID = "Core.Correspondence.CorrespondenceDetail";
           scCORRDETAIL.FKeyColName = "CORRDETAILKEY";
            oTable.Columns.Add("CORRDETAIL", scCORRDETAIL);

          //Column
           SchemaColumn scCORRIMAGECATEGORY = new SchemaColumn();		  
           scCORRIMAGECATEGORY.Name = "CORRIMAGECATEGORY";
           scCORRIMAGECATEGORY.CommonID = @"CorrespondenceImageCategory";
           scCORRIMAGECATEGORY.DataType = @"I";
           scCORRIMAGECATEGORY.ParentObject = oTable;
           scCORRIMAGECATEGORY.Length = (short)0;
           scCORRIMAGECATEGORY.UseSearchOrder = (short)0;
           scCORRIMAGECATEGORY.ShowSearchOrder = (short)0;
           scCORRIMAGECATEGORY.DefaultValue = "";
           scCORRIMAGECATEGORY.HasCheckConstraint = true;
            oTable.Columns.Add("CORRIMAGECATEGORY", scCORRIMAGECATEGORY);

          //Column
           SchemaColumn scCORRIMAGEKEY = new SchemaColumn();		  
           scCORRIMAGEKEY.Name = "CORRIMAGEKEY";
           scCORRIMAGEKEY.CommonID = @"CorrespondenceImageKey";
           scCORRIMAGEKEY.DataType = @"I";
           scCORRIMAGEKEY.ParentObject = oTable;
           scCORRIMAGEKEY.Length = (short)0;
           scCORRIMAGEKEY.UseSearchOrder = (short)0;
           scCORRIMAGEKEY.ShowSearchOrder = (short)0;
           scCORRIMAGEKEY.DefaultValue = "";
           scCORRIMAGEKEY.HasCheckConstraint = false;
           scCORRIMAGEKEY.Key = "PRIMARY";
           scCORRIMAGEKEY.RefTable = "ZEQ_CORRIMAGE";
            oTable.PrimaryKeyColl.Add("CORRIMAGEKEY");
            oTable.Columns.Add("CORRIMAGEKEY", scCORRIMAGEKEY);

          //Column
           SchemaColumn scCORRIMAGEPATH = new SchemaColumn();		  
           scCORRIMAGEPATH.Name = "CORRIMAGEPATH";
           scCORRIMAGEPATH.CommonID = @"CorrespondenceImagePath";
           scCORRIMAGEPATH.DataType = @"V";
           scCORRIMAGEPATH.ParentObject = oTable;
           scCORRIMAGEPATH.Length = (short)300;
           scCORRIMAGEPATH.UseSearchOrder = (short)0;
           scCORRIMAGEPATH.ShowSearchOrder = (short)0;
           scCORRIMAGEPATH.DefaultValue = "";
           scCORRIMAGEPATH.HasCheckConstraint = false;
            oTable.Columns.Add("CORRIMAGEPATH", scCORRIMAGEPATH);

          //Column
           SchemaColumn scMODBY = new SchemaColumn();		  
           scMODBY.Name = BaseColumnNames.MODBY;
           scMODBY.CommonID = @"LastModifiedBy";
           scMODBY.DataType = @"V";
           scMODBY.ParentObject = oTable;
           scMODBY.Length = (short)30;
           scMODBY.UseSearchOrder = (short)0;
           scMODBY.ShowSearchOrder = (short)0;
           scMODBY.DefaultValue = "";
           scMODBY.HasCheckConstraint = false;
            oTable.Columns.Add(BaseColumnNames.MODBY, scMODBY);

          //Column
           SchemaColumn scMODDTTM = new SchemaColumn();		  
           scMODDTTM.Name = BaseColumnNames.MODDTTM;
           scMODDTTM.CommonID = @"LastModifiedDateTime";
           scMODDTTM.DataType = @"T";
           scMODDTTM.ParentObject = oTable;
           scMODDTTM.Length = (short)0;
           scMODDTTM.UseSearchOrder = (short)0;
           scMODDTTM.ShowSearchOrder = (short)0;
           scMODDTTM.DefaultValue = "";
           scMODDTTM.HasCheckConstraint = false;
            oTable.Columns.Add(BaseColumnNames.MODDTTM, scMODDTTM);
         
         //this is done so that there is only one instance of the schema table, since this table never changes.
         CorrespondenceImageBase.m_SchemaTable = oTable;
       }
      }
    }
    oTable = CorrespondenceImageBase.m_SchemaTable;
    return result;
  }



 protected override Result GetTheSchemaTable(out SchemaTable oTable)
 {
   Result result = Result.Success;
   
   oTable = null;
   result = GetSchemaTable(out oTable);
   if( result.IsSuccess)
   {
     result = AppendParentClassColumnsToSchema(ref oTable);
   }
   
   return result;
 }


#endregion



#region FK Relationships


  /// <summary>
  /// Gets the RelationPool for this component.
  /// </summary>

  /// <param name="oFKRelationships">The RelationPool object associated with this component.</param>
  /// <returns>A Result object indicating success or failure and information about the error, if applicable.</returns>
  public static Result GetFKRelationships(ref RelationPool oFKRelationships)
  {
    Result result = Result.Success;
	
    if(!oFKRelationships.ContainsKey("FK_CORRIMAGES_CORRDETAIL1"))
    {
	    CRelation oRelation = new CRelation();
		  oRelation.Name = @"FK_CORRIMAGES_CORRDETAIL";
		  oRelation.FromProdFamAndTable = @"Core.Correspondence.CORRIMAGE";
		  oRelation.FromKey = @"CORRDETAIL";
		  oRelation.ToProdFamAndTable = @"Core.Correspondence.CORRDETAIL";
		  oRelation.ToKey = @"CORRDETAILKEY";
		  oRelation.CommonID = @"CorrespondenceImages";

	    oFKRelationships.Add("FK_CORRIMAGES_CORRDETAIL1", oRelation);
    }


    return result;
  }


#endregion


#region Overrides

/// <summary>
/// AutoSet the defaults for properties.
/// </summary>
 public override void SetDefaultValues()
 {
    this._correspondenceImageBaseData.ADDBY = NullDefault.StringDefault;
    this._correspondenceImageBaseData.ADDDTTM = NullDefault.DateTimeDefault;
    this._correspondenceImageBaseData.CORRDETAIL = NullDefault.IntDefault;
    this._correspondenceImageBaseData.CORRIMAGECATEGORY = NullDefault.IntDefault;
    this._correspondenceImageBaseData.CORRIMAGEKEY = NullDefault.IntDefault;
    this._correspondenceImageBaseData.CORRIMAGEPATH = NullDefault.StringDefault;
    this._correspondenceImageBaseData.MODBY = NullDefault.StringDefault;
    this._correspondenceImageBaseData.MODDTTM = NullDefault.DateTimeDefault;

    base.SetDefaultValues();
 }

///
/// <param name="name"></param>
/// <param name="value"></param>
/// <returns></returns>
  public override Result SetDataValue(string name, object value)
  {
    Result result = Result.Success;
    switch(name.ToUpper())
    {        
      case BaseColumnNames.ADDBY:
        if(this.CanAutoLoad(name))
        {
          this.LoadByKey();
        }
        if(value is System.String)
        {
          if((System.String)value != this._correspondenceImageBaseData.ADDBY)
          {
            this._correspondenceImageBaseData.SetDirty(BaseColumnNames.ADDBY);
            this._correspondenceImageBaseData.ADDBY = (System.String)value;
            this.InternalOnPropertyChanged(BaseColumnNames.ADDBY, this._correspondenceImageBaseData.ADDBY);
          }
          
          if (IsEmptyValue(value))
          {
            this._correspondenceImageBaseData.SetNull(BaseColumnNames.ADDBY);
          }
          else
          {
            this._correspondenceImageBaseData.SetNotNull(BaseColumnNames.ADDBY);
          }
        }
        else
        {
          result = new Result(28011, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
        }
        break;

      case BaseColumnNames.ADDDTTM:
        if(this.CanAutoLoad(name))
        {
          this.LoadByKey();
        }
        if(value is System.DateTime)
        {
          if((System.DateTime)value != this._correspondenceImageBaseData.ADDDTTM)
          {
            this._correspondenceImageBaseData.SetDirty(BaseColumnNames.ADDDTTM);
            this._correspondenceImageBaseData.ADDDTTM = (System.DateTime)value;
            this.InternalOnPropertyChanged(BaseColumnNames.ADDDTTM, this._correspondenceImageBaseData.ADDDTTM);
          }
          
          if (IsEmptyValue(value))
          {
            this._correspondenceImageBaseData.SetNull(BaseColumnNames.ADDDTTM);
          }
          else
          {
            this._correspondenceImageBaseData.SetNotNull(BaseColumnNames.ADDDTTM);
          }
        }
        else
        {
          result = new Result(28011, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
        }
        break;

      case "CORRDETAIL":
        if(this.CanAutoLoad(name))
        {
          this.LoadByKey();
        }
        if(value is System.Int32)
        {
          if((System.Int32)value != this._correspondenceImageBaseData.CORRDETAIL)
          {
            this._correspondenceImageBaseData.SetDirty("CORRDETAIL");
            this._correspondenceImageBaseData.CORRDETAIL = (System.Int32)value;
            this.InternalOnPropertyChanged("CORRDETAIL", this._correspondenceImageBaseData.CORRDETAIL);
          }
          
          if (IsEmptyValue(value))
          {
            this._correspondenceImageBaseData.SetNull("CORRDETAIL");
          }
          else
          {
            this._correspondenceImageBaseData.SetNotNull("CORRDETAIL");
          }
        }
        else
        {
          result = new Result(28011, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
        }
        break;

      case "CORRIMAGECATEGORY":
        if(this.CanAutoLoad(name))
        {
          this.LoadByKey();
        }
        if(value is CorrespondenceImageCategory)
        {
          SetProperty("CorrespondenceImageCategory", value);
        }
        else if(value is System.Int32)
        {
          if((System.Int32)value != this._correspondenceImageBaseData.CORRIMAGECATEGORY)
          {
            this._correspondenceImageBaseData.SetDirty("CORRIMAGECATEGORY");
            this._correspondenceImageBaseData.CORRIMAGECATEGORY = (System.Int32)value;
            this.InternalOnPropertyChanged("CORRIMAGECATEGORY", this._correspondenceImageBaseData.CORRIMAGECATEGORY);
          }
          
          if (IsEmptyValue(value))
          {
            this._correspondenceImageBaseData.SetNull("CORRIMAGECATEGORY");
          }
          else
          {
            this._correspondenceImageBaseData.SetNotNull("CORRIMAGECATEGORY");
          }
        }
        else
        {
          result = new Result(28011, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
        }
        break;

      case "CORRIMAGEKEY":
        if(value is System.Int32)
        {
          if((System.Int32)value != this._correspondenceImageBaseData.CORRIMAGEKEY)
          {
            this._correspondenceImageBaseData.SetDirty("CORRIMAGEKEY");
            this.IsValid = false;
            this.IsLoaded = false;
            this._correspondenceImageBaseData.CORRIMAGEKEY = (System.Int32)value;
            this.NotifyParent();
            this.InternalOnPropertyChanged("CORRIMAGEKEY", this._correspondenceImageBaseData.CORRIMAGEKEY);
          }
          
          if (IsEmptyValue(value))
          {
            this._correspondenceImageBaseData.SetNull("CORRIMAGEKEY");
          }
          else
          {
            this._correspondenceImageBaseData.SetNotNull("CORRIMAGEKEY");
          }
        }
        else
        {
          result = new Result(28011, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
        }
        break;

      case "CORRIMAGEPATH":
        if(this.CanAutoLoad(name))
        {
          this.LoadByKey();
        }
        if(value is System.String)
        {
          if((System.String)value != this._correspondenceImageBaseData.CORRIMAGEPATH)
          {
            this._correspondenceImageBaseData.SetDirty("CORRIMAGEPATH");
            this._correspondenceImageBaseData.CORRIMAGEPATH = (System.String)value;
            this.InternalOnPropertyChanged("CORRIMAGEPATH", this._correspondenceImageBaseData.CORRIMAGEPATH);
          }
          
          if (IsEmptyValue(value))
          {
            this._correspondenceImageBaseData.SetNull("CORRIMAGEPATH");
          }
          else
          {
            this._correspondenceImageBaseData.SetNotNull("CORRIMAGEPATH");
          }
        }
        else
        {
          result = new Result(28011, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
        }
        break;

      case BaseColumnNames.MODBY:
        if(this.CanAutoLoad(name))
        {
          this.LoadByKey();
        }
        if(value is System.String)
        {
          if((System.String)value != this._correspondenceImageBaseData.MODBY)
          {
            this._correspondenceImageBaseData.SetDirty(BaseColumnNames.MODBY);
            this._correspondenceImageBaseData.MODBY = (System.String)value;
            this.InternalOnPropertyChanged(BaseColumnNames.MODBY, this._correspondenceImageBaseData.MODBY);
          }
          
          if (IsEmptyValue(value))
          {
            this._correspondenceImageBaseData.SetNull(BaseColumnNames.MODBY);
          }
          else
          {
            this._correspondenceImageBaseData.SetNotNull(BaseColumnNames.MODBY);
          }
        }
        else
        {
          result = new Result(28011, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
        }
        break;

      case BaseColumnNames.MODDTTM:
        if(this.CanAutoLoad(name))
        {
          this.LoadByKey();
        }
        if(value is System.DateTime)
        {
          if((System.DateTime)value != this._correspondenceImageBaseData.MODDTTM)
          {
            this._correspondenceImageBaseData.SetDirty(BaseColumnNames.MODDTTM);
            this._correspondenceImageBaseData.MODDTTM = (System.DateTime)value;
            this.InternalOnPropertyChanged(BaseColumnNames.MODDTTM, this._correspondenceImageBaseData.MODDTTM);
          }
          
          if (IsEmptyValue(value))
          {
            this._correspondenceImageBaseData.SetNull(BaseColumnNames.MODDTTM);
          }
          else
          {
            this._correspondenceImageBaseData.SetNotNull(BaseColumnNames.MODDTTM);
          }
        }
        else
        {
          result = new Result(28011, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
        }
        break;

      default:
        result = base.SetDataValue( name, value);
        break;
    }
    return result;
  }


///
/// <param name="name"></param>
/// <returns></returns>
  public override object GetDataValue(string name)
  {
    object oReturn = null;
    switch(name.ToUpper())
    {        
      case BaseColumnNames.ADDBY:
        if(this.CanAutoLoad(name))
        {
          this.LoadByKey();
        }
        oReturn = this._correspondenceImageBaseData.ADDBY;
        break;
          
      case BaseColumnNames.ADDDTTM:
        if(this.CanAutoLoad(name))
        {
          this.LoadByKey();
        }
        oReturn = this._correspondenceImageBaseData.ADDDTTM;
        break;
          
      case "CORRDETAIL":
        if(this.CanAutoLoad(name))
        {
          this.LoadByKey();
        }
        oReturn = this._correspondenceImageBaseData.CORRDETAIL;
        break;
          
      case "CORRIMAGECATEGORY":
        if(this.CanAutoLoad(name))
        {
          this.LoadByKey();
        }
        oReturn = this._correspondenceImageBaseData.CORRIMAGECATEGORY;
        break;
          
      case "CORRIMAGEKEY":
        oReturn = this._correspondenceImageBaseData.CORRIMAGEKEY;
        break;
          
      case "CORRIMAGEPATH":
        if(this.CanAutoLoad(name))
        {
          this.LoadByKey();
        }
        oReturn = this._correspondenceImageBaseData.CORRIMAGEPATH;
        break;
          
      case BaseColumnNames.MODBY:
        if(this.CanAutoLoad(name))
        {
          this.LoadByKey();
        }
        oReturn = this._correspondenceImageBaseData.MODBY;
        break;
          
      case BaseColumnNames.MODDTTM:
        if(this.CanAutoLoad(name))
        {
          this.LoadByKey();
        }
        oReturn = this._correspondenceImageBaseData.MODDTTM;
        break;
          
      default:
        oReturn = base.GetDataValue( name);
        break;
    }
    return oReturn;
  }

 
  /// <summary>
  /// Checks for all required properties to be filled.
  /// </summary>
  /// <returns>A Result object indicating success or failure and information about the error, if applicable.</returns>
  protected override Result CheckAllRequired()
  {
    return base.CheckAllRequired();
  }


/// <summary>
/// Base data store must be free of FK errors and valid foreign key values,
/// otherwise load will be rejected.
/// </summary>
/// <returns>A Result object indicating success or failure and information about the error, if applicable.</returns>
	protected override Result CheckChildrenInDatabase()
	{
		Result result = Result.Success;
		Result theResult = Result.Success;

		result = base.CheckChildrenInDatabase();
		// Check Parents
		if (CorrespondenceDetail != null)
		{
		  theResult = CorrespondenceDetail.CheckInDatabase();
		  if (!theResult.IsSuccess)
		  {
			  result = result.Add(new Result(4130000, Welririx.Core.ResultSeverity.Critical, LoadLocalString("Component_ErrorInvalidRecord", "CorrespondenceDetail")));
			  result = result.Add(theResult);
		  }
		  else if (this.IsDirty("CORRDETAIL") && !CorrespondenceDetail.IsEffective && CorrespondenceDetail.IsLoaded)
			{
				result = result.Add(new Result(2029, Welririx.Core.ResultSeverity.Critical, LoadLocalString("Component_ErrorNotEffective", "CorrespondenceDetail")));
				return result;
			}
      else
      {
        // Now see if the child object is mapped to the correct underlying data
        CorrespondenceDetail = CorrespondenceDetail;
      }
		}

		return result;
	}


  /// <summary>
  /// Gets the table name of the child collection for the given foreign key common ID.
  /// </summary>
  /// <value>A string value that represents the underlying database table name.</value>
  public static string GetTableNameOfChildCollection(string sFKCommonID)
  {
    return null;
  }




#endregion  //Overrides




#endregion
  }
}
