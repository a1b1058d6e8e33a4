/*
 * Looks up correspondence process definitions in the "CORRESPONDENCE" configuration section and
 * exposes one chosen definition through read-only style properties. A caller sets TypeId or
 * TypeName, calls LoadByTypeId or LoadByTypeName to copy the matching ProcessConfigElement into
 * oTypeConfig, then reads the properties, which all come from that element.
 * GetCorrespondenceProcessSetupTypes lists every usable definition in a DataTable instead. Add,
 * Update and Delete persist nothing, and there is no underlying data store.
 */
namespace Welririx.Core.Correspondence
{
	using System;
	using System.Data;
	using System.Configuration.Provider;

	using Welririx.Core;
	using Welririx.Core.Business;
    using static Welririx.Core.ServerApplication;
    using Welririx.Core.ConfigurationNew.Derived.Correspondence;

	/// <summary>
	/// The Correspondence Process Setup Type class is the entry point for Correspondence Setup Process Type.
	/// </summary>
	internal class CorrespondenceProcessSetupType : Component, ICorrespondenceProcessSetupType
	{
		#region Class and Constructor

		/// <summary>
		/// Result Codes Enumerator
		/// </summary>
		private struct ResultCodes
		{
			/// <summary>NULLComponent</summary>
			public const long NULLComponent = 0L;
			/// <summary>FAILED Operation</summary>
			public const long FAILEDOperation = 1L;
			/// <summary>UNDEFINED Type ID</summary>
			public const long UNDEFINEDTypeID = 2L;
		}

		/// <summary>
		/// TypeConfig
		/// </summary>
		private ProcessConfigElement oTypeConfig = new ProcessConfigElement();

        //objectid
        private int _typeId = NullDefault.IntDefault;

        //Name
        private string _typeName = NullDefault.StringDefault;

        //bool to indicate if a type is loaded
        private bool _isTypeLoaded;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public CorrespondenceProcessSetupType() 
		{
			// The object starts unloaded, but oTypeConfig already holds an empty
			// ProcessConfigElement, so property getters called before any load read that default
			// element rather than failing on null.
			_isTypeLoaded = false;
		}

		#endregion

		#region Abstract Context methods
        
		/// <summary>
		/// TInsert
		/// </summary>
		/// <returns>Result</returns>
		public override Result Add() 
		{
			// Add, Update and Delete do no work and report success; nothing is written back to
			// configuration by this class.
			return Result.Success;
		}

		/// <summary>
		/// TUPDATE
		/// </summary>
		/// <returns>Result</returns>
		public  override Result Update() 
		{
			return Result.Success;
		}
		/// <summary>
		/// TDELETE
		/// </summary>
		/// <returns>Result</returns>
		public override Result Delete() 
		{
			return Result.Success;
		}
		#endregion

		#region Util

        private ProcessesConfigElement AvailableProcesses
        {
            get
            {
                // Each read of AvailableProcesses fetches the section again, so the load methods
                // fetch it once for the null check and once more for the loop.
                CorrespondenceConfig oConfig = ConfigContext.GetConfig("CORRESPONDENCE") as CorrespondenceConfig;

                return oConfig.Processes;
            }
        }
		#endregion

		#region IBusinessComponent Members
		/// <summary>
		/// Establishes and registers an underlying data store.
		/// </summary>
		public override IComponentData UnderlyingDataStore
		{
			// No data store backs this component, so callers receive null.
			get{return null;}
		}	

		#endregion

		#region ICorrespondenceProcessSetupType


        public int TypeId
        {
            get
            {
                // The getter reads the loaded element while the setter only stores the lookup key
                // in _typeId, so a value just set is not returned until LoadByTypeId finds a
                // matching process.
                return Convert.ToInt32(oTypeConfig.ProcessId);
            }
            set
            {
                _typeId = value;
            }
        }

        public string TypeName
        {
            get
            {
                // As with TypeId, the setter feeds LoadByTypeName and the getter reports the name
                // of whichever element is loaded.
                return oTypeConfig.ProcessName;
            }
            set
            {
                _typeName = value;
            }
        }

        public string ProductFamily
        {
            get
            {
                // ProductFamily, Moniker, XmlNodeArgument, CreateImages and SaveDetails have no
                // setters and reflect only the loaded element.
                return oTypeConfig.ProductFamily;
            }
        }

        public string Moniker
        {
            get
            {
                return oTypeConfig.Moniker;
            }
        }

        public string XmlNodeArgument
        {
            get
            {
                return oTypeConfig.XmlNodeArgument;
            }
        }

        public bool CreateImages
        {
            get
            {
                return oTypeConfig.CreateImages;
            }
        }

        public bool SaveDetails
        {
            get
            {
                return oTypeConfig.SaveDetails;
            }
        }

		///<summary>
		/// Indicator whether a type was loaded.
		///</summary>
		public bool IsTypeLoaded
		{
			get
			{
				// Set by the load methods: true when the last scan stopped on a match, false when
				// it reached the end without one.
				return _isTypeLoaded;
			}
		}

