using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Attributes;

namespace Welririx.Core.Correspondence
{
	/// <summary>
	/// This class is a strongly-typed collection for instances of [CorrespondenceImage] implementors.
	/// </summary>
	/// <remarks>
	/// <para>IMPORTANT NOTE: CANNOT BE USED FOR SPANNING</para>
	/// </remarks>
	[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
    public class CorrespondenceImageCollectionBase : Welririx.Core.Business.ComponentCollection, Welririx.Core.Correspondence.ICorrespondenceImageCollectionBase
	{
		#region Field Members

		private CorrespondenceImageBase.CorrespondenceImageBaseData _correspondenceImageBaseData = new Welririx.Core.Correspondence.CorrespondenceImageBase.CorrespondenceImageBaseData();

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for CorrespondenceImageCollectionBase.
		/// </summary>
		public CorrespondenceImageCollectionBase() : base()
		{
			m_sTableName = "CORRIMAGE";
			KeyColumns.Add(new DBRef(m_sTableName,CorrespondenceColumnNames.CORRIMAGEKEY));
			ParentLinkages.Add(new DBParentLinkage("CORRDETAIL", "CORRDETAILKEY", "CORRDETAIL"));

			this.SetDefaultValues();
		}

		/// <summary>
		/// This constructor is used in data binding based on serialization mechanism
		/// </summary>
		/// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo" /> object that is populated with 
		/// data that pertains to serialization.</param>
		/// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext" /> object that contains information
		/// about the source or destination.</param>
		public CorrespondenceImageCollectionBase(SerializationInfo info, StreamingContext context):base(info, context)
		{
			m_sTableName = "CORRIMAGE";
			KeyColumns.Add(new DBRef(m_sTableName, CorrespondenceColumnNames.CORRIMAGEKEY));
			ParentLinkages.Add(new DBParentLinkage("CORRDETAIL", "CORRDETAILKEY", "CORRDETAIL"));

			this.SetDefaultValues();	
		}

		#endregion	

		#region Methods and Properties

		protected override string ChildMoniker
		{
			get
			{
				return "Welririx.Core.Correspondence.CorrespondenceImage";
			}
		}
		/// <summary>
		/// This function returns the value of the specified property.
		/// </summary>
		/// <remarks>
		/// <para>The name parameter is case insensitive.</para>
		/// </remarks>
		/// <param name="name">The name of the property.</param>
		/// <returns>The value of the property.</returns>
		/// <exception cref="Welririx.Core.ApplicationException">If the property is unknown to this object.</exception>
		public override object GetDataValue(string name)
		{
			switch (name.ToUpper())
			{
				case CorrespondenceColumnNames.CORRDETAIL:
					if (CanAutoLoad(name)) LoadByKey();
					return _correspondenceImageBaseData.CORRDETAIL;
				case CorrespondenceColumnNames.CORRIMAGEKEY:
					return _correspondenceImageBaseData.CORRIMAGEKEY;
				default:
					return base.GetDataValue(name);
			}
		}

		/// <summary>
		/// This function returns the schema information for the [CORRIMAGE] table.
		/// </summary>
		/// <returns>The <see cref="Welririx.Core.Result" /> of the procedure.  Failure or informational information related to the procedure is contained in this object.</returns>
		public static Result GetSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
		{
			return CorrespondenceImageBase.GetSchemaTable(out oTable);
		}	
		
		// This function returns the schema information for the table of this component.
		protected override Result GetTheSchemaTable(out Welririx.Core.Data.SchemaTable oTable)	
		{
			oTable = null;
			return GetSchemaTable(out oTable);
		}

		/// <summary>
		/// This function sets the value of the specified property.
		/// </summary>
		/// <remarks>
		/// <para>The name parameter is case insensitive.  If the value is invalid for the specified property, a <see cref="Welririx.Core.Result" /> object containing
		/// a severity of <see cref="Welririx.Core.ResultSeverity" /> condition is returned.</para>
		/// </remarks>
		/// <param name="name">The name of the property.</param>
		/// <param name="value">The value to set.</param>
		/// <returns>The <see cref="Welririx.Core.Result" /> of the procedure.  Failure or informational information related to the procedure is contained in this object.</returns>
		public override Result SetDataValue(string name, object value)
		{
			Result oResult = Result.Success;
			switch (name.ToUpper())
			{
				case CorrespondenceColumnNames.CORRDETAIL:
					if (CanAutoLoad(name)) LoadByKey();
					if (value is System.Int32)
					{
						if ((int) value != _correspondenceImageBaseData.CORRDETAIL)
						{
							_correspondenceImageBaseData.SetDirty(CorrespondenceColumnNames.CORRDETAIL);
							_correspondenceImageBaseData.CORRDETAIL = (int) value;
							this.InternalOnPropertyChanged(CorrespondenceColumnNames.CORRDETAIL, _correspondenceImageBaseData.CORRDETAIL);
						}
						if (Component.IsEmptyValue(value))
							_correspondenceImageBaseData.SetNull(CorrespondenceColumnNames.CORRDETAIL);
						else
							_correspondenceImageBaseData.SetNotNull(CorrespondenceColumnNames.CORRDETAIL);
							
					}
					else
						oResult = new Result(28011L, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					break;
				case CorrespondenceColumnNames.CORRIMAGEKEY:
					if (value is System.Int32)
					{
						if ((int) value != _correspondenceImageBaseData.CORRIMAGEKEY)
						{
							_correspondenceImageBaseData.SetDirty(CorrespondenceColumnNames.CORRIMAGEKEY);
							this.IsValid = false;
							this.IsLoaded = false;
							_correspondenceImageBaseData.CORRIMAGEKEY = (int) value;
							this.NotifyParent();
							this.InternalOnPropertyChanged(CorrespondenceColumnNames.CORRIMAGEKEY, _correspondenceImageBaseData.CORRIMAGEKEY);
						}
						if (Component.IsEmptyValue(value))
							_correspondenceImageBaseData.SetNull(CorrespondenceColumnNames.CORRIMAGEKEY);
						else
							_correspondenceImageBaseData.SetNotNull(CorrespondenceColumnNames.CORRIMAGEKEY);
							
					}
					else
						oResult = new Result(28011L, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					break;
				default:
					oResult = base.SetDataValue(name, value);
					break;
			}
			
			return oResult;
		}

		/// <summary>
		/// This function sets the value of all properties to their default values.
		/// </summary>
		public override void SetDefaultValues()
		{
			_correspondenceImageBaseData.ADDBY = NullDefault.StringDefault;
			_correspondenceImageBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_correspondenceImageBaseData.CORRDETAIL = NullDefault.IntDefault;
			_correspondenceImageBaseData.CORRIMAGECATEGORY = NullDefault.IntDefault;
			_correspondenceImageBaseData.CORRIMAGEKEY = NullDefault.IntDefault;
			_correspondenceImageBaseData.CORRIMAGEPATH = NullDefault.StringDefault;
			_correspondenceImageBaseData.MODBY = NullDefault.StringDefault;
			_correspondenceImageBaseData.MODDTTM = NullDefault.DateTimeDefault;

			base.SetDefaultValues();			
		}

		/// <summary>
		/// This property gets the <see cref="Welririx.Core.StorableProperties.IComponentData" /> object used to access the underlying data of this object.
		/// </summary>
		/// <value>The <see cref="Welririx.Core.StorableProperties.IComponentData" /> object used to access the underlying data of this object.</value>
		[ClientVisibility(ClientVisibility.VisibilityLevel.Conditional)]
		public override IComponentData UnderlyingDataStore
		{
			get
			{
				return _correspondenceImageBaseData;
			}
		}

		/// <summary>
		/// Gets or sets the [CORRDETAIL] field value.
		/// </summary>
		/// <value>The [CORRDETAIL] field value.</value>
		public virtual int CorrespondenceDetail
		{
			get
			{
				if (CanAutoLoad(CorrespondenceColumnNames.CORRDETAIL)) LoadByKey();
				return _correspondenceImageBaseData.CORRDETAIL;
			}
			set
			{
				if (CanAutoLoad(CorrespondenceColumnNames.CORRDETAIL)) LoadByKey();
				bool bPerformUpdate = false;
				if (_correspondenceImageBaseData.CORRDETAIL != value)
				{
					_correspondenceImageBaseData.SetDirty(CorrespondenceColumnNames.CORRDETAIL);
					bPerformUpdate = true;
				}
				if (Welririx.Core.Business.Component.IsEmptyValue(value))
				{
					_correspondenceImageBaseData.SetNull(CorrespondenceColumnNames.CORRDETAIL);
					_correspondenceImageBaseData.CORRDETAIL = NullDefault.IntDefault;
				}
				else
				{
					_correspondenceImageBaseData.SetNotNull(CorrespondenceColumnNames.CORRDETAIL);
					_correspondenceImageBaseData.CORRDETAIL = value;
				}
				if (bPerformUpdate)
					this.InternalOnPropertyChanged(CorrespondenceColumnNames.CORRDETAIL, _correspondenceImageBaseData.CORRDETAIL);
			}
		}

		/// <summary>
		/// Gets or sets the [CORRIMAGEKEY] field value.
		/// </summary>
		/// <value>The [CORRIMAGEKEY] field value.</value>
		public virtual int CorrespondenceImageKey
		{
			get
			{
				return _correspondenceImageBaseData.CORRIMAGEKEY;
			}
			set
			{
				bool bNotify = false;
				bool bPerformUpdate = false;
				if (_correspondenceImageBaseData.CORRIMAGEKEY != value)
				{
					_correspondenceImageBaseData.SetDirty(CorrespondenceColumnNames.CORRIMAGEKEY);
					bPerformUpdate = true;
					this.IsValid = false;
					this.IsLoaded = false;
					bNotify = true;
				}
				if (Welririx.Core.Business.Component.IsEmptyValue(value))
				{
					_correspondenceImageBaseData.SetNull(CorrespondenceColumnNames.CORRIMAGEKEY);
					_correspondenceImageBaseData.CORRIMAGEKEY = NullDefault.IntDefault;
				}
				else
				{
					_correspondenceImageBaseData.SetNotNull(CorrespondenceColumnNames.CORRIMAGEKEY);
					_correspondenceImageBaseData.CORRIMAGEKEY = value;
				}
				if (bNotify)
					NotifyParent();
				if (bPerformUpdate)
					this.InternalOnPropertyChanged(CorrespondenceColumnNames.CORRIMAGEKEY, _correspondenceImageBaseData.CORRIMAGEKEY);
			}
		}

		/// <summary>
		/// This property gets the license string associated with this <see cref="Welririx.Core.Business.ComponentCollection" />.
		/// </summary>
		/// <value>The license string associated with this <see cref="Welririx.Core.Business.ComponentCollection" />.</value>
		public override string SystemLicense 	
		{
			get
			{ 
				return "";	
			}
		}

		#endregion
	}
}
