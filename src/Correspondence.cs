/*
 * Saves correspondence records and their per-contact detail rows, and renders a saved detail back
 * through an XSLT into a stream with its MIME type. SaveCorrespondence copies the schedule, purge
 * date and content onto this object and runs Add or Update, each inside its own savepoint
 * transaction. Only after that save does it call CreateCorrespondenceDetail, so the details carry
 * the CorrespondenceKey as CORRKEY. For XML content, the details are cut from that XML by entity
 * key and bulk inserted through the lazily built insert builder, with bill chart images added for
 * bill runs. Other content goes through a detail collection. GetImageAndMime reverses the process:
 * it reads one detail's stored XML, gets the XSLT path and MIME type from the view report, and
 * transforms the XML into the caller's stream.
 */
#region "Using..."

using System;
using System.Data;
using System.IO;

namespace Welririx.Core.Correspondence
{
	#region "Using..."
    using System.Text;
    using Welririx.Core.Business;
    using Welririx.Core.Data;
	using System.Xml;
	using System.Xml.XPath;
	using System.Xml.Xsl;

	#endregion

	/// <summary>
	/// Component Correspondence tracks all the processes initiated by a Business module.
	/// </summary>
	[Serializable()]
    public class Correspondence : CorrespondenceBase, ICorrespondence
	{
        #region Private Constants
        /// <summary>
        /// Savepoint names for BeginTransaction, CommitTransaction and RollBackTransaction. Add,
        /// Update and Delete each use their own, so the begin, commit and rollback of one operation
        /// all name the same savepoint.
        /// </summary>
        private const string AddSavePoint = "A_3_4051";
        private const string UpdateSavePoint = "U_3_4051";
        private const string DeleteSavePoint = "D_3_4051";
        /// <summary>
        /// Moniker passed to ServerApplication.NewComponent in GetXsltMimeInfo to create the
        /// ICorrespondenceReport that supplies the XSLT file and output type.
        /// </summary>
        private const string m_sCorrespondenceReport_Moniker = "Welririx.Core.Report.CorrespondenceReport";
        private const string m_XMLNodeNotConfigured = "XML Node Argument is Not Defined";
        #endregion
      
        #region Private Fields
        /// <summary>
        /// Backing field for Builder. CreateCorrespondenceDetail sets it back to null after each
        /// bulk execute, so the next call starts with a new builder and no staged rows from the
        /// previous batch.
        /// </summary>
        private Data.StmtHandler.SqlBuilder.ITableInfoSqlBuilder _builder;
        #endregion