        /// <summary>
        /// Loads from underlying data store 
        /// </summary>
        public Result LoadByTypeId()
        {
            Result oResult = Result.Success;

            // A missing process list or an id of zero or less is reported as an error instead of
            // being searched.
            if (AvailableProcesses != null && _typeId > 0)
            {
                // Example: with _typeId 5 and processes with ids 3 and 5, the first pass sets the
                // flag false, the second copies element 5 into oTypeConfig, sets it true and
                // stops.
                foreach (ProcessConfigElement oConfigType in AvailableProcesses)
                {
                    if (oConfigType.ProcessId == _typeId)
                    {
                        oTypeConfig = oConfigType;
                        _isTypeLoaded = true;
                        break;
                    }
                    else
                    {
                        // When no id matches, the result still stays Success and oTypeConfig keeps
                        // its previous element, so callers must check IsTypeLoaded to know whether
                        // the lookup worked.
                        _isTypeLoaded = false;
                    }
                }
            }
            else
            {
                oResult += new Result(this, ResultCodes.UNDEFINEDTypeID, ResultSeverity.Error, "Cannot Load the object since TypeID is not set in LoadByTypeId().");
            }

            return oResult;
        }

        /// <summary>
        /// Loads from underlying data store 
        /// </summary>
        public Result LoadByTypeName()
        {
            Result oResult = Result.Success;

            // The name must match exactly, because string == compares ordinally and is
            // case-sensitive.
            if (AvailableProcesses != null && _typeName.Length > 0)
            {
                foreach (ProcessConfigElement oConfigType in AvailableProcesses)
                {
                    if (oConfigType.ProcessName == _typeName)
                    {
                        oTypeConfig = oConfigType;
                        _isTypeLoaded = true;
                        break;
                    }
                    else
                    {
                        _isTypeLoaded = false;
                    }
                }
            }
            else
            {
                // The missing-name case reuses the UNDEFINEDTypeID code, so the message text is
                // what distinguishes it from the missing-id case.
                oResult += new Result(this, ResultCodes.UNDEFINEDTypeID, ResultSeverity.Error, "Cannot Load the object since TypeName is not set in LoadByTypeName().");
            }

            return oResult;
        }

        /// <summary>
        /// Gets the configured correspondence process setup types.
        /// Returns true if the query executed with out any exceptions.
        /// </summary>
        /// <param name="correspondenceProcessesSetupType"></param>
        /// <returns></returns>
        public Result GetCorrespondenceProcessSetupTypes(out DataTable correspondenceProcessesSetupType)
        {
            Result oResult = Result.Success;
            // The table and its seven columns are created before any check, so the caller always
            // gets the schema, even empty when no processes are configured.
            correspondenceProcessesSetupType = new DataTable();
            correspondenceProcessesSetupType.Columns.Add("TypeName", typeof(string));
            correspondenceProcessesSetupType.Columns.Add("TypeId", typeof(int));
            correspondenceProcessesSetupType.Columns.Add("ProductFamily", typeof(string));
            correspondenceProcessesSetupType.Columns.Add("Moniker", typeof(string));
            correspondenceProcessesSetupType.Columns.Add("XmlNodeArgument", typeof(string));
            correspondenceProcessesSetupType.Columns.Add("CreateImages", typeof(string));
            correspondenceProcessesSetupType.Columns.Add("SaveDetails", typeof(string));

            if (AvailableProcesses != null)
            {
                foreach (ProcessConfigElement oConfigType in AvailableProcesses)
                {
                    string TypeName = oConfigType.ProcessName;
                    int? TypeId = oConfigType.ProcessId;
                    string ProductFamily = oConfigType.ProductFamily;
                    string Moniker = oConfigType.Moniker;
                    string XmlNodeArgument = NullDefault.StringDefault;
                    bool CreateImages = oConfigType.CreateImages;
                    bool SaveDetails = oConfigType.SaveDetails;

                    if (oConfigType.XmlNodeArgument != null)
                    {
                        XmlNodeArgument = oConfigType.XmlNodeArgument;
                    }
                    else
                    {
                        // A null XmlNodeArgument becomes "Not Defined", giving the Trim call below
                        // a string to work on and the row a readable marker.
                        XmlNodeArgument = "Not Defined";
                    }

                    // A process with an empty name is ignored.
                    if (TypeName.Length == 0)
                    {
                        continue;
                    }
                    try
                    {
                        // A definition is left out when any text field, once trimmed, equals the
                        // NullDefault string placeholder, or when its id equals the NullDefault
                        // integer placeholder.
                        if (TypeName.Trim().Equals(NullDefault.StringDefault) || TypeId.Equals(NullDefault.IntDefault) || ProductFamily.Trim().Equals(NullDefault.StringDefault) || Moniker.Trim().Equals(NullDefault.StringDefault) || XmlNodeArgument.Trim().Equals(NullDefault.StringDefault))
                        {
                            continue;
                        }
                        else
                        {
                            // Values go in the same order as the columns were added above: name,
                            // id, family, moniker, argument, then the two flags.
                            correspondenceProcessesSetupType.Rows.Add(new object[] { TypeName, TypeId, ProductFamily, Moniker, XmlNodeArgument, CreateImages, SaveDetails });
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception from one definition is added to the result and the loop
                        // moves on, so the table can be partly filled while the result carries one
                        // error per failing definition.
                        oResult += new Result(4123003, ResultSeverity.Error, e.Message, e);
                    }
                }
            }

            return oResult;
        }


		#endregion
	}
}
