/*
 * Represents one correspondence process setup record and connects it to the components and
 * configuration around it. The report and setup-type properties build a new component from the
 * stored ID each time they are read. Add, Update and Delete wrap the base class's internal
 * operations in a named savepoint transaction. Other methods copy the configured process list into
 * a DataTable and find a setup record by its type ID or by its name, using equality filter
 * operatives.
 */
using System;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
using System.Data;
using Welririx.Core.BatchManager;
using Welririx.Core.ConfigurationNew.Derived.Correspondence;

namespace Welririx.Core.Correspondence
{
    [Serializable()]
    public class CorrespondenceProcessSetup : CorrespondenceProcessSetupBase, ICorrespondenceProcessSetup
    {
        #region Constants
        /// <summary>
        /// Each of Add, Update and Delete passes its own savepoint name to BeginTransaction,
        /// CommitTransaction and RollBackTransaction. Within one method all three calls must use
        /// the same name, or the commit or rollback will not match the savepoint that was opened.
        /// </summary>
        private const string AddSavePoint = "A_3_4052";
        private const string UpdateSavePoint = "U_3_4052";
        private const string DeleteSavePoint = "D_3_4052";
        /// <summary>
        /// These monikers are passed to ServerApplication.NewComponent. The report moniker is
        /// shared by all five report properties, and each property sets a different ReportId on the
        /// component.
        /// </summary>
        private const string m_sCorrespondenceProcessSetupType_Moniker = "Welririx.Core.Correspondence.CorrespondenceProcessSetupType";
        private const string m_sCorrespondenceReport_Moniker = "Welririx.Core.Report.CorrespondenceReport";
        #endregion

        #region Properties

        /// <summary>
        /// Gets available Correspondence Processes defined in configuration.
        /// </summary>
        /// <example>
        /// ConfigurationNew/CorrespondenceConfiguration.config
        /// </example>
        private ProcessesConfigElement AvailableProcesses
        {
            // The configuration context is queried again on every get.
            // GetCorrespondenceProcessFromConfig therefore reads it once for its null check and
            // once more for its foreach.
            get
            {
                CorrespondenceConfig correspondenceConfig = ServerApplication.ConfigContext.GetConfig("CORRESPONDENCE") as CorrespondenceConfig;
                return correspondenceConfig.Processes;
            }
        }