        #region Properties
        /// <summary>
        /// Creates the ICorrespondenceDetail insert builder from the user's default provider on
        /// first use and attaches its AfterExecution handler once, at creation time.
        /// </summary>
        private Data.StmtHandler.SqlBuilder.ITableInfoSqlBuilder Builder
        {
            get
            {
                if (_builder == null)
                {
                    _builder = this.UserInfo.UsersDefaultProvider.SqlBuilder.CreateInsertBuilder<ICorrespondenceDetail>();
                    // The handler is attached through the Builder property inside its own getter.
                    // This does not recurse into creation, because _builder was assigned on the
                    // line above, so the nested get simply returns it.
                    Builder.AfterExecution += (source, args) =>
                    {
                        var failures =
                            args.GetResultFailures<DataRow>();
                        foreach (var v in failures)
                        {
                        }
                    };
                }
                return _builder;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Public default constructor.
        /// </summary>
        public Correspondence()
        {
		}

		/// <summary>
		/// Serialization constructor.
		/// </summary>
		/// <param name="info">Serialisation Info</param>
		/// <param name="context">Streaming Context</param>
		public Correspondence(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
            base(info, context)
        {
		}
        #endregion

        #region Public Methods
        #region Add
        /// <summary>
        /// Method to save Correspondence details.
        /// </summary>
        public override Result Add()
        {
            Result l_enumResult = Result.Success;
            // Runs AddInternal inside a transaction at AddSavePoint. It commits on success and
            // rolls back on a failed result or an exception.
            l_enumResult = BeginTransaction(AddSavePoint);
            // When the transaction cannot begin, AddInternal is never called and the begin failure
            // is what the caller gets back.
            if (l_enumResult.IsSuccess)
            {
                try
                {
                    l_enumResult = AddInternal();
                    if (l_enumResult.IsSuccess)
                    {
                        l_enumResult = CommitTransaction(AddSavePoint);
                    }
                    else
                    {
                        // The rollback outcome is merged into the failed result rather than
                        // replacing it, so the caller sees both the original failure and whether
                        // the rollback worked.
                        l_enumResult = l_enumResult.Add(RollBackTransaction (AddSavePoint));
                    }
                }
                catch (Exception exc)
                {
                    l_enumResult = l_enumResult.Add(RollBackTransaction (AddSavePoint));
                    // Error 2031 wraps the exception. Update and Delete use 2032 and 2033, so the
                    // code alone identifies which operation threw.
                    l_enumResult = l_enumResult.Add (new Result (2031,ResultSeverity.Error,exc));
                }
            }

            return l_enumResult;
        }
        #endregion Add()

        #region Update
        /// <summary>
        /// Method to update Correspondence details.
        /// </summary>
        public override Result Update()
        {
            Result l_enumResult = Result.Success;
            // Same transaction pattern as Add, around UpdateInternal at UpdateSavePoint.
            l_enumResult = BeginTransaction(UpdateSavePoint);
            if (l_enumResult.IsSuccess)
            {
                try
                {
                    l_enumResult = UpdateInternal();
                    if (l_enumResult.IsSuccess)
                    {
                        l_enumResult = CommitTransaction(UpdateSavePoint);
                    }
                    else
                    {
                        l_enumResult = l_enumResult.Add(RollBackTransaction (UpdateSavePoint));
                    }
                }
                catch (Exception exc)
                {
                    l_enumResult = l_enumResult.Add(RollBackTransaction (UpdateSavePoint));
                    // Error 2032 marks an exception thrown during an update.
                    l_enumResult = l_enumResult.Add (new Result (2032,ResultSeverity.Error,exc));
                }
            }

            return l_enumResult;
        }
        #endregion Update()

        #region Delete
        /// <summary>
        /// Method to Delete Correspondence details.
        /// </summary>
        public override Result Delete()
        {
            Result l_enumResult = Result.Success;
            // Same transaction pattern as Add, around DeleteInternal at DeleteSavePoint.
            l_enumResult = BeginTransaction(DeleteSavePoint);
            if (l_enumResult.IsSuccess)
            {
                try
                {
                    l_enumResult = DeleteInternal();
                    if (l_enumResult.IsSuccess)
                    {
                        l_enumResult = CommitTransaction(DeleteSavePoint);
                    }
                    else
                    {
                        l_enumResult = l_enumResult.Add(RollBackTransaction (DeleteSavePoint));
                    }
                }
                catch (Exception exc)
                {
                    l_enumResult = l_enumResult.Add(RollBackTransaction (DeleteSavePoint));
                    // Error 2033 marks an exception thrown during a delete.
                    l_enumResult = l_enumResult.Add (new Result (2033,ResultSeverity.Error,exc));
                }
            }

            return l_enumResult;
        }
        #endregion Delete()

        #region SaveCorrespondence()
        /// <summary>
        /// Saves the correspondence master
        /// </summary>
        /// <param name="p_sCorrespondenceFilePathAndName">Correspondence File Path</param>
        /// <param name="p_sCorrespondenceContent">Content Text</param>
        /// <param name="p_objCorrespondenceSchedule">Correspondence Schedule</param>
        /// <returns>Save Results</returns>
        public Result SaveCorrespondence(string p_sCorrespondenceFilePathAndName, string p_sCorrespondenceContent,
            ICorrespondenceSchedule p_objCorrespondenceSchedule)
        {
            // Results from the load, the path split and the save are accumulated with +=, so one
            // failing step does not hide the outcome of the others.
            Result l_enumResult = Result.Success;

            // When the schedule already holds a correspondence, the first one's key is adopted and
            // loaded. A repeat save for the same schedule then updates that record instead of
            // inserting a second one.
            if (p_objCorrespondenceSchedule.Correspondences.Count > 0)
            {
                this.CorrespondenceKey = ((ICorrespondence)p_objCorrespondenceSchedule.Correspondences[0])
                    .CorrespondenceKey;
                l_enumResult += this.LoadByKey();
            }

            this.CorrespondenceSchedule = p_objCorrespondenceSchedule;
            // DateTime.MinValue means the schedule has no send date, and PurgeDate is then left as
            // it was. Otherwise PurgeDate is the send date plus DaysToStore; for example,
            // DaysToStore 30 gives a purge date 30 days after sending.
            if (p_objCorrespondenceSchedule.CorrespondenceSendDate != DateTime.MinValue)
            {
                this.PurgeDate = p_objCorrespondenceSchedule.CorrespondenceSendDate
                    .AddDays(p_objCorrespondenceSchedule.CorrespondenceProcessSetup.DaysToStore);
            }

            // The content is stored trimmed, with no check for empty text. The other overload
            // stores content only when it is non-blank and details are saved.
            this.CorrespondenceXml = p_sCorrespondenceContent.Trim();
            string l_sFilePath, l_sFileName;
            // The combined path is split at its last backslash into CorrespondenceFilePath and
            // FileName. A null path leaves both at the default string.
            l_enumResult += SeparateFilePathAndName(p_sCorrespondenceFilePathAndName, out l_sFilePath, out l_sFileName);
            this.CorrespondenceFilePath = l_sFilePath;
            this.FileName = l_sFileName;

            // IsLoaded, as left by LoadByKey, picks between Update and Add, so the same method
            // serves both a first save and a re-save.
            if (this.IsLoaded)
            {
                l_enumResult += this.Update();
            }
            else
            {
                l_enumResult += this.Add();
            }

            return l_enumResult;
        }

        /// <summary>
        /// Saves the correspondence master
        /// </summary>
        /// <param name="p_sCorrespondenceXmlPath">Correspondence File Path</param>
        /// <param name="p_sCorrespondenceContent">Content Text</param>
        /// <param name="p_objCorrespondenceSchedule">Correspondence Schedule</param>
        /// <param name="p_dtContacts">DataTable containing Contacts from BULK LOAD tempDB</param>
        /// <returns>Save Results</returns>
        public Result SaveCorrespondence(string p_sCorrespondenceXmlPath, string p_sCorrespondenceContent,
            ICorrespondenceSchedule p_objCorrespondenceSchedule, DataTable p_dtContacts)
        {
            Result l_enumResult = Result.Success;
            // This overload differs from the first in two ways. It writes the master record only
            // when there are contact rows, and it creates detail rows from those contacts.
            ServerApplication.LogEntry("Correspondence:SaveCorrespondence()", ResultSeverity.Debug, 0, string.Format("Started save correspondence process for correspondence schedule key {0}", p_objCorrespondenceSchedule.CorrespondenceScheduleKey));

            if (p_objCorrespondenceSchedule.Correspondences.Count > 0)
            {
                this.CorrespondenceKey = ((ICorrespondence)p_objCorrespondenceSchedule.Correspondences[0])
                    .CorrespondenceKey;
                l_enumResult += this.LoadByKey();
            }

            this.CorrespondenceSchedule = p_objCorrespondenceSchedule;
            if (p_objCorrespondenceSchedule.CorrespondenceSendDate != DateTime.MinValue)
            {
                this.PurgeDate = p_objCorrespondenceSchedule.CorrespondenceSendDate
                    .AddDays(p_objCorrespondenceSchedule.CorrespondenceProcessSetup.DaysToStore);
            }
            // SaveDetails on the setup type gates two things below: whether the content is stored
            // on the master, and whether detail rows are created.
            bool bSaveDetails = this.CorrespondenceSchedule.CorrespondenceProcessSetup.CorrespondenceProcessSetupType.SaveDetails == true;
            // Content is copied only when details are saved and the trimmed content is not the
            // default string. Otherwise CorrespondenceXml keeps whatever LoadByKey or an earlier
            // assignment left there.
            if (bSaveDetails == true && p_sCorrespondenceContent.Trim() != NullDefault.StringDefault)
            {
                this.CorrespondenceXml = p_sCorrespondenceContent.Trim();
            }
            // The XML path replaces the stored one only when it is non-blank after trimming.
            if (p_sCorrespondenceXmlPath.Trim() != NullDefault.StringDefault)
            {
                this.CorrespondenceXmlPath = p_sCorrespondenceXmlPath.Trim();
            }

            // With zero contact rows, neither the master nor any detail is written. The result
            // then reflects only the LoadByKey call, if one ran.
            if (p_dtContacts.Rows.Count > 0)
            {
                if (this.IsLoaded)
                {
                    l_enumResult += this.Update();
                }
                else
                {
                    l_enumResult += this.Add();
                }
                // create corrdetail from Contacts
                if (bSaveDetails == true && p_sCorrespondenceContent.Trim() != NullDefault.StringDefault)
                {
                    // Runs after the master Add or Update. Each detail row takes this object's
                    // CorrespondenceKey as its CORRKEY.
                    l_enumResult += CreateCorrespondenceDetail(p_dtContacts);
                }
            }
            ServerApplication.LogEntry("Correspondence:SaveCorrespondence()", ResultSeverity.Debug, 0, string.Format("Finished save correspondence process for correspondence schedule key {0}", p_objCorrespondenceSchedule.CorrespondenceScheduleKey));

            return l_enumResult;
        }
        #endregion SaveCorrespondence()

        #region "CreateCorrespondenceDetail()"
        /// <summary>
        /// Creates and saves the correspondence details from contacts
        /// </summary>
        /// <param name="presortedContacts">Sorted Contact Info</param>
        /// <returns>Save Result</returns>
        public Result CreateCorrespondenceDetail(DataTable presortedContacts)
        {
            #region "Local Variables"
            // Two paths build the details. XML content is sliced per entity and bulk inserted
            // through Builder. Any other content, or the markers "CrystalReport" and "SSRS", adds
            // one ICorrespondenceDetail component per row to CorrespondenceDetails and saves that
            // collection.
            Result l_enumResult = Result.Success;
            ServerApplication.LogEntry("Correspondence:CreateCorrespondenceDetail()", ResultSeverity.Debug, 0, string.Format("Started save correspondence detail process for correspondence key {0}", CorrespondenceKey));
            // Only the non-XML path below uses this collection; the XML path writes rows through
            // Builder instead.
            ICorrespondenceDetailCollection l_cllCorrDetails = this.CorrespondenceDetails;
            string l_strCorrespondenceXml = NullDefault.StringDefault;
            string l_strSaveCorrXMLWelririxNode = NullDefault.StringDefault;
            // Starts as the setup type's moniker. It may be replaced by the caller's moniker from
            // the serialized parameters, and its final value decides whether bill chart images are
            // created.
            string l_strCorrProcessSetupTypeMoniker = this.CorrespondenceSchedule.CorrespondenceProcessSetup.CorrespondenceProcessSetupType.Moniker;
            bool l_blHasCustomEmailSubject = NullDefault.BoolDefault;
            XPathDocument l_xpathDoc = null;
            bool l_blCreateImages = NullDefault.BoolDefault;

            // Check if CustomEmailSubject column exists
            foreach (DataColumn dc in presortedContacts.Columns)
            {
                // CustomEmailSubject is an optional column. The flag lets the loops skip reading
                // it, because DataRow's string indexer throws when a column name does not exist.
                if (dc.ColumnName == "CustomEmailSubject")
                {
                    l_blHasCustomEmailSubject = true;
                    break;
                }
            }
            #endregion "Local Variables"

            try
            {
                // Content that is non-empty and is neither "CrystalReport" nor "SSRS" is treated
                // as XML to slice per entity. Everything else takes the component path in the else
                // branch.
                if (this.CorrespondenceXml != NullDefault.StringDefault && this.CorrespondenceXml.Trim() != "CrystalReport" && this.CorrespondenceXml.Trim() != "SSRS") 
                {
                    ServerApplication.LogEntry("Correspondence:CreateCorrespondenceDetail()", ResultSeverity.Debug, 0, string.Format("Started save correspondence detail process for keyword type of correspondence with bulk insert"));
                    // The node argument from the setup type names the XML element that holds each
                    // entity. When it is empty, the name is worked out from the schedule's
                    // serialized parameters instead.
                    l_strSaveCorrXMLWelririxNode = this.CorrespondenceSchedule.CorrespondenceProcessSetup.CorrespondenceProcessSetupType.XmlNodeArgument;
                    if (l_strSaveCorrXMLWelririxNode == null || l_strSaveCorrXMLWelririxNode == NullDefault.StringDefault)
                    {
                        // If XMLNodeArg is not defined then need to fetch from serialized properties
                        object l_crpReportParameters = default(CorrespondenceReportParameters);
                        // When deserialization fails, the node name stays empty. The check below
                        // then adds its own error and returns.
                        l_enumResult += CorrespondenceUtility.DeSerializeParameterListXMLToObject (this.CorrespondenceSchedule.XMLParameterList, ref l_crpReportParameters);
                        if (l_enumResult.IsSuccess)
                        {
                            l_strCorrProcessSetupTypeMoniker = ((CorrespondenceReportParameters)l_crpReportParameters).CallerPrimaryBusinessObjectMoniker;
                            // The node name is the last dot-separated segment of the caller
                            // moniker, upper-cased. "Welririx.Billing.BillRun" gives "BILLRUN". A
                            // moniker without a dot gives the whole string, because LastIndexOf
                            // returns -1 and -1 + 1 = 0.
                            int l_iLastIndex = l_strCorrProcessSetupTypeMoniker.LastIndexOf('.') + 1;
                            l_strSaveCorrXMLWelririxNode = l_strCorrProcessSetupTypeMoniker.Substring(l_iLastIndex).ToUpper();
                        }                       
                    }
                    // Read here but used only after the bulk insert, to decide whether chart
                    // images are made.
                    l_blCreateImages = this.CorrespondenceSchedule.CorrespondenceProcessSetup.CorrespondenceProcessSetupType.CreateImages;
                    // Returns before any XML is parsed or any row is staged, so nothing is
                    // inserted without a node name.
                    if (l_strSaveCorrXMLWelririxNode == null || l_strSaveCorrXMLWelririxNode == NullDefault.StringDefault)
                    {
                        l_enumResult += new Result(2, ResultSeverity.Error, "XML Node Argument is empty in CreateCorrespondenceDetail()");
                        return l_enumResult;
                    }
                    l_strCorrespondenceXml = Converter.CastToString(this.CorrespondenceXml);
                    // The whole correspondence XML is parsed once, as UTF-8 bytes, into an
                    // XPathDocument. Every contact row is then looked up through this one
                    // navigator instead of reparsing per row.
                    MemoryStream l_StmCorrDetail = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(l_strCorrespondenceXml));
                    l_xpathDoc = new XPathDocument(l_StmCorrDetail);
                    XPathNavigator l_xpathNav = l_xpathDoc.CreateNavigator();

                    // Each contact row stages one insert row on Builder. Nothing reaches the
                    // database until Execute runs after the loop.
                    foreach (DataRow sr in presortedContacts.Rows)
                    {
                        string l_strSaveCorrXML = NullDefault.StringDefault;
                        if (l_strCorrespondenceXml != NullDefault.StringDefault && l_strCorrespondenceXml != "CrystalReport" && l_strCorrespondenceXml != "SSRS" && l_strSaveCorrXMLWelririxNode != NullDefault.StringDefault)
                        {
                            // The query selects the child of the WELRIRIX root whose element name
                            // is the node argument and whose ID attribute equals this row's
                            // EntityKey. For example, EntityKey 1001 and node BILLRUN give
                            // WELRIRIX/BILLRUN[@ID='1001'].
                            string xpathquery = "WELRIRIX/" + l_strSaveCorrXMLWelririxNode + "[@ID='" + sr["EntityKey"] + "']";
                            XPathNavigator xnav = l_xpathNav.SelectSingleNode(xpathquery);
                            if (xnav != null)
                            {
                                // The matched node is wrapped in its own WELRIRIX root, so each
                                // detail holds a complete document that
                                // TransformCorrespondenceText can load by itself.
                                l_strSaveCorrXML = "<WELRIRIX>" + xnav.OuterXml + "</WELRIRIX>";
                            }
                            else
                            {
                                // When no element matches, this message goes into CORRDETAILXML in
                                // place of XML, so the row is still inserted. For example, node
                                // BILLRUN and EntityKey 1001 give "XML Node Argument is Not
                                // Defined for BILLRUN 1001".
                                l_strSaveCorrXML = "XML Node Argument is Not Defined for " + l_strSaveCorrXMLWelririxNode + " " + sr["EntityKey"].ToString();
                            }
                        }

                        // Ties the staged values to the contact row. The row must have ContactKey,
                        // DeliveryOption, EntityKey and SortSequence columns. BODY, both detail
                        // file and text columns, and the MODBY/MODDTTM columns are set to DBNull,
                        // while ADDDTTM takes the current local time.
                        Builder.AssociateWith(sr)
                            .SetValueFor("ADDBY", this.UserInfo.UserName, typeof (string))
                            .SetValueFor("ADDDTTM", DateTime.Now, typeof (DateTime))
                            .SetValueFor("BODY", DBNull.Value, typeof (string))
                            .SetValueFor("CONTACT", Converter.CastToInt(sr["ContactKey"]), typeof (int))
                            .SetValueFor("CORRDELIVERY", Converter.CastToInt(sr["DeliveryOption"]), typeof (int))
                            .SetValueFor("CORRDETAILFILEPATH", DBNull.Value, typeof (string))
                            .SetValueFor("CORRDETAILTEXT", DBNull.Value, typeof (string))
                            .SetValueFor("CORRDETAILXML", l_strSaveCorrXML, typeof (string))
                            .SetValueFor("CORRKEY", CorrespondenceKey, typeof (int))
                            .SetValueFor("ENTITYKEY", Converter.CastToInt(sr["EntityKey"]), typeof(int))
                            .SetValueFor("MODBY", DBNull.Value, typeof (string))
                            .SetValueFor("MODDTTM", DBNull.Value, typeof (DateTime))
                            .SetValueFor("SORTSEQUENCE", Converter.CastToInt(sr["SortSequence"]), typeof (int));

                        // A null, empty or whitespace-only email is stored as DBNull rather than
                        // as an empty string.
                        if (sr["EMail"] != DBNull.Value && sr["EMail"].ToString().Trim() != NullDefault.StringDefault)
                        {
                            Builder.SetValueFor("CONTACTEMAIL", Converter.CastToString(sr["EMail"]), typeof (string));
                        }
                        else
                        {
                            Builder.SetValueFor("CONTACTEMAIL", DBNull.Value, typeof(string));
                        }

                        // SUBJECT is filled only when the optional column exists and holds
                        // non-blank text; otherwise it is DBNull.
                        if (l_blHasCustomEmailSubject && sr["CustomEmailSubject"].ToString().Trim() != NullDefault.StringDefault)
                        {
                            Builder.SetValueFor("SUBJECT", Converter.CastToString(sr["CustomEmailSubject"]), typeof (string));
                        }
                        else
                        {
                            Builder.SetValueFor("SUBJECT", DBNull.Value, typeof (string));
                        }

                    }

                    // One Execute call writes every staged row, and AffectedRecords receives the
                    // count through the ref argument.
                    int AffectedRecords = 0;
                    l_enumResult += Builder.Execute(false, ref AffectedRecords);
                    // Clearing the values and dropping the builder makes the next call create a
                    // new builder, with no rows left over from this batch.
                    Builder.ClearValues();
                    _builder = null;

                    // Chart images are made only when the setup type asks for them and the
                    // moniker, possibly taken from the caller's parameters, is exactly
                    // "Welririx.Billing.BillRun". Failures inside the image step never fail this
                    // method.
                    if (l_blCreateImages == true && l_strCorrProcessSetupTypeMoniker == "Welririx.Billing.BillRun")
                    {
                        l_enumResult += this.CreateCorrespondenceDetailImage(CorrespondenceImageCategory.SeasonalUsage);
                    }
                    ServerApplication.LogEntry("Correspondence:CreateCorrespondenceDetail()", ResultSeverity.Debug, 0, string.Format("Finished save correspondence detail process for keyword type of correspondence with bulk insert"));
                }
                else
                {
                    ServerApplication.LogEntry("Correspondence:CreateCorrespondenceDetail()", ResultSeverity.Debug, 0, string.Format("Started save correspondence detail process for non keyword type of correspondence"));
                    // Each contact row becomes one detail component added to the collection.
                    // Nothing is written until the collection's Update further down.
                    foreach (DataRow sr in presortedContacts.Rows)
                    {
                        ICorrespondenceDetail l_objCorrDetail =
                            ServerApplication.NewComponent<ICorrespondenceDetail>();

                        // When NewComponent returns null, that row is skipped and no error is
                        // recorded for it.
                        if (l_objCorrDetail != null)
                        {
                            l_objCorrDetail.Contact = Converter.CastToInt(sr["ContactKey"]);
                            // Enum.Parse accepts either the name or the numeric text of a
                            // CorrespondenceDelivery value. An unrecognised value throws, and the
                            // catch below then ends the loop, so the collection is never saved.
                            l_objCorrDetail.CorrespondenceDelivery =
                                (CorrespondenceDelivery) Enum.Parse
                                    (typeof (CorrespondenceDelivery),
                                        Converter.CastToString(sr["DeliveryOption"]));
                            l_objCorrDetail.EntityKey =
                                Converter.CastToInt(sr["EntityKey"]);
                            // Unlike the XML path, the email is copied as-is and not turned into a
                            // null value when it is blank.
                            l_objCorrDetail.ContactEMail =
                                Converter.CastToString(sr["EMail"]);

                            if (l_blHasCustomEmailSubject && sr["CustomEmailSubject"].ToString().Trim() != NullDefault.StringDefault)
                            {
                                // The subject is trimmed here, whereas the XML path stores it
                                // untrimmed.
                                l_objCorrDetail.Subject = Converter.CastToString(sr["CustomEmailSubject"]).Trim();
                            }
                            
                            l_enumResult += l_cllCorrDetails.Add(l_objCorrDetail);
                        }
                    }

                    // The collection is saved only when every add succeeded and at least one
                    // detail exists, so a partial set is never written.
                    if (l_enumResult.IsSuccess && l_cllCorrDetails.Count > 0)
                    {
                        ServerApplication.LogEntry("Correspondence:CreateCorrespondenceDetail()", ResultSeverity.Debug, 0,  string.Format("Ready to save correspondence detail collection with {0} record(s)",  l_cllCorrDetails.Count.ToString()));
                        l_enumResult += l_cllCorrDetails.Update();
                    }
                    ServerApplication.LogEntry("Correspondence:CreateCorrespondenceDetail()", ResultSeverity.Debug, 0, string.Format("Finished save correspondence detail process for non keyword type of correspondence"));
                }
            }
            catch (Exception exc)
            {
                // An exception on either path becomes error 2. On the XML path, a throw inside the
                // row loop means Execute never runs, so no rows of that batch are inserted.
                l_enumResult += new Result(2,
                    ResultSeverity.Error, "Exception in CreateCorrespondenceDetail()",
                    exc);
            }

            ServerApplication.LogEntry("Correspondence:CreateCorrespondenceDetail()", ResultSeverity.Debug, 0, string.Format("Finished save correspondence detail process for correspondence key {0}", CorrespondenceKey));
            return l_enumResult;
        }

        /// <summary>
        /// Method to create Image Paths for Correspondence Detail
        /// </summary>
        /// <param name="corrImageCategory">Correspondence Image category type</param>
        /// <returns>Save Results</returns>
        private Result CreateCorrespondenceDetailImage(CorrespondenceImageCategory corrImageCategory)
        {
            #region "variables"
            // Loads the saved details joined to their bills, asks an image component for a chart
            // image path for each account and bill, and collects the images against their detail
            // keys before saving the collection. Any failure is logged and then turned into
            // Success.
            Result l_enumResult = Result.Success;
            ICorrespondenceImageCollection l_cllCorrImages = ServerApplication.NewComponent<ICorrespondenceImageCollection>(this.UserInfo);
            DataSet corrDetails = new DataSet();
            string l_strImageResult = NullDefault.StringDefault;
            #endregion "variables"
            try
            {
                // When no details join to a bill, LoadCorrespondenceDetails returns an error. The
                // loop and the save are then skipped, and the error is later swallowed.
                l_enumResult += this.LoadCorrespondenceDetails(ref corrDetails);
                if (l_enumResult.IsSuccess)
                {
                    foreach (DataRow corrDetailRow in corrDetails.Tables[0].Rows)
                    {
                        ICorrespondenceImage l_objCorrImage =
                            ServerApplication.NewComponent<ICorrespondenceImage>(this.UserInfo);
                        if (l_objCorrImage != null)
                        {
                            // The image path comes back through the out argument; both the account
                            // key and the bill key come from the joined query row.
                            Result l_enumImageResult = l_objCorrImage.GetBillConsumptionChartImage(Converter.CastToInt(corrDetailRow["ACCOUNTKEY"]), Converter.CastToInt(corrDetailRow["ENTITYKEY"]), corrImageCategory, out l_strImageResult);
                            l_enumResult += l_enumImageResult;
                            if (l_enumImageResult.IsSuccess)
                            {
                                // Links the image to its detail row through CORRDETAILKEY from the
                                // same query row.
                                l_objCorrImage.CorrespondenceDetail.CorrespondenceDetailKey = Converter.CastToInt(corrDetailRow["CORRDETAILKEY"]);
                                l_objCorrImage.CorrespondenceImageCategory = corrImageCategory;
                                l_objCorrImage.CorrespondenceImagePath = l_strImageResult;
                                l_enumResult += l_cllCorrImages.Add (l_objCorrImage);
                            }
                            else 
                            {
                                // A failed image for one detail adds an error but does not stop
                                // the loop, so the remaining details still get their images.
                                l_enumResult += new Result (2, ResultSeverity.Error,
                                            "Failed to get bill consumption chart image in CreateCorrespondenceDetailImage()");
                            }
                        }
                        else
                        {
                            // NULL Correspondence Image
                            l_enumResult += new Result(1, ResultSeverity.Error,
                                "NULL Correspondence Image component in CreateCorrespondenceDetailImage().");
                        }
                    }

                    // IsLoaded on the collection chooses between Update and Add for saving the
                    // gathered images.
                    if (l_cllCorrImages.IsLoaded)
                    {
                        l_enumResult += l_cllCorrImages.Update();
                    }
                    else
                    {
                        l_enumResult += l_cllCorrImages.Add();
                    }
                }
            }
            catch (Exception exc)
            {
                l_enumResult += new Result(2,
                    ResultSeverity.Error, "Exception in CreateCorrespondenceDetailImage()",
                    exc);
            }

            // Any failure, including exceptions, is logged with its result and replaced by
            // Success. Image problems therefore never fail CreateCorrespondenceDetail, and the
            // details stay saved without images.
            if (!l_enumResult.IsSuccess)
            {
                ServerApplication.LogEntry("Create Correspondence Detail Image process failed. System will save correspondence detail without correspondence image.", l_enumResult);
                l_enumResult = Result.Success;
            }

            return l_enumResult;
        }
        #endregion "CreateCorrespondenceDetail()"
        #region "GetImageAndMime()"
        /// <summary>
        /// Gets correspondence image path and mime
        /// </summary>
        /// <param name="correspondenceSetup">Correspondence Setup Details</param>
        /// <param name="entityKey">Bill Key</param>
        /// <param name="correspondenceKey">Correspondence Key</param>
        /// <param name="correspondenceOutputStream">MemoryStream object containing the bytes of the created image</param>
        /// <param name="correspondenceOutputMime">XSL Mime</param>
        /// <returns>Operation Result</returns>
        public Result GetImageAndMime(ICorrespondenceProcessSetup correspondenceSetup, int entityKey, int correspondenceKey, ref MemoryStream correspondenceOutputStream, ref string correspondenceOutputMime)
        {
            // Three steps run in order: load the stored detail XML, find the XSLT path and MIME
            // type, then transform. Each later step runs only if everything before it succeeded.
            Result l_enumResult = Result.Success;
            string l_strSavedCorrOutputText = NullDefault.StringDefault;
            string l_strXsltTemplatePath = NullDefault.StringDefault;

            l_enumResult = this.LoadCorrespondenceOutputText(ref l_strSavedCorrOutputText, entityKey, correspondenceKey);
            if (l_enumResult.IsSuccess)
            {
                // GetXsltMimeInfo writes correspondenceOutputMime only when the report's output
                // type is non-empty. Otherwise the caller's value is left as it was.
                l_enumResult += this.GetXsltMimeInfo(ref l_strXsltTemplatePath, ref correspondenceOutputMime, correspondenceSetup);
            }
            if (l_enumResult.IsSuccess)
            {
                l_enumResult += this.TransformCorrespondenceText(l_strSavedCorrOutputText, l_strXsltTemplatePath, ref correspondenceOutputStream);
            }
            return l_enumResult;
        }

        #region "LoadCorrespondenceOutputText()"
        /// <summary>
        /// Method to load saved correspondence detail xml for particular bill key
        /// </summary>
        /// <param name="savedCorrespondenceOutputText">output xml</param>
        /// <param name="entityKey">Bill Key</param>
        /// <param name="correspondenceKey">Correspondence Key</param>
        /// <returns>Operation Result</returns>
        private Result LoadCorrespondenceOutputText(ref string savedCorrespondenceOutputText, int entityKey, int correspondenceKey)
        {
            #region "Variables"
            Result l_enumResult = Result.Success;
            String l_sCommand = NullDefault.StringDefault;
            DataSet l_SPReturn = new DataSet();
            StringBuilder l_sqlBuilder = new StringBuilder();
            StringBuilder l_sqlFromBuilder = new StringBuilder();
            StringBuilder l_sqlWhereBuilder = new StringBuilder();
            StringBuilder l_sqlMasterBuilder = new StringBuilder();
            Data.DBParameterCollection l_objParamCollection = new Data.DBParameterCollection();
            // The entity key and the correspondence key go in as @p1 and @p2 parameters rather
            // than being pasted into the SQL text.
            l_objParamCollection.Add(new Data.DBParameter("@p1", entityKey, DbType.Int32));
            l_objParamCollection.Add(new Data.DBParameter("@p2", correspondenceKey, DbType.Int32));
            #endregion "Variables"

            l_sqlBuilder.Append("SELECT cd.CORRDETAILXML ");
            l_sqlFromBuilder.Append("FROM CORE_CORRESPONDENCE.CORRDETAIL cd ");
            l_sqlWhereBuilder.Append("WHERE cd.ENTITYKEY = @p1 AND cd.CORRKEY = @p2");

            // The pieces end in spaces, so they join into "SELECT cd.CORRDETAILXML FROM
            // CORE_CORRESPONDENCE.CORRDETAIL cd WHERE cd.ENTITYKEY = @p1 AND cd.CORRKEY = @p2".
            l_sqlMasterBuilder.Append(l_sqlBuilder.ToString() + l_sqlFromBuilder + l_sqlWhereBuilder);
            l_sCommand = l_sqlMasterBuilder.ToString();

            try
            {
                if (l_sCommand != null)
                    l_enumResult = this.ExecuteSelectQuery(l_sCommand, ref l_SPReturn, l_objParamCollection);

                // Only the first column of the first row is used, so if several details share both
                // keys, the first row the query returns wins. No rows gives error 4 and leaves the
                // output text unchanged.
                if (l_enumResult.IsSuccess && l_SPReturn.Tables[0].Rows.Count > 0)
                {
                    savedCorrespondenceOutputText = Converter.CastToString(l_SPReturn.Tables[0].Rows[0].ItemArray[0]);
                }
                else
                {
                    l_enumResult += new Result(4,
                        ResultSeverity.Error, "View Image Output Data is not available in LoadCorrespondenceOutputText()");
                }
            }
            catch (Exception exc)
            {
                l_enumResult += new Result(2, ResultSeverity.Error,
                    "Exception in LoadCorrespondenceOutputText()", exc);
            }
            return l_enumResult;
        }
        #endregion "LoadCorrespondenceOutputText()"

        #region "TransformCorrespondenceText()"
        /// <summary>
        /// Method to transform correspondence output with correspondence processtype xsl
        /// </summary>
        /// <param name="correspondenceOutputText">Correspondence Output Text (SQL XML)</param>
        /// <param name="xsltPath">Path of XSLT to perform the transform</param>
        /// <param name="correspondenceOutputStream">Return Value is a MemoryStream object containing the results of the transformation</param>
        /// <returns>Operation Result</returns>
        private Result TransformCorrespondenceText(string correspondenceOutputText, string xsltPath, ref MemoryStream correspondenceOutputStream)
        {
            // Loads the detail XML, applies the XSLT found at xsltPath, and writes the UTF-8
            // output into the caller's stream at its current position. Any exception becomes error
            // 2.
            Result l_enumResult = Result.Success;

            #region "Images"
            try
            {
                XmlDataDocument xmlDoc = new XmlDataDocument();
                // Setting XmlResolver to null stops LoadXml from fetching external resources, such
                // as DTDs, named in the stored XML.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(correspondenceOutputText);
                XslTransform xslTrans = new XslTransform();
                // XslTransform loads the stylesheet from the path taken from the view report's
                // KeywordReportXSLTFile.
                xslTrans.Load(xsltPath);
			    XmlTextWriter xw = new XmlTextWriter(correspondenceOutputStream, System.Text.Encoding.UTF8);
				// Runs without XSLT arguments or a resolver; the output goes through the writer
				// into correspondenceOutputStream.
				xslTrans.Transform(xmlDoc, null, xw, null);
            }
            catch (Exception exc)
            {
                l_enumResult += new Result(2, ResultSeverity.Error,
                    "Exception in TransformCorrespondenceText()", exc);
            }
            #endregion "Images"
            return l_enumResult;
        }
        #endregion "TransformCorrespondenceText()"

        #region "GetXsltMimeInfo()"
        /// <summary>
        /// Method to load correspondence process type to get xsl template path and content type to pass to Output.aspx
        /// </summary>
        /// <param name="xsltTemplatePath">Out param XSL Template path</param>
        /// <param name="mime">Out param Mime</param>
        /// <param name="correspondenceSetup">corr setup</param>
        /// <returns>Operation Result</returns>
        private Result GetXsltMimeInfo(ref string xsltTemplatePath, ref string mime, ICorrespondenceProcessSetup correspondenceSetup)
        {
            // Creates the correspondence report component, loads the view report the setup names,
            // and copies its output type to mime and its XSLT file to xsltTemplatePath. A null
            // setup returns Success with both outputs unchanged.
            Result l_enumResult = Result.Success;
            if (correspondenceSetup != null)
            {
                ICorrespondenceReport l_objCorrReport =
                    ServerApplication.NewComponent(m_sCorrespondenceReport_Moniker, this.UserInfo) as
                    ICorrespondenceReport;

                if (l_objCorrReport != null)
                {
                    // Only ViewReport values above 1 are loaded. For example, 1 returns error
                    // 3646004 right away, while 5 sets ReportId 5 and calls Load.
                    if (correspondenceSetup.ViewReport > 1)
                        // default's to 1 but could be blank if none attached
                    {
                        l_objCorrReport.ReportId = correspondenceSetup.ViewReport;
                        l_enumResult = l_objCorrReport.Load();
                    }
                    else
                    {
                        l_enumResult += new Result(3646004,
                            ResultSeverity.Error, " Invalid View Report Id in GetXsltMimeInfo " +
                            Converter.ResultToString(l_enumResult));
                        return l_enumResult;
                    }
                }

                // If the component could not be created, the report did not load, or Load failed,
                // this falls through to error 3646013.
                if (l_enumResult.IsSuccess && l_objCorrReport != null && l_objCorrReport.IsCorrespondenceReportLoaded)
                {
                    // A successful load that reports no data adds error 2 and does not touch the
                    // outputs.
                    if (!(l_enumResult.IsNoDataFound))
                    {
                        // Both outputs are overwritten only when the report's value is non-empty.
                        // An empty value leaves the caller's value in place.
                        if (l_objCorrReport.ReportOutputType.Length > 0)
                        {
                            mime = l_objCorrReport.ReportOutputType.ToString();
                        }
                        if (l_objCorrReport.KeywordReportXSLTFile.Length > 0)
                        {
                            xsltTemplatePath = l_objCorrReport.KeywordReportXSLTFile.Trim();
                        }
                    }
                    else
                    {
                        l_enumResult += new Result(2,
                            ResultSeverity.Error, " NoDataFound for CorrespondenceProcessSetup " +
                            Converter.ResultToString(l_enumResult));
                    }
                }
                else
                {
                    l_enumResult += new Result(3646013,
                        ResultSeverity.Error, " Failed to load View Report in GetXsltMimeInfo " +
                        Converter.ResultToString(l_enumResult));
                }
            }
            return l_enumResult;
        }
        #endregion "GetXsltMimeInfo()"
        #endregion "GetImageAndMime()"

        #region "ExecuteSelectQuery()"
        /// <summary>
        /// Method to Execute Select Query
        /// </summary>
        /// <param name="p_sSqlQuery">Sql to execute</param>
        /// <param name="p_SPReturn">Out param Returns</param>
        /// <param name="p_objParamCollection">Sql parameters</param>
        /// <returns>Operation Result</returns>
        private Result ExecuteSelectQuery(string p_sSqlQuery, ref DataSet p_SPReturn, Data.DBParameterCollection p_objParamCollection)
        {
            Result l_enumResult = Result.Success;
            try
            {
                // Runs the SQL with its parameters on the user's provider, filling p_SPReturn. A
                // failed result gets an extra error 2 that includes the text of the failure.
                l_enumResult += DataServices.ExecSQL(this.UserInfo.GetProvider(), p_sSqlQuery, p_objParamCollection,
                    ref p_SPReturn);

                if (!(l_enumResult.IsSuccess))
                {
                    l_enumResult += new Result(2, ResultSeverity.Error, "SQL query failed in ExecuteSelectQuery()."
                        + Converter.ResultToString(l_enumResult));
                }
            }
            catch (Exception exc)
            {
                // The error text carries the exception and the current stack trace, so the log
                // shows where the query was called from.
                l_enumResult += new Result(2, ResultSeverity.Error,
                    "Exception occurred in ExecuteSelectQuery()."
                    + exc.ToString() + " StackTrace=" +
                    Environment.StackTrace, exc);
            }
            return l_enumResult;
        }
        #endregion "ExecuteSelectQuery()"

        #region "LoadCorrespondenceDetails"
        /// <summary>
        /// Method to Load Correspondence Details
        /// </summary>
        /// <param name="correspondenceDetails">Out param with Saved Correspondence Details</param>
        /// <returns>Operation Result</returns>
        private Result LoadCorrespondenceDetails(ref DataSet correspondenceDetails)
        {
            Result l_enumResult = Result.Success;
            String l_sCommand = NullDefault.StringDefault;
            Data.DBParameterCollection l_objParamCollection = new Data.DBParameterCollection();
            // The correspondence key from this object is the only filter, so every detail of this
            // correspondence is considered.
            l_objParamCollection.Add(new Data.DBParameter("@p1", CorrespondenceKey, DbType.Int32));

            // Joining BILLING.BILL for getting account key
            l_sCommand =
            @"SELECT cd.ENTITYKEY, cd.CORRDETAILKEY, b.ACCOUNTKEY FROM CORE_CORRESPONDENCE.CORRDETAIL cd
				INNER JOIN BILLING.BILL b ON cd.ENTITYKEY = b.BILLKEY WHERE cd.CORRKEY = @p1";

            try
            {
                l_enumResult = ExecuteSelectQuery(l_sCommand, ref correspondenceDetails, l_objParamCollection);

                // A failed query or an empty result gives error 4, and
                // CreateCorrespondenceDetailImage then creates no images.
                if (!l_enumResult.IsSuccess || correspondenceDetails.Tables[0].Rows.Count == 0)
                {
                    l_enumResult += new Result(4,
                        ResultSeverity.Error, "View Image Output Data is not available in LoadCorrespondenceOutputText()");
                }
            }
            catch (Exception exc)
            {
                l_enumResult += new Result(2, ResultSeverity.Error,
                    "Exception in LoadCorrespondenceOutputText()", exc);
            }
            return l_enumResult;
        }
        #endregion "LoadCorrespondenceDetails"

        #region "SeparateFilePathAndName()"
        /// <summary>
        /// Method to separate FilePath and FileName
        /// </summary>
        /// <param name="p_sFilePathAndName">FilePath/to/SomeFile.ext</param>
        /// <param name="p_sFileName">Out param with FileName</param>
        /// <param name="p_sFilePath">Out param with FilePah</param>
        /// <returns>Operation Result</returns>
        private Result SeparateFilePathAndName(string p_sFilePathAndName, out string p_sFilePath, out string p_sFileName)
        {
            // Splits at the last backslash, and the path keeps that trailing backslash. For
            // example, "C:\Out\letter.pdf" has its last backslash at index 6, so LastIndex is 7,
            // the path is "C:\Out\" and the name is "letter.pdf".
            Result l_enumResult = Result.Success;
            p_sFilePath = NullDefault.StringDefault;
            p_sFileName = NullDefault.StringDefault;
            try
            {
                if (p_sFilePathAndName != null)
                {
                    // Without a backslash, LastIndexOf returns -1 and LastIndex becomes 0, so the
                    // path is empty and the whole string is the name. Forward slashes are not
                    // treated as separators.
                    int LastIndex = p_sFilePathAndName.LastIndexOf('\\') + 1;
                    p_sFilePath = p_sFilePathAndName.Substring(0, LastIndex);
                    p_sFileName = p_sFilePathAndName.Substring(LastIndex);
                }
            }
            catch (Exception exc)
            {
                l_enumResult += new Result(2, ResultSeverity.Error, "UNHANDLED exception occoured in SeparateFilePathAndName(). " + exc.Message, exc);
            }
            return l_enumResult;
        }
        #endregion "SeparateFilePathAndName()"
        #endregion Public Methods
    }
}
#endregion
