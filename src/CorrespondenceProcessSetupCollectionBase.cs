using System;
using System.Runtime.Serialization;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using System.CodeDom.Compiler;


namespace Welririx.Core.Correspondence
{
    [GeneratedCode("Component Code Generator Rev 8.4.0.0", "8.4.0.0")]
	public class CorrespondenceProcessSetupCollectionBase : ComponentCollection, ICorrespondenceProcessSetupCollectionBase
	{
		#region Class Specific Code
		protected override string ChildMoniker { get{return( "Welririx.Core.Correspondence.CorrespondenceProcessSetup");}}
		#endregion Class Specific Code

		#region Constructors


		public CorrespondenceProcessSetupCollectionBase() : base()
		{
			m_sTableName  = "CORRPROCESSSETUP";
			this.KeyColumns.Add(new DBRef(m_sTableName,"CORRPROCESSSETUPKEY"));
			this.IDColumns.Add(new DBRef(m_sTableName,"CORRSETUPTYPE"));
			this.IDColumns.Add(new DBRef(m_sTableName,"NAME"));
			SetDefaultValues();
		}

		public CorrespondenceProcessSetupCollectionBase(SerializationInfo info, StreamingContext context): base(info, context)
		{
			m_sTableName  = "CORRPROCESSSETUP";
			this.KeyColumns.Add(new DBRef(m_sTableName,"CORRPROCESSSETUPKEY"));
			this.IDColumns.Add(new DBRef(m_sTableName,"CORRSETUPTYPE"));
			this.IDColumns.Add(new DBRef(m_sTableName,"NAME"));

			SetDefaultValues();
		}

		#endregion

		#region Properties (Public, not in base class)

		public virtual Int32 CorrespondenceProcessSetupKey
		{
			get
			{
				return _correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY;
			}
			set
			{
				bool bNotify = false;
   				bool bChangedAndNotify = false;
				if (_correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY != value)
				{
					_correspondenceProcessSetupBaseData.SetDirty("CORRPROCESSSETUPKEY");
					bChangedAndNotify = true;
					IsValid = false;
					IsLoaded = false;
					bNotify = true;
				}

				if( Component.IsEmptyValue( value ) )
				{
					_correspondenceProcessSetupBaseData.SetNull("CORRPROCESSSETUPKEY");
					_correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY = NullDefault.IntDefault;
				}
				else
				{
					_correspondenceProcessSetupBaseData.SetNotNull("CORRPROCESSSETUPKEY");
					_correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY = value;
				}
   		
				if(bNotify)
				{
					NotifyParent();
				}
				if (bChangedAndNotify)
				{
					InternalOnPropertyChanged("CORRPROCESSSETUPKEY", _correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY);
				}
   			}
		}
		#endregion Properties (Public)

		#region Properties (Public, overridden from base class)

		/// <summary>
		/// Pattern = () 
		/// </summary>
		/// <pattern>()</pattern>
		/// <remarks>It is unlikely this behavior will change</remarks>
		public override string SystemLicense
		{
			get
			{
				return("");
			}
		}

		/// <summary>
		/// Infrastructure - Gets the data store of the current Component. 
		/// </summary>
		[ClientVisibility(ClientVisibility.VisibilityLevel.Infrastructure)]
		public override  IComponentData UnderlyingDataStore
		{
			get
			{
				return _correspondenceProcessSetupBaseData;
			}
		}

		#endregion

		#region Functions (Public, overridden from base class)

		/// <summary>
		/// Get a given columns value.
		/// </summary>
		/// <param name="name">Name of column (case insensistive)</param>
		/// <returns>Corresponding data value</returns>
		/// <remarks>Warning, is case insensitive, multiple columns on multiple tables can have identical column names in Welririx so those columns can only be distinquished by alias.
		/// Defaults to current / main table on collisons.
		/// Pattern = TABLENAME.COLUMNNAME
		/// </remarks>
		public override object GetDataValue(string name)
		{
			object value = null;

			switch( name.ToUpper() )
			{
				case "CORRPROCESSSETUPKEY":
				{
					value = _correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY;
					break;
				}
				default:
				{
					value = base.GetDataValue(name);
               		break;
				}
			}
			return value;
		}

		/// <summary>
		/// Gets the schema for the table
		/// </summary>
		/// <param name="oTable">The schema for the table</param>
		/// <returns>Result object with error details if an error occurs</returns>
		public static Result GetSchemaTable(out SchemaTable oTable)
		{
            return CorrespondenceProcessSetupBase.GetSchemaTable(out oTable);
		}

        protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			oTable = null;
            return CorrespondenceProcessSetupBase.GetSchemaTable(out oTable);
		}

		/// <summary>
		/// Set the value of a given data element.
		/// </summary>
		/// <param name="name">Name of the column / component value to be set</param>
		/// <param name="value">Value to set</param>
		/// <returns>Warning, is case insensitive, multiple columns on multiple tables can have identical column names in Welririx so those columns can only be distinquished by alias.
		/// Defaults to current / main table on collisons.
		/// Pattern = TABLENAME.COLUMNNAME
		/// </returns>
		public override Result SetDataValue(string name, object value)
		{
			Result result = Result.Success;

			switch(name.ToUpper())
			{
				case "CORRPROCESSSETUPKEY":
				{
					if(value is Int32)
					{
						if((Int32)value != _correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY)
						{
							_correspondenceProcessSetupBaseData.SetDirty("CORRPROCESSSETUPKEY");
							IsValid = false;
							IsLoaded = false;
							_correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY = (Int32)value;
			   				NotifyParent();
			   				InternalOnPropertyChanged("CORRPROCESSSETUPKEY", _correspondenceProcessSetupBaseData.CORRPROCESSSETUPKEY);
						}
						
               			if(Component.IsEmptyValue(value))
						{
							_correspondenceProcessSetupBaseData.SetNull("CORRPROCESSSETUPKEY");
						}
						else
						{
							_correspondenceProcessSetupBaseData.SetNotNull("CORRPROCESSSETUPKEY");
						}
					}
					else
					{
						result = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					}
					break;
				}
				default:
				{
					result = base.SetDataValue(name, value);
               		break;
				}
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


		#endregion Functions (Public, overridden from base class)

		#region Data

		private CorrespondenceProcessSetupBase.CorrespondenceProcessSetupBaseData _correspondenceProcessSetupBaseData = new CorrespondenceProcessSetupBase.CorrespondenceProcessSetupBaseData();

		#endregion Data
	}

}