        /// <summary>
        /// correspondence Process Setup Type Component
        /// </summary>
        public ICorrespondenceProcessSetupType CorrespondenceProcessSetupType
        {
            // Each read creates and loads a new component, so two reads cause two loads. Hold the
            // returned object if you need it more than once. A CorrespondenceSetupType of 0, a
            // negative value or NullDefault.IntDefault returns null without calling LoadByTypeId.
            get
            {
                // This value is only read after LoadByTypeId has assigned it, so the initial
                // Success never affects the outcome.
                Result a_result = Result.Success;

                ICorrespondenceProcessSetupType l_oCorrespondenceProcessSetupType = ServerApplication.NewComponent(m_sCorrespondenceProcessSetupType_Moniker, this.UserInfo) as ICorrespondenceProcessSetupType;
                //Check if a ProcessSetup Type ID has been specified.
                //If not, return null.
                if ((l_oCorrespondenceProcessSetupType != null) && (this.CorrespondenceSetupType != NullDefault.IntDefault) && (this.CorrespondenceSetupType > 0))
                {
                    l_oCorrespondenceProcessSetupType.TypeId = this.CorrespondenceSetupType;
                    // A successful Result alone is not enough to return the component:
                    // IsTypeLoaded must also be true. A query that runs but finds no row yields
                    // null.
                    a_result = l_oCorrespondenceProcessSetupType.LoadByTypeId();

                    //Check if the above returned a record ...
                    if (a_result.IsSuccess && l_oCorrespondenceProcessSetupType.IsTypeLoaded)
                    {
                        //ProcessSetup found, return it...
                        return l_oCorrespondenceProcessSetupType;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets CorrespondenceReport Component information
        /// </summary>
        public ICorrespondenceReport PrintReportInfo
        {
            // Returns the report whose ID is stored in PrintReport, or null. The property has to
            // be set to a positive ID, the component must be created, Load must succeed, and
            // IsCorrespondenceReportLoaded must be true. No error information reaches the caller,
            // so a failed load and an unset ID both look like null.
            get
            {
                Result a_result = Result.Success;

                ICorrespondenceReport l_oCorrespondenceReport = ServerApplication.NewComponent(m_sCorrespondenceReport_Moniker, this.UserInfo) as ICorrespondenceReport;
                if ((l_oCorrespondenceReport != null) && (this.PrintReport != NullDefault.IntDefault) && (this.PrintReport > 0))
                {
                    l_oCorrespondenceReport.ReportId = this.PrintReport;
                    // Load uses the ReportId assigned on the line above. The assignment has to
                    // come first, or the wrong report would be requested.
                    a_result = l_oCorrespondenceReport.Load();

                    //Check if the above returned a record ...
                    if (a_result.IsSuccess && l_oCorrespondenceReport.IsCorrespondenceReportLoaded)
                    {
                        return l_oCorrespondenceReport;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the CorrespondenceReport Component for ViewReport
        /// </summary>
        public ICorrespondenceReport ViewReportInfo
        {
            // Works the same way as PrintReportInfo but reads the ViewReport ID. A new component
            // is created and loaded on every access.
            get
            {
                Result a_result = Result.Success;

                ICorrespondenceReport l_oCorrespondenceReport = ServerApplication.NewComponent(m_sCorrespondenceReport_Moniker, this.UserInfo) as ICorrespondenceReport;
                if ((l_oCorrespondenceReport != null) && (this.ViewReport != NullDefault.IntDefault) && (this.ViewReport > 0))
                {
                    l_oCorrespondenceReport.ReportId = this.ViewReport;
                    a_result = l_oCorrespondenceReport.Load();

                    //Check if the above returned a record ...
                    if (a_result.IsSuccess && l_oCorrespondenceReport.IsCorrespondenceReportLoaded)
                    {
                        return l_oCorrespondenceReport;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the CorrespondenceReport Component for Attachment Report
        /// </summary>
        public ICorrespondenceReport AttachmentReportInfo
        {
            // Works the same way for the AttachmentReport ID. If AttachmentReport is 5 but no
            // report 5 exists, Load may still succeed, but IsCorrespondenceReportLoaded is false
            // and null is returned.
            get
            {
                Result a_result = Result.Success;

                ICorrespondenceReport l_oCorrespondenceReport = ServerApplication.NewComponent(m_sCorrespondenceReport_Moniker, this.UserInfo) as ICorrespondenceReport;
                if ((l_oCorrespondenceReport != null) && (this.AttachmentReport != NullDefault.IntDefault) && (this.AttachmentReport > 0))
                {
                    l_oCorrespondenceReport.ReportId = this.AttachmentReport;
                    a_result = l_oCorrespondenceReport.Load();

                    //Check if the above returned a record ...
                    if (a_result.IsSuccess && l_oCorrespondenceReport.IsCorrespondenceReportLoaded)
                    {
                        return l_oCorrespondenceReport;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the CorrespondenceReport Component for Body Report
        /// </summary>
        public ICorrespondenceReport BodyReportInfo
        {
            // Works the same way for the BodyReport ID. The component is created before the ID is
            // checked, even when the ID is unset and no load happens.
            get
            {
                Result a_result = Result.Success;
                ICorrespondenceReport l_oCorrespondenceReport = ServerApplication.NewComponent(m_sCorrespondenceReport_Moniker, this.UserInfo) as ICorrespondenceReport;
                if ((l_oCorrespondenceReport != null) && (this.BodyReport != NullDefault.IntDefault) && (this.BodyReport > 0))
                {
                    l_oCorrespondenceReport.ReportId = this.BodyReport;
                    a_result = l_oCorrespondenceReport.Load();

                    //Check if the above returned a record ...
                    if (a_result.IsSuccess && l_oCorrespondenceReport.IsCorrespondenceReportLoaded)
                    {
                        return l_oCorrespondenceReport;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the CorrespondenceReport Component for Subject Report
        /// </summary>
        public ICorrespondenceReport SubjectReportInfo
        {
            // Works the same way for the SubjectReport ID. Null covers an unset ID, a failed
            // component creation and a missing record alike.
            get
            {
                Result a_result = Result.Success;

                ICorrespondenceReport l_oCorrespondenceReport = ServerApplication.NewComponent(m_sCorrespondenceReport_Moniker, this.UserInfo) as ICorrespondenceReport;
                if ((l_oCorrespondenceReport != null) && (this.SubjectReport != NullDefault.IntDefault) && (this.SubjectReport > 0))
                {
                    l_oCorrespondenceReport.ReportId = this.SubjectReport;
                    a_result = l_oCorrespondenceReport.Load();

                    //Check if the above returned a record ...
                    if (a_result.IsSuccess && l_oCorrespondenceReport.IsCorrespondenceReportLoaded)
                    {
                        return l_oCorrespondenceReport;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;

                }
            }
        }
        #endregion

        #region Constructors

        public CorrespondenceProcessSetup()
            : base()
        {

        }

        /// <summary>
        /// This deserialization constructor lets the serialization infrastructure rebuild a
        /// [Serializable] instance through the base class's (info, context) constructor.
        /// </summary>
        public CorrespondenceProcessSetup(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        #endregion

        #region Add/Update etc.
        /// <summary>
        /// If BeginTransaction fails, AddInternal is never called and the Begin result is returned
        /// as it is. If AddInternal fails, the rollback result is appended to that failure. If an
        /// exception is thrown, the rollback result and error 2031, which wraps the exception, are
        /// both appended.
        /// </summary>
        public override Result Add()
        {
            Result result = Result.Success;

            result = BeginTransaction(AddSavePoint);

            if (result.IsSuccess)
            {
                try
                {
                    result = AddInternal();
                    if (result.IsSuccess)
                    {
                        // The commit result replaces the AddInternal success, so a failed commit
                        // becomes the value the method returns.
                        result = CommitTransaction(AddSavePoint);
                    }
                    else
                    {
                        result = result.Add(RollBackTransaction(AddSavePoint));
                    }
                }
                catch (Exception exception)
                {
                    // When the exception arrives, result still holds the Begin result or the
                    // AddInternal result. Rollback and error results are appended to it rather
                    // than replacing it.
                    result = result.Add(RollBackTransaction(AddSavePoint));
                    result = result.Add(new Welririx.Core.Result(2031, ResultSeverity.Error, exception));
                }
            }

            return result;
        }

        /// <summary>
        /// Follows the same Begin, work, then commit or rollback sequence as Add, using
        /// UpdateInternal and the update savepoint. Exceptions are reported as error 2032.
        /// </summary>
        public override Result Update()
        {
            Result result = Result.Success;

            result = BeginTransaction(UpdateSavePoint);

            if (result.IsSuccess)
            {
                try
                {
                    result = UpdateInternal();
                    if (result.IsSuccess)
                    {
                        result = CommitTransaction(UpdateSavePoint);
                    }
                    else
                    {
                        result = result.Add(RollBackTransaction(UpdateSavePoint));
                    }
                }
                catch (Exception exception)
                {
                    result = result.Add(RollBackTransaction(UpdateSavePoint));
                    result = result.Add(new Welririx.Core.Result(2032, ResultSeverity.Error, exception));
                }
            }
            return result;
        }

        /// <summary>
        /// Follows the same sequence using DeleteInternal and the delete savepoint. Exceptions are
        /// reported as error 2033. The deletion becomes permanent only after CommitTransaction
        /// succeeds.
        /// </summary>
        public override Result Delete()
        {
            Result result = Result.Success;

            result = BeginTransaction(DeleteSavePoint);

            if (result.IsSuccess)
            {
                try
                {
                    result = DeleteInternal();
                    if (result.IsSuccess)
                    {
                        result = CommitTransaction(DeleteSavePoint);
                    }
                    else
                    {
                        result = result.Add(RollBackTransaction(DeleteSavePoint));
                    }
                }
                catch (Exception exception)
                {
                    result = result.Add(RollBackTransaction(DeleteSavePoint));
                    result = result.Add(new Welririx.Core.Result(2033, ResultSeverity.Error, exception));
                }
            }

            return result;
        }
        #endregion

        #region Other Public Methods

        /// <summary>
        /// Fectch Correnspondence Processes from ConfigurationNew/CorrespondenceConfiguration.config file
        /// </summary>
        /// <param name="p_dtCorrespondenceProcesses"></param>
        /// <returns></returns>
        public Result GetCorrespondenceProcessFromConfig(out DataTable p_dtCorrespondenceProcesses)
        {
            //Standard output, success variable
            Result a_result = Result.Success;
            // The table and its five columns are created before any check. The caller always
            // receives a non-null table, which may have zero rows if the configuration has no
            // processes.
            p_dtCorrespondenceProcesses = new DataTable();

            //Columns in datatable
            p_dtCorrespondenceProcesses.Columns.Add("ProcessName", typeof(string));
            // The column order must match the argument order of Rows.Add further down, because
            // that call fills the columns by position.
            p_dtCorrespondenceProcesses.Columns.Add("ProcessId", typeof(int));
            p_dtCorrespondenceProcesses.Columns.Add("ProductFamily", typeof(string));
            p_dtCorrespondenceProcesses.Columns.Add("ProcessMoniker", typeof(string));
            p_dtCorrespondenceProcesses.Columns.Add("XmlNodeArgument", typeof(string));


            // When Processes is null, the loop is skipped and the method returns Success with the
            // empty table.
            if (AvailableProcesses != null)
            {
                string sProcessName;
                int? iProcessId;
                string sProductFamily;
                string sXmlMoniker;
                string sXmlNodeArgument = NullDefault.StringDefault;

                foreach (ProcessConfigElement process in AvailableProcesses)
                {

                    sProcessName = process.ProcessName;
                    iProcessId = process.ProcessId;
                    sProductFamily = process.ProductFamily;
                    sXmlMoniker = process.Moniker;
                    sXmlNodeArgument = NullDefault.StringDefault;
                    if (process.XmlNodeArgument != null)
                    {
                        sXmlNodeArgument = process.XmlNodeArgument;
                    }
                    else
                    {
                        // A process without an XmlNodeArgument gets this literal text instead, so
                        // it still passes the filter below and its row shows "Not Defined".
                        sXmlNodeArgument = "Not Defined";
                    }

                    // ignore if no attributes in process
                    if (sProcessName.Length <= 0)
                    {
                        // Processes with an empty name are skipped before the try block. They
                        // produce neither a row nor an error.
                        continue;
                    }

                    // An exception here only affects the current process. It is added to a_result
                    // as error 4123003 and the loop continues. For example, a null ProductFamily
                    // or Moniker makes Trim throw, so the caller gets a partial table plus one
                    // error for each failing process.
                    try
                    {
                        // A row is added only when each value, after trimming, differs from its
                        // NullDefault value. The rows themselves store the untrimmed strings.
                        if (!sProcessName.Trim().Equals(NullDefault.StringDefault)
                            && !iProcessId.Equals(NullDefault.IntDefault)
                            && !sProductFamily.Trim().Equals(NullDefault.StringDefault)
                            && !sXmlMoniker.Trim().Equals(NullDefault.StringDefault)
                            && !sXmlNodeArgument.Trim().Equals(NullDefault.StringDefault))
                        {
                            p_dtCorrespondenceProcesses.Rows.Add(sProcessName, iProcessId, sProductFamily, sXmlMoniker, sXmlNodeArgument);
                        }
                    }
                    catch (Exception e)
                    {
                        // The += operator accumulates results, so each failed process adds its own
                        // error and earlier errors are kept.
                        a_result += new Welririx.Core.Result(4123003, ResultSeverity.Error, e.Message, e);
                    }
                }
            }
            return a_result;
        }

        /// <summary>
        /// Get Correspondence Process by Correspondence Setup Type ID.
        /// </summary>
        /// <param name="p_iCorrespondenceSetupTypeId">Correspondence Setup Type ID</param>
        /// <returns>Result</returns>
        public Result GetCorrespondenceSetupByTypeId(int p_iCorrespondenceSetupTypeId)
        {
            Result aResult = Result.Success;
            // The collection is created through its moniker with a direct cast. A null from
            // NewComponent passes the cast and is handled by the else branch, which adds error
            // 4123003.
            ICorrespondenceProcessSetupCollection aCorrespondenceProcessSetups = (ICorrespondenceProcessSetupCollection)ServerApplication.NewComponent("Welririx.Core.Correspondence.CorrespondenceProcessSetupCollection", this.UserInfo);
            if (aCorrespondenceProcessSetups != null)
            {
                DBOperativeCollection aDBOpCollection = new DBOperativeCollection();
                // The filter is CorrespondenceSetupType equal to the given ID. If several setups
                // share that type, only the first one loaded is used below.
                aDBOpCollection.Add(new IDOperativeByCommonID(TablesProductFamily, "CorrespondenceProcessSetup.CorrespondenceSetupType", ComparisonOperator.EQ, p_iCorrespondenceSetupTypeId));
                // A failed collection load skips the match handling. The load's own result is
                // returned without the 4123004 message.
                aResult += aCorrespondenceProcessSetups.Load(aDBOpCollection);
                if (aResult.IsSuccess)
                {
                    if (aCorrespondenceProcessSetups.Count > 0)
                    {
                        // CopyFrom fills this instance from the first match. Load runs afterwards,
                        // so it works with the copied values, and IsLoaded then decides whether
                        // the lookup succeeded.
                        aResult += CopyFrom(aCorrespondenceProcessSetups[0]);
                        aResult += this.Load();
                        if (!this.IsLoaded)
                        {
                            // Copying the record and loading it can still leave IsLoaded false.
                            // That case gets the same 4123004 error as finding no match at all,
                            // together with any exception already held in aResult.
                            aResult += new Result(this, 4123004L, ResultSeverity.Error, "No Correspondence Process Setup record exists for ProcessID: " + Converter.CastToString(p_iCorrespondenceSetupTypeId) + " in LoadCorrespondenceProcessSetup().", aResult.Exception);
                        }
                    }
                    else
                    {
                        // The collection loaded without error but matched nothing. For example, an
                        // ID of 7 with no setup of type 7 reports 4123004 with that ID in the
                        // message.
                        aResult += new Result(this, 4123004L, ResultSeverity.Error, "No Correspondence Process Setup record exists for ProcessID: " + Converter.CastToString(p_iCorrespondenceSetupTypeId) + " in LoadCorrespondenceProcessSetup().", aResult.Exception);
                    }
                }
            }
            else
            {
                aResult += new Result(this, 4123003L, ResultSeverity.Error, "CorrespondenceProcessSetup component is NULL in LoadCorrespondenceProcessSetup().", aResult.Exception);
            }
            return aResult;
        }

        /// <summary>
        /// Get Correspondence Process by name.
        /// </summary>
        /// <param name="p_sCorrespondenceProcessSetupName">Correspondence Process name</param>
        /// <returns>Result</returns>
        public Result GetCorrespondenceProcessSetupByName(string p_sCorrespondenceProcessSetupName)
        {
            // Loads this instance directly using an equality filter on the Name column. No error
            // is added here when nothing matches, so callers need to check IsLoaded as well as the
            // Result.
            Result aResult = Result.Success;
            DBOperativeCollection aDBOpCollection = new DBOperativeCollection();
            aDBOpCollection.Add(new IDOperativeByCommonID(this.TablesProductFamily, "CorrespondenceProcessSetup.Name", ComparisonOperator.EQ, p_sCorrespondenceProcessSetupName));
            aResult += Load(aDBOpCollection);

            // This returns the result of Load alone; the method adds nothing of its own.
            return aResult;
        }

        #endregion
    }
}
