/*
 * Keeps scheduled correspondence records and drives the batch pass that generates and sends their
 * correspondence. Run first takes the schedules the collection loads for creation. It moves them
 * all to Processing in one bulk update, generates each one and writes Created or Failed back per
 * record, then does the same for schedules loaded for sending with Sent or SendFailed. When a stop
 * flag halts a pass, rows still in Processing are reverted. ScheduleCorrespondence creates a
 * record with business-day create and send dates. Other entry points build a correspondence file
 * from XML and an XSLT, mail it to an account's notice addresses or to each detail's contacts,
 * reset a record for resending, or delete its generated rows and reset it to Initial. Failures go
 * into Result objects and into the record's ExceptionDescription (joined, cut to 600 characters),
 * which the email failure callback writes to and the send methods read after each send.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Runtime.Serialization;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;

using Welririx.Core.BatchProcessing;
using Welririx.Core.BatchManager.BatchTasks;
using UserExceptionProcessType = Welririx.Core.BatchProcessing.UserExceptionProcessType;

namespace Welririx.Core.Correspondence
{
    /// The component CorrespondenceSchedule stores the details of scheduled CorrespondenceProcess records and also generates physical correspondences for scheduled processes.
    [Serializable()]
    public class CorrespondenceSchedule : CorrespondenceScheduleBase, ICorrespondenceSchedule
    {
        #region Constants

        /// <summary>
        /// Savepoint names. Add, Update and Delete each pass their own name to BeginTransaction,
        /// CommitTransaction and RollBackTransaction, so the commit or rollback targets the
        /// savepoint that same method opened.
        /// </summary>
        private const string AddSavePoint = "A_3_4053";
        private const string UpdateSavePoint = "U_3_4053";
        private const string DeleteSavePoint = "D_3_4053";

        /// <summary>
        /// Component monikers passed to ServerApplication.NewComponent, for the schedule collection
        /// used by both batch passes and for the account whose notice addresses LoadMailMessage
        /// reads.
        /// </summary>
        private const string m_sCorrespondenceScheduleCollection_Moniker = "Welririx.Core.Correspondence.CorrespondenceScheduleCollection";
        private const string m_sAccount_Moniker = "Welririx.Billing.Account";

        /// <summary>
        /// Marker prefix that CorrespondenceSentFailure puts on the description when recipients
        /// were refused. Both send methods look for it, strip it, and then do not count that send
        /// as an error.
        /// </summary>
        private const string m_sSmtpFailedRecipientsException = "SmtpFailedRecipientsException: ";

        /// <summary>
        /// Moniker of the report component that CreateCorrespondenceFile loads to find the print
        /// report's XSLT.
        /// </summary>
        private const string m_sCorrespondenceReport_Moniker = "Welririx.Core.Report.CorrespondenceReport";

        /// <summary>
        /// Compared with the setup type's moniker in DeleteRecreateCorrespondence; a match adds the
        /// image delete and bill unlink statements to the delete list.
        /// </summary>
        private const string m_sBillRunMoniker = "Welririx.Billing.BillRun";

        #endregion

        #region Member Variables

        /// <summary>
        /// Number of correspondence schedule records evaluated in the run.
        /// </summary>
        private int noOfRecordsEvaluated = NullDefault.IntDefault;

        #endregion

        #region Constructors

        /// <summary>
        /// Public constructor.
        /// </summary>
        public CorrespondenceSchedule()
            : base()
        {
        }

        /// <summary>
        /// Special protected constructor for WebServices serialization and Remoting
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public CorrespondenceSchedule(SerializationInfo info,
            StreamingContext context) :
            base(info, context)
        {
        }

        #endregion

        #region IComponent Implementation

        /// <summary>
        /// Implemented to add component to database.
        /// </summary>
        /// <returns>Result object containing success or failure of component.</returns>
        public override Result Add()
        {
            // Begin, work, then commit or roll back under the same savepoint. If BeginTransaction
            // fails, AddInternal never runs and the begin failure is returned.
            Result res = Result.Success;

            //Begin transaction before adding
            res = this.BeginTransaction(AddSavePoint);
            if (res.IsSuccess)
            {
                try
                {
                    // This performs the add
                    res = this.AddInternal();
                    // On success res is replaced by the commit's result. On failure the rollback's
                    // result is added, so the original failure stays in res.
                    if (res.IsSuccess)
                    {
                        //since the add has succeeded, commit transaction after the add
                        res = this.CommitTransaction(AddSavePoint);
                    }
                    else
                    {
                        //Since the add has failed, rollback the transaction
                        res = res.Add(RollBackTransaction(AddSavePoint));
                    }
                }
                catch (Exception ex)
                {
                    // An exception also rolls back, then adds result code 2031 carrying the
                    // exception. Update and Delete follow the same pattern with 2032 and 2033.
                    res = res.Add(RollBackTransaction(AddSavePoint));
                    res = res.Add(new Result(2031,
                        ResultSeverity.Error, ex));
                }
            }

            return res;
        }

        /// <summary>
        /// Update the data layer for the component.
        /// </summary>
        /// <returns>Result object containing success or failure of component.</returns>
        public override Result Update()
        {
            Result res = Result.Success;

            //Begin transaction before update
            res = this.BeginTransaction(UpdateSavePoint);
            if (res.IsSuccess)
            {
                try
                {
                    // This performs the update
                    res = this.UpdateInternal();
                    if (res.IsSuccess)
                    {
                        //since the update has succeeded, commit transaction after the update
                        res = this.CommitTransaction(UpdateSavePoint);
                    }
                    else
                    {
                        //Since the update has failed, rollback the transaction
                        res = res.Add(RollBackTransaction(UpdateSavePoint));
                    }
                }
                catch (Exception ex)
                {
                    res = res.Add(RollBackTransaction(UpdateSavePoint));
                    res = res.Add(new Result(2032,
                        ResultSeverity.Error, ex));
                }
            }

            return res;
        }

        /// <summary>
        /// Delete record from database.
        /// </summary>
        /// <returns>Result object containing success or failure of component.</returns>
        public override Result Delete()
        {
            Result res = Result.Success;

            //Begin transaction before delete
            res = this.BeginTransaction(DeleteSavePoint);
            if (res.IsSuccess)
            {
                try
                {
                    // The DeleteInternal method performs the delete
                    res = this.DeleteInternal();
                    if (res.IsSuccess)
                    {
                        //since the delete has succeeded, commit transaction after the delete
                        res = this.CommitTransaction(DeleteSavePoint);
                    }
                    else
                    {
                        //Since the delete has failed, rollback the transaction
                        res = res.Add(RollBackTransaction(DeleteSavePoint));
                    }
                }
                catch (Exception ex)
                {
                    res = res.Add(RollBackTransaction(DeleteSavePoint));
                    res = res.Add(new Result(2033,
                        ResultSeverity.Error, ex));
                }
            }

            return res;
        }


        #region ICorrespondenceSchedule Members

        /// <summary>
        /// Implemented to halt the running of a task manager task. Since there will only be one task runner,
        /// this is empty function.
        /// </summary>
        /// <returns>Result object containing any issues encountered.</returns>
        public Result Halt(IWelririxBatchTask p_TaskRunner)
        {
            // There is nothing to stop: the task runner is not used and success is returned.
            Result res = Result.Success;

            return (res);
        }

        /// <summary>
        /// Implemented to perform the actual running of a task manager task. This will:
        /// - Create the correspondences for all correspondence schedules that are due to be created.
        /// - Send the correspondences for all correspondence schedules that are due to be sent.
        /// - Log a summary of the run and, on failure, log the exceptions into the process log.
        /// </summary>
        /// <param name="p_TaskRunner">Calling Task Manager - can ask it for information about running.</param>
        /// <returns>Result object containing any issues encountered.</returns>
        public Result Run(IWelririxBatchTask p_TaskRunner)
        {
            Result res = Result.Success;
            DateTime dtRunTimeLog = DateTime.MinValue;

            try
            {
                // Only a Transaction provider with no open transaction is switched to Enhanced. A
                // provider already inside a transaction, or of another type, is kept as it is.
                if (!GetProvider().TransactionHandler.IsOpen && GetProvider().DBProviderType == ProviderType.Transaction)
                {
                    // switch to enhanced provider if not already
                    ServerApplication.SwitchToProvider(this, Welririx.Core.Data.ProviderType.Enhanced).Assert();
                }

                dtRunTimeLog = ServerApplication.GetDateNow();
                if (p_TaskRunner != null)
                {
                    // The task's condition supplies the stop flags used by both passes.
                    CorrespondenceRunTaskCondition condition = p_TaskRunner.Schedule.Task.GetCondition<CorrespondenceRunTaskCondition>();
                    // Do the actual body of running the task - get all the records for this run,
                    // and loop through them, building and sending out correspondence records as appropriate.
                    ServerApplication.LogEntry("CorrespondenceSchedule:Run()", ResultSeverity.Log, 0,
                           String.Format("Started create correspondence process."));
                    // Creation runs before sending, so the send pass loads schedules after the
                    // create pass has written its statuses. A failing create pass does not prevent
                    // the send pass; both results are added to res.
                    res += this.CreateCorrespondence(condition.StopOnError, condition.StopOnPresortFailure);
                    ServerApplication.LogEntry("CorrespondenceSchedule:Run()", ResultSeverity.Log, 0,
                           String.Format("Finished create correspondence process."));

                    ServerApplication.LogEntry("CorrespondenceSchedule:Run()", ResultSeverity.Log, 0,
                           String.Format("Started send correspondence process."));
                    res += this.SendCorrespondence(condition.StopOnError);
                    ServerApplication.LogEntry("CorrespondenceSchedule:Run()", ResultSeverity.Log, 0,
                           String.Format("Finished send correspondence process."));

                    // Logs noOfRecordsEvaluated, which only CreateCorrespondence sets, so
                    // schedules handled by the send pass are not counted.
                    LogSummary();
                }
                else
                {
                    // Without a task runner neither pass runs; the run fails and the finally block
                    // logs it.
                    res += new Result(this, Core.Correspondence.MessageCatalog.ETRNULL, ResultSeverity.Error, "NULL TaskRunner component in Run()");
                }
            }
            catch (Exception e)
            {
                // An exception escaping either pass ends the run here, skipping any later pass and
                // the summary.
                res += new Result(this, Core.Correspondence.MessageCatalog.ETRTRACE, ResultSeverity.Error, "Exception in Correspondence Run(). ", e);
            }
            finally
            {
                // The process log is written only for a failing run, with the whole combined
                // result as its message; the log's own result is added as well.
                if (!res.IsSuccess)
                {
                    // A null task runner has no schedule: the null record's key stands for it.
                    res += LogExceptionsIntoProcessLog(UserExceptionProcessType.Correspondence, res, p_TaskRunner != null ? p_TaskRunner.Schedule.ScheduleKey : 1);
                }
            }

            return (res);
        }

        /// <summary>
        /// Called when the time portion of the schedule passed. Part of the ITaskRunner interface.
        /// Need to do this to satisfy the Task manager's use of the ITaskRunner interface.
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public Result TimeExpired(IWelririxBatchTask task)
        {
            // Nothing happens when the time window passes; success is returned.
            Result res = Result.Success;

            return (res);
        }

        /// <summary>
        /// Schedules a correspondence for distribution.
        /// </summary>
        /// <param name="p_objCorrespondenceProcessSetup">ICorrespondenceProcessSetup object.</param>
        /// <param name="p_sXMLParameterString">XML parameter string.</param>
        /// <returns>Result object.</returns>
        public Result ScheduleCorrespondence(ICorrespondenceProcessSetup p_objCorrespondenceProcessSetup, string p_sXMLParameterString)
        {
            Result res = Result.Success;

            if (p_objCorrespondenceProcessSetup != null)
            {
                // The new record starts Initial and unsent, holding the caller's setup and
                // parameter XML.
                CorrespondenceProcessSetup = p_objCorrespondenceProcessSetup;
                XMLParameterList = p_sXMLParameterString;
                Status = CorrespondenceStatus.Initial;
                IsCorrespondenceSent = false;

                DateTime dtCreateDate;
                // Create date is today's server date plus ScheduledAfterDays, moved by
                // GetCorrespondenceScheduleDate to the first date the business-day lookup returns
                // from there.
                res += this.GetCorrespondenceScheduleDate(DateTimeUtil.GetCurrentDateTime(DateTimeType.Server).Date, p_objCorrespondenceProcessSetup.ScheduledAfterDays, out dtCreateDate);
                ScheduledDate = dtCreateDate;

                DateTime dtSendDate;
                // The send date counts SendAfterDays from the create date, not from today. With
                // ScheduledAfterDays 3 and SendAfterDays 2 it lands about five days out, each step
                // moved to a business day.
                res += this.GetCorrespondenceScheduleDate(dtCreateDate.Date, p_objCorrespondenceProcessSetup.SendAfterDays, out dtSendDate);
                CorrespondenceSendDate = dtSendDate;

                // The account key comes from the parameter XML. res is cumulative here, so a
                // failed date lookup or a failed read both skip the key. A key of 1 or less leaves
                // Account as it was.
                int iAccountKey = 1;
                object objParam = default(CorrespondenceReportParameters);
                res += CorrespondenceUtility.DeSerializeParameterListXMLToObject(XMLParameterList, ref objParam);
                if (res.IsSuccess)
                {
                    iAccountKey = ((CorrespondenceReportParameters)objParam).AccountKey;
                }

                if (iAccountKey > 1)
                {
                    Account = iAccountKey;
                }

                // Add runs whatever the earlier steps returned; their failures are returned
                // together with Add's result.
                res += this.Add();
            }
            else
            {
                res += new Result(this, Core.Correspondence.MessageCatalog.ETRNULL, ResultSeverity.Error, "NULL CorrespondenceProcessSetup component in ScheduleCorrespondence().");
            }

            return res;
        }

        /// <summary>
        /// Creates (saves on file system) correspondence file for download.
        /// </summary>
        /// <param name="p_sCorrespondenceFile">Out parameter that contains correspondence file name.</param>
        /// <returns>Result object.</returns>
        public Result CreateCorrespondenceFileToDownload(out string p_sCorrespondenceFile)
        {
            Result res = Result.Success;
            p_sCorrespondenceFile = NullDefault.StringDefault;

            // If a file already exists at the correspondence's path, CreateCorrespondenceFile
            // returns that path without rebuilding it.
            res += this.CreateCorrespondenceFile(out p_sCorrespondenceFile);
            if (!res.IsSuccess)
            {
                // On failure the stored description is replaced rather than appended, since the
                // existing text passed is empty, and is saved with Update. The path out parameter
                // may already be set by then.
                this.ExceptionDescription = GetTruncatedErrorDescription(string.Empty, res.Description);
                res += this.Update();

                return res;
            }

            return res;
        }

        /// <summary>
        /// Updates correspondence status to resend correspondence.
        /// </summary>
        /// <returns>Result object.</returns>
        public Result UpdateStatusToResendCorrespondence()
        {
            Result res = Result.Success;
            this.IsCorrespondenceSent = false;
            // Only the first correspondence decides. With stored XML the schedule goes back to
            // Created, keeping its generated content. With blank XML, or no correspondence at all,
            // it goes back to Initial.
            if (this.Correspondences.Count > 0)
            {
                ICorrespondence objCorrespondence = (ICorrespondence)this.Correspondences[0];
                if (objCorrespondence.CorrespondenceXml.Trim().Equals(""))
                {
                    this.Status = CorrespondenceStatus.Initial;
                }
                else
                {
                    this.Status = CorrespondenceStatus.Created;
                }
            }
            else
            {
                this.Status = CorrespondenceStatus.Initial;
            }
            // The old failure text is cleared along with the sent flag, and all changes are saved
            // together by Update.
            this.ExceptionDescription = NullDefault.StringDefault;
            res += this.Update();

            return res;
        }

        /// <summary>
        /// Sends the correspondence via email.
        /// </summary>
        /// <param name="p_arSentTo">Out parameter that contains list of email addresses to which correspondence is sent.</param>
        /// <returns>Result object.</returns>
        public Result SendCorrespondenceViaEmail(out ArrayList p_arSentTo)
        {
            Result res = Result.Success;
            p_arSentTo = null;
            System.Collections.Generic.List<Attachment> objAttachment = null;
            MailMessage objMail = null;

            try
            {
                // The attachment is the generated correspondence file. CreateCorrespondenceFile
                // reuses an existing file or builds it. On failure the list comes back empty, not
                // null.
                res += this.LoadCorrespondenceFileInAttachment(out objAttachment);

                if (res.IsSuccess)
                {
                    // Recipients are the account's notice addresses; p_arSentTo lists the same
                    // addresses that are placed in To.
                    res += this.LoadMailMessage(out objMail, out p_arSentTo);
                }

                if (res.IsSuccess)
                {
                    if (objMail != null && objAttachment != null)
                    {
                        foreach (Attachment objMailAttachment in objAttachment)
                        {
                            objMail.Attachments.Add(objMailAttachment);
                        }

                        EMail objEMail = new EMail(objMail);

                        // The failure handler writes to ExceptionDescription, and that text is
                        // what the check after SendMail reads to decide whether the send failed.
                        objEMail.OnFailure += new EMail.SentFailure(this.CorrespondenceSentFailure);

                        objEMail.SendMail();

                        // Any description present after the send is taken as coming from this
                        // send. Text carrying the recipient marker loses the marker and is not an
                        // error; any other text adds an error result.
                        if (this.ExceptionDescription != NullDefault.StringDefault)
                        {
                            if (this.ExceptionDescription.Contains(m_sSmtpFailedRecipientsException))
                            {
                                this.ExceptionDescription = this.ExceptionDescription.Replace(m_sSmtpFailedRecipientsException, "");
                            }
                            else
                            {
                                res += new Result(2, ResultSeverity.Error, "Error sending correspondence via email.");
                            }
                        }
                    }
                    else
                    {
                        // Reached when either out value is null while res still reports success.
                        res += new Result(1, ResultSeverity.Error, "NULL Mail Message and/or Attachment in SendCorrespondenceViaEmail().");
                    }
                }
            }
            catch (Exception e)
            {
                res += new Result(2, ResultSeverity.Error, "Exception in SendCorrespondenceViaEmail(). " + e.ToString(), e);
            }
            finally
            {
                // The attachments' open files are released after the send, and also when no
                // message could be sent.
                if (objAttachment != null)
                {
                    foreach (Attachment objMailAttachment in objAttachment)
                    {
                        objMailAttachment.Dispose();
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Sends the correspondence via email.
        /// </summary>
        /// <param name="correspondence">Correspondence whose details are sent via email.</param>
        /// <returns>Result object.</returns>
        public Result SendCorrespondenceViaEmail(ICorrespondence correspondence)
        {
            Result res = Result.Success;
            ServerApplication.LogEntry("CorrespondenceSchedule:SendCorrespondenceViaEmail()", ResultSeverity.Log, 0,
                           String.Format("Started send correspondence via email process for provided correspondence record."));

            // Without saved detail rows there is nothing to address, so a Caution result is
            // returned and nothing is sent.
            if (correspondence.CorrespondenceDetails.Count < 1)
            {
                res += new Result(2, ResultSeverity.Caution, "Correspondence detail has no records. The correspondence process perhaps was not configured for 'Save Details', when the correspondence was created.");
                return (res);
            }

            ICorrespondenceDetailCollection objCorrespondenceDetails = correspondence.CorrespondenceDetails;
            // The attachment report supplies the output format and the keyword XSLT used for each
            // detail's attachment below.
            ICorrespondenceReport objCorReport = correspondence.CorrespondenceSchedule.CorrespondenceProcessSetup.AttachmentReportInfo;
            ICorrespondenceReport objCorSubjectReport = correspondence.CorrespondenceSchedule.CorrespondenceProcessSetup.SubjectReportInfo;
            ICorrespondenceReport objCorBodyReport = correspondence.CorrespondenceSchedule.CorrespondenceProcessSetup.BodyReportInfo;

            bool bAttachment = NullDefault.BoolDefault;
            bool bOverride = NullDefault.BoolDefault;
            // UseContactPreference chooses whether each detail's own delivery setting or the
            // setup's delivery governs who is mailed.
            bool bMatch = correspondence.CorrespondenceSchedule.CorrespondenceProcessSetup.UseContactPreference;
            string sMatch = System.Enum.GetName(typeof(CorrespondenceDelivery), correspondence.CorrespondenceSchedule.CorrespondenceProcessSetup.CorrespondenceDelivery);
            bool bContent = correspondence.CorrespondenceSchedule.CorrespondenceProcessSetup.ContentAsAttachment;
            string sOutput = NullDefault.StringDefault;
            string sKeywordReport = NullDefault.StringDefault;
            bool bOutput = NullDefault.BoolDefault;
            System.Net.Mime.ContentType objContentType = null;

            // Without contact preference the setup's delivery applies to every detail: EMail or
            // Both set bOverride so every detail is mailed, and Mail returns success with nothing
            // sent. With contact preference, bOverride stays false and each detail's delivery is
            // checked in the loop. For example, a setup set to Both mails every detail when
            // preference is off, but only details set to EMail or Both when it is on.
            if (!bMatch)
            {
                if (sMatch == "EMail" || sMatch == "Both")
                {
                    bOverride = true;
                }
                else if (sMatch == "Mail")
                {
                    return (res);
                }
            }
            else
            {
                if (sMatch == "Mail" || sMatch == "Both")
                {
                    bOverride = false;
                }
            }


            // Attachments are built only without contact preference and when the setup asks for
            // content as attachment. With contact preference on, no detail gets an attachment.
            if (!bMatch)
            {
                if (bContent)
                {
                    bAttachment = true;
                }
            }


            // With an attachment report, its output type sets the attachment MIME type through
            // EMail.GetMimeType. A report whose type reads KEYWORD, in any case, supplies the XSLT
            // that renders each detail's XML. Without a report, bOutput stays false and no
            // attachment is added.
            if (objCorReport != null)
            {
                bOutput = true;
                sOutput = objCorReport.ReportOutputType;
                if (objCorReport.ReportType.ToString().ToUpper().Equals("KEYWORD"))
                {
                    sKeywordReport = objCorReport.KeywordReportXSLTFile;
                }
                objContentType = new System.Net.Mime.ContentType(EMail.GetMimeType(sOutput));
            }

            // One EMail object serves all details. Its Message is replaced before each send, and
            // both handlers stay attached for the whole loop.
            EMail objEMail = new EMail();
            objEMail.OnFailure += new EMail.SentFailure(this.CorrespondenceSentFailure);
            objEMail.OnSuccess += new EMail.SentSuccess(this.CorrespondenceSentSuccess);
            string strEmailBody = NullDefault.StringDefault;
            ServerApplication.LogEntry("CorrespondenceSchedule:SendCorrespondenceViaEmail()", ResultSeverity.Log, 0, 
                string.Format("Email process is configured with following settings, Server = {0}, Sender = {1}, From = {2}.", objEMail.SmtpServer, objEMail.DefaultSenderAddress, objEMail.FromAddress));

            try
            {
                // An exception inside the loop is caught outside it, so the remaining details are
                // not mailed.
                foreach (CorrespondenceDetail objCorrespondenceDetail in objCorrespondenceDetails)
                {
                    if (bOverride || System.Enum.GetName(typeof(CorrespondenceDelivery), objCorrespondenceDetail.CorrespondenceDelivery) == "EMail" || System.Enum.GetName(typeof(CorrespondenceDelivery), objCorrespondenceDetail.CorrespondenceDelivery) == "Both")
                    {
                        // Only text that this detail's own send adds is checked after it below.
                        string strPriorDescription = this.ExceptionDescription;

                        MailMessage message = new MailMessage();


                        MailAddress sender = new MailAddress(objEMail.DefaultSenderAddress);

                        //Comma may also be used to separate email addresses
                        string strRecipient = objCorrespondenceDetail.ContactEMail.Trim();
                        // A detail with a blank contact address builds and sends no message, and
                        // its description check finds nothing changed.
                        if (strRecipient.Trim() != NullDefault.StringDefault)
                        {
                            char[] delimiterChars = { ';', ',' };
                            strRecipient = strRecipient.Replace(" ", "");
                            string[] arr = strRecipient.Split(delimiterChars);

                            foreach (string email in arr)
                            {
                                if (strRecipient.Trim() != NullDefault.StringDefault)
                                {

                                    if (EMail.IsAddressValid(email))
                                    {
                                        message.To.Add(email);
                                    }
                                }
                            }

                            message.From = sender;

                            if (objCorrespondenceDetail.CorrespondenceDetailXml != "" && bAttachment != false && bOutput != false)
                            {
                                // The transform writes the detail XML, rendered through the
                                // keyword XSLT, into instrm.
                                System.IO.MemoryStream instrm = new System.IO.MemoryStream();
                                // Only this detail's transform decides on its attachment; res still
                                // collects every failure.
                                Result resStream = CreateEmailCorrespondenceStream(sKeywordReport, objCorrespondenceDetail.CorrespondenceDetailXml, ref instrm);
                                res += resStream;
                                if (resStream.IsSuccess)
                                {

                                    // ToArray copies the whole buffer whatever the stream
                                    // position. The fresh stream starts at position zero, while
                                    // instrm is left after the written content, so the attachment
                                    // reads all of it.
                                    byte[] bytes = instrm.ToArray();
                                    System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes);
                                    Attachment emailattachment = new Attachment(ms, objContentType);
                                    message.Attachments.Add(emailattachment);
                                }
                            }
                            else if (objCorrespondenceDetail.CorrespondenceDetailXml == "")
                            {
                                // With no detail XML, the file at the detail's file path is
                                // attached instead, under the same two flags.
                                if (bAttachment)
                                {
                                    if (bOutput)
                                    {
                                        Attachment emailattachment = new Attachment(objCorrespondenceDetail.CorrespondenceDetailFilePath.Trim());
                                        message.Attachments.Add(emailattachment);


                                    }
                                }
                            }

                            // Bodies are sent as HTML, including the transformed XML body.
                            message.IsBodyHtml = true;

                            // Body choice: the detail's own body comes first. Otherwise, when
                            // there is detail XML and no subject, the XML is turned into a body by
                            // CreateEmailCorrespondenceString. A detail with a subject but no body
                            // is sent with an empty body.
                            if (objCorrespondenceDetail.Body.Trim() != "")
                            {
                                message.Body = objCorrespondenceDetail.Body.Trim();
                            }
                            else if (objCorrespondenceDetail.CorrespondenceDetailXml != "" && objCorrespondenceDetail.Subject.Trim() == "")
                            {
                                // strEmailBody is declared outside the loop. On a failed transform
                                // message.Body is left unset rather than taking that shared value.
                                Result resBody = CreateEmailCorrespondenceString(objCorrespondenceDetail.CorrespondenceDetailXml, ref strEmailBody);
                                res += resBody;
                                if (resBody.IsSuccess)
                                {
                                    message.Body = strEmailBody;

                                }
                            }
                            // A blank subject falls back to a fixed subject line.
                            if (objCorrespondenceDetail.Subject.Trim() != "")
                            {
                                message.Subject = objCorrespondenceDetail.Subject.Trim();
                            }
                            else
                            {
                                message.Subject = "Welririx Correspondence";
                            }
                            ServerApplication.LogEntry("CorrespondenceSchedule:SendCorrespondenceViaEmail()", ResultSeverity.Log, 0,
                           string.Format("Ready send out correspondence email for following receipient(s) {0}.", message.To.ToString()));

                            message.Priority = MailPriority.Normal;

                            objEMail.Message = message;

                            // A failed send calls CorrespondenceSentFailure, which appends to
                            // ExceptionDescription. The check after this block compares that text
                            // with strPriorDescription.
                            objEMail.SendMail();
                            // The attachments, with their open files, and the message are released
                            // after the send.
                            foreach (Attachment objMessageAttachment in message.Attachments)
                            {
                                objMessageAttachment.Dispose();
                            }
                            message.Dispose();
                        }
                        // A detail that was not mailed, or was mailed without a failure, leaves
                        // the description as it was, so an earlier recipient failure is not
                        // counted again.
                        if (this.ExceptionDescription != strPriorDescription)
                        {
                            if (this.ExceptionDescription.Contains(m_sSmtpFailedRecipientsException))
                            {
                                this.ExceptionDescription = this.ExceptionDescription.Replace(m_sSmtpFailedRecipientsException, "");
                            }
                            else
                            {
                                // A failure other than the recipient kind counts as a send error
                                // for this call; recipient failures stay only in the description.
                                res += new Result(2, ResultSeverity.Error, "Error sending correspondence via email.");
                            }
                        }
                    }
                }

            }


            catch (Exception e)
            {
                res += new Result(2, ResultSeverity.Error, "Exception in SendCorrespondenceViaEmail(). " + e.ToString(), e);
            }
            ServerApplication.LogEntry("CorrespondenceSchedule:SendCorrespondenceViaEmail()", ResultSeverity.Log, 0,
                            string.Format("Finished send correspondence via email process for provided correspondence record."));
            return res;
        }

        /// <summary>
        /// Deletes Correspondence records and re-creates Correspondences for CorrespondenceSchedules of type ‘Bill Out’.
        /// </summary>
        /// <param name="correspondenceSchedule">Correspondence Schedule object.</param>
        /// <returns></returns>
        public Result DeleteRecreateCorrespondence(ICorrespondenceSchedule correspondenceSchedule)
        {
            Result res = Result.Success;

            // One transaction covers the deletes and the schedule update, so a failure in either
            // rolls both back.
            res += this.BeginTransaction("deleteRecreate");

            string strType = correspondenceSchedule.CorrespondenceProcessSetup.CorrespondenceProcessSetupType.Moniker;

            try
            {
                // A setup whose type moniker is the bill run also has its images deleted and its
                // bill rows unlinked before the shared deletes.
                if (strType == m_sBillRunMoniker)
                {
                    res += this.DeleteCorrespondenceForSchedule(correspondenceSchedule.CorrespondenceScheduleKey, true);
                }
                else
                {
                    res += this.DeleteCorrespondenceForSchedule(correspondenceSchedule.CorrespondenceScheduleKey, false);
                }

                if (res.IsSuccess)
                {
                    // Only after the deletes succeed is the passed schedule reset to Initial,
                    // unsent and without a description, then saved by its own Update inside this
                    // transaction.
                    correspondenceSchedule.Status = CorrespondenceStatus.Initial;
                    correspondenceSchedule.IsCorrespondenceSent = false;
                    correspondenceSchedule.ExceptionDescription = NullDefault.StringDefault;

                    res += correspondenceSchedule.Update();
                }

                if (res.IsSuccess)
                {
                    res += this.CommitTransaction("deleteRecreate");
                }
                else
                {
                    res += this.RollBackTransaction("deleteRecreate");
                }
            }
            catch (Exception e)
            {
                // An exception adds a trace error and rolls back the whole transaction.
                res += new Result(this, MessageCatalog.ETRTRACE, ResultSeverity.Error, "Exception in DeleteRecreateCorrespondence()", e);
                res += this.RollBackTransaction("deleteRecreate");
            }

            return res;
        }

        #endregion

        #endregion

        #region Private Method

        private void LogSummary()
        {
            // Writes the count of schedules loaded by the last create pass into the batch manager
            // summary.
            Welririx.Core.BatchManager.Logging.BatchManagerLog.LogSummary("Total records evaluated", noOfRecordsEvaluated.ToString());
        }

        /// <summary>
        /// Delete Correspondence Records for schedule.
        /// </summary>
        /// <param name="corrScheduleKey">Correspondence Schedule key.</param>
        /// <param name="isBillOutput">Is Bill Output.</param>
        /// <returns></returns>
        private Result DeleteCorrespondenceForSchedule(int corrScheduleKey, bool isBillOutput)
        {
            Result res = Result.Success;

            ArrayList objSQLList = new ArrayList();
            CDBProvider objProvider = this.GetProvider();

            // Microsoft platforms get join-style DELETE statements; other vendors get deletes from
            // an inline view. See GetDeleteRecreateQuery.
            bool isSqlProvider = objProvider.PlatformVendor == PlatformVendor.Microsoft;

            try
            {
                objSQLList = GetDeleteRecreateQuery(isBillOutput, isSqlProvider);

                // Every statement runs, even after one fails. Results accumulate, and
                // DeleteRecreateCorrespondence rolls back if any failed. Each statement gets a new
                // parameter collection binding @P1 to the schedule key.
                for (int iCount = 0; iCount < objSQLList.Count; iCount++)
                {
                    DBParameterCollection objParams = new DBParameterCollection();
                    objParams.Add(new DBParameter("@P1", corrScheduleKey, DbType.Int32));

                    res += DataServices.ExecSQLNonSelect(objProvider, objSQLList[iCount].ToString(), objParams);

                    objParams.Clear();
                }
            }
            catch (Exception e)
            {
                res += new Result(this, MessageCatalog.ETRTRACE, ResultSeverity.Error, "Exception in DeleteCorrespondenceForSchedule()", e);
            }

            return res;
        }

        /// <summary>
        /// Gets the delete recreate query.
        /// </summary>
        /// <param name="isBillOutput">Is Bill Output</param>
        /// <param name="isSqlProvider">Is Sql Provider.</param>
        /// <returns></returns>
        private ArrayList GetDeleteRecreateQuery(bool isBillOutput, bool isSqlProvider)
        {
            ArrayList objSQLs = new ArrayList();

            // Statements go child rows first: images point at details, details at correspondences,
            // and bills at correspondences, so each is removed or unlinked before the rows it
            // points to are deleted. For bill output this gives four statements (images, bill
            // update, details, correspondences); otherwise two.
            if (isBillOutput)
            {
                if (isSqlProvider)
                {
                    objSQLs.Add("DELETE ci FROM CORE_CORRESPONDENCE.CORRIMAGE ci INNER JOIN CORE_CORRESPONDENCE.CORRDETAIL ccd ON ci.CORRDETAIL = ccd.CORRDETAILKEY INNER JOIN CORE_CORRESPONDENCE.CORR cc ON ccd.CORRKEY = cc.CORRKEY WHERE cc.CORRSCHEDULEKEY = @P1");
                }
                else
                {
                    objSQLs.Add("DELETE FROM ( SELECT * FROM CORE_CORRESPONDENCE.CORRIMAGE ci, CORE_CORRESPONDENCE.CORRDETAIL ccd, CORE_CORRESPONDENCE.CORR cc WHERE ci.CORRDETAIL = ccd.CORRDETAILKEY AND ccd.CORRKEY = cc.CORRKEY AND cc.CORRSCHEDULEKEY = @P1 )");
                }

                //Update Correspondence key on Bill record.
                objSQLs.Add("UPDATE BILLING.BILL SET CORRKEY = 1 WHERE CORRKEY = (SELECT cc.CORRKEY FROM CORE_CORRESPONDENCE.CORR cc WHERE cc.CORRSCHEDULEKEY = @P1)");
            }

            //Append other delete scripts.
            if (isSqlProvider)
            {
                objSQLs.Add("DELETE ccd FROM CORE_CORRESPONDENCE.CORRDETAIL ccd INNER JOIN CORE_CORRESPONDENCE.CORR cc ON ccd.CORRKEY = cc.CORRKEY WHERE cc.CORRSCHEDULEKEY = @P1");
            }
            else
            {
                objSQLs.Add("DELETE FROM ( SELECT * FROM CORE_CORRESPONDENCE.CORRDETAIL ccd, CORE_CORRESPONDENCE.CORR cc WHERE ccd.CORRKEY = cc.CORRKEY AND cc.CORRSCHEDULEKEY = @P1)");
            }

            // Correspondence rows go last, after everything that points at them.
            objSQLs.Add("DELETE CORE_CORRESPONDENCE.CORR WHERE CORRSCHEDULEKEY = @P1");

            return objSQLs;
        }

        /// <summary>
        /// Log exceptions to process log table.
        /// </summary>
        /// <param name="processType">Prcess type.<para></para>Values: UserExceptionProcessType</param>
        /// <param name="res">Result object containing exception details.</param>
        /// <param name="scheduleKey">Key of the running schedule.</param>
        /// <returns>Result object.</returns>
        private Result LogExceptionsIntoProcessLog(UserExceptionProcessType processType, Result res, int scheduleKey)
        {
            Result objResult = Result.Success;

            IBatchProcessingLog objLog = ServerApplication.NewComponent<IBatchProcessingLog>();
            // If the log component can't be created, nothing is logged and success is returned.
            if (objLog != null)
            {
                objLog.ProcessType = processType;
                // The message is the whole combined result turned into text, the object name is
                // this type's full name, and Process is always 1.
                objLog.ErrorMessage = Converter.ResultToString(res);
                objLog.ObjectName = this.GetType().ToString();
                objLog.Schedule = scheduleKey;
                objLog.Process = 1;
                objResult = objLog.Add();
            }

            return objResult;
        }

        /// <summary>
        /// Creates email correspondence stream.
        /// </summary>
        /// <param name="correspondenceXsltPath">XSLT File path.</param>
        /// <param name="correspondenceEmailText">Email text in XML format.</param>
        /// <param name="correspondenceEmailStream">Email comtent in memory stream (HTML format).</param>
        /// <returns>Result object.</returns>
        private Result CreateEmailCorrespondenceStream(string correspondenceXsltPath, string correspondenceEmailText, ref System.IO.MemoryStream correspondenceEmailStream)
        {
            Result res = Result.Success;

            try
            {
                System.Xml.XmlDataDocument xDataXml = new System.Xml.XmlDataDocument();
                // A null resolver keeps the document from fetching any external resource while
                // loading the detail XML.
                xDataXml.XmlResolver = null;
                xDataXml.LoadXml(correspondenceEmailText);

                System.Xml.Xsl.XslCompiledTransform xslTransFormer = new System.Xml.Xsl.XslCompiledTransform();
                // The XSLT is loaded from the given path on each call; a bad path throws and
                // becomes an error result.
                xslTransFormer.Load(correspondenceXsltPath);
                // Output is written as UTF-8 into the caller's stream, which is left positioned
                // after the content.
                System.Xml.XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(correspondenceEmailStream, System.Text.Encoding.UTF8);
                xslTransFormer.Transform(xDataXml, null, xmlWriter);

            }
            catch (Exception e)
            {
                res += new Result(2, ResultSeverity.Error, "Exception in CreateEmailCorrespondenceStream()", e);
            }

            return res;
        }

        /// <summary>
        /// Creates email correspondence string.
        /// </summary>
        /// <param name="correspondenceEmailText">Email text in XML format.</param>
        /// <param name="correspondenceEmailString">Email comtent in stirng format (HTML format).</param>
        /// <returns>Result object.</returns>
        private Result CreateEmailCorrespondenceString(string correspondenceEmailText, ref string correspondenceEmailString)
        {
            Result res = Result.Success;

            // The body XSLT is the print report's keyword XSLT, not the attachment report's.
            string sKeywordReport = this.CorrespondenceProcessSetup.PrintReportInfo.KeywordReportXSLTFile;

            try
            {
                // With no XSLT path, the detail XML text itself becomes the body.
                if (sKeywordReport != NullDefault.StringDefault)
                {
                    System.IO.StringReader strReader = new StringReader(correspondenceEmailText);
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // DTDs are parsed, but with a null resolver no external DTD or entity is
                    // fetched.
                    readerSettings.DtdProcessing = DtdProcessing.Parse;
                    readerSettings.XmlResolver = null;
                    XPathDocument xPathDocument = new XPathDocument(XmlReader.Create(strReader, readerSettings));

                    XslTransform xsltProcessor = new XslTransform();
                    xsltProcessor.Load(sKeywordReport);

                    StringWriter strWriter = new StringWriter();
                    XmlWriter xmlWriter = XmlWriter.Create(strWriter);

                    xsltProcessor.Transform(xPathDocument, null, xmlWriter);
                    correspondenceEmailString = strWriter.ToString();
                    xmlWriter.Close();

                }
                else
                {
                    correspondenceEmailString = correspondenceEmailText;
                }

            }
            catch (Exception e)
            {
                res += new Result(2, ResultSeverity.Error, "Exception in CreateEmailCorrespondenceStream()", e);
            }

            return res;
        }

        /// <summary>
        /// Creates the correspondences for all correspondence schedules that are due to be created
        /// and updates the status of each correspondence schedule.
        /// </summary>
        /// <param name="stopOnError">True to stop processing on an error.</param>
        /// <param name="stopOnPresortFailure">True to stop processing on a presort failure.</param>
        /// <returns>Result object.</returns>
        private Result CreateCorrespondence(bool stopOnError, bool stopOnPresortFailure)
        {
            Result res = Result.Success;
            Result tempRes;

            try
            {
                ICorrespondenceScheduleCollection objCorrespondenceSchedules = ServerApplication.NewComponent(m_sCorrespondenceScheduleCollection_Moniker, base.UserInfo) as ICorrespondenceScheduleCollection;
                if (objCorrespondenceSchedules != null)
                {
                    res += objCorrespondenceSchedules.LoadCorrespondenceSchedulesToCreate();
                    // The count of loaded schedules is stored before any processing, for
                    // LogSummary.
                    noOfRecordsEvaluated = objCorrespondenceSchedules.Count;
                    if (res.IsSuccess && objCorrespondenceSchedules.Count > 0)
                    {
                        // All loaded schedules are moved to Processing in one statement before the
                        // loop. The loop then reloads each and works only on those still in
                        // Processing, skipping one whose status changed after the bulk update.
                        res += this.UpdateCorrespondenceStatus(objCorrespondenceSchedules, CorrespondenceStatus.Processing);

                        foreach (ICorrespondenceSchedule objCorrespondenceSchedule in objCorrespondenceSchedules)
                        {
                            tempRes = Result.Success;

                            // LoadByKey refreshes the record from the database, since the bulk
                            // status update went straight to the table.
                            tempRes += objCorrespondenceSchedule.LoadByKey();
                            if (tempRes.IsSuccess && objCorrespondenceSchedule.Status == CorrespondenceStatus.Processing)
                            {
                                objCorrespondenceSchedule.ExceptionDescription = NullDefault.StringDefault;

                                try
                                {
                                    // Exceptions from generation are kept per schedule, so the
                                    // record can still be marked Failed and saved.
                                    tempRes += CorrespondenceUtility.ExecuteCorrespondence(objCorrespondenceSchedule);
                                }
                                catch (Exception e)
                                {
                                    tempRes += new Result(2, ResultSeverity.Error, "Exception in CreateCorrespondence(). " + e.ToString(), e);
                                }

                                // A Warning-severity result still counts as success here; it is
                                // treated as a CASS presort issue.
                                if (tempRes.IsSuccess)
                                {
                                    objCorrespondenceSchedule.Status = CorrespondenceStatus.Created;

                                    if (tempRes.Severity == ResultSeverity.Warning)
                                    {
                                        ServerApplication.LogEntry("CorrespondenceSchedule:CreateCorrespondence()", ResultSeverity.Log, 0, "CASS presort issue detected.");
                                        // With stopOnPresortFailure the warning details become an
                                        // Error, which makes tempRes fail and, through res, stops
                                        // the loop below. Otherwise they stay a warning and the
                                        // schedule stays Created.
                                        Result resWarning = GetWarningDetails(objCorrespondenceSchedule, stopOnPresortFailure);

                                        resWarning = resWarning.Add(tempRes);

                                        objCorrespondenceSchedule.ExceptionDescription = GetTruncatedErrorDescription(objCorrespondenceSchedule.ExceptionDescription, Welririx.Core.Converter.ResultToString(resWarning, ResultSeverity.Information | ResultSeverity.Log));

                                        tempRes = resWarning;

                                        if (stopOnPresortFailure)
                                        {
                                            // As the result is failure change the correspondence schedule status.
                                            objCorrespondenceSchedule.Status = CorrespondenceStatus.Failed;
                                        }
                                    }
                                }
                                else
                                {
                                    // On failure, a message naming the process key and type is
                                    // placed before the generation result, the schedule becomes
                                    // Failed, and the combined text is appended to its
                                    // description.
                                    Result resError = GetErrorDetails(objCorrespondenceSchedule);
                                    resError = resError.Add(tempRes);

                                    // As the result is failure change the correspondence schedule status.
                                    objCorrespondenceSchedule.Status = CorrespondenceStatus.Failed;

                                    objCorrespondenceSchedule.ExceptionDescription = GetTruncatedErrorDescription(objCorrespondenceSchedule.ExceptionDescription, Welririx.Core.Converter.ResultToString(resError));
                                    tempRes = resError;
                                }

                                // Each schedule's status and description are saved here, before
                                // the next one starts.
                                tempRes += objCorrespondenceSchedule.Update();
                            }

                            // Add the result to the global result array.
                            res += tempRes;

                            // res collects every schedule, so after the first failure HasFailed
                            // stays true. Either flag stops the loop on any failure, not only on
                            // presort ones.
                            if (res.HasFailed)
                            {
                                if (stopOnError || stopOnPresortFailure)
                                {
                                    ServerApplication.LogEntry("CorrespondenceSchedule:CreateCorrespondence()", ResultSeverity.Log, 0, "Stopping processing due to an error.");
                                    // Schedules still in Processing, the ones not yet reached, go
                                    // to Initial. Processed ones keep Created or Failed, because
                                    // the statement only touches Processing rows.
                                    res += this.UpdateCorrespondenceStatus(objCorrespondenceSchedules, CorrespondenceStatus.NotStarted, CorrespondenceStatus.Initial);

                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    res += new Result(this, Core.Correspondence.MessageCatalog.ETRNULL, ResultSeverity.Error, "NULL CorrespondenceScheduleCollection component in CreateCorrespondence().");
                }
            }
            catch (Exception e)
            {
                res += new Result(this, Core.Correspondence.MessageCatalog.ETRTRACE, ResultSeverity.Error, "Exception in CreateCorrespondence(). " + e.ToString(), e);
            }

            return res;
        }

        /// <summary>
        /// Gets the details which is common to both error and warning message(s).
        /// </summary>
        /// <param name="corSchedule">ICorrespondenceSchedule object.</param>
        /// <param name="processKey">Out parameter returns process key (namely, Property Key, User Charge Key, Permit Key, etc).</param>
        /// <param name="processType">Out parameter returns process type (namely, Property Usages, User Charges, Permit, etc).</param>
        /// <returns></returns>
        private Result GetDetailsCommon(ICorrespondenceSchedule corSchedule, out int processKey, out string processType)
        {
            Result res = Result.Success;
            object obj = default(CorrespondenceReportParameters);
            res += CorrespondenceUtility.DeSerializeParameterListXMLToObject(corSchedule.XMLParameterList, ref obj);
            // The key is read only when the parameter XML could be read into an object. Otherwise
            // it stays 0, and the failure is in the returned result.
            processKey = res.IsSuccess ? ((CorrespondenceReportParameters)obj).CallerPrimaryBusinessObjectPrimaryKey : NullDefault.IntDefault;
            processType = string.Empty;
            // A setup key of 1 or less adds no type text. For example, key 42 of type Permit gives
            // " of type : Permit", so the message reads "process key : 42 of type : Permit".
            if (corSchedule.CorrespondenceProcessSetup.CorrespondenceProcessSetupKey > 1)
            {
                processType = " of type : " + corSchedule.CorrespondenceProcessSetup.CorrespondenceProcessSetupType.TypeName;
            }

            return res;
        }

        /// <summary>
        /// Gets the error details.
        /// </summary>
        /// <param name="corSchedule">ICorrespondenceSchedule object.</param>
        /// <returns>Result object.</returns>
        private Result GetErrorDetails(ICorrespondenceSchedule corSchedule)
        {
            Result res = Result.Success;
            int processKey = 0;
            string processType = string.Empty;

            // A failed parameter read is kept in res, so the error message is preceded by that
            // failure and shows whatever key GetDetailsCommon returned.
            res += this.GetDetailsCommon(corSchedule, out processKey, out processType);

            res += new Result(2, ResultSeverity.Error, string.Format("Error has occurred while attempting to generate correspondence for process key : {0}{1}", processKey, processType));

            return res;
        }

        /// <summary>
        /// Gets the warning details.
        /// </summary>
        /// <param name="corSchedule">ICorrespondenceSchedule object.</param>
        /// <param name="isError">If input stops at warnings.</param>
        /// <returns>Result object.</returns>
        private Result GetWarningDetails(ICorrespondenceSchedule corSchedule, bool isError)
        {
            Result res = Result.Success;
            int processKey = 0;
            string processType = string.Empty;

            res += this.GetDetailsCommon(corSchedule, out processKey, out processType);

            // isError turns the same message into an Error so the caller's result fails. Otherwise
            // it is a Warning, and the result can still count as success.
            if (isError)
            {
                res += new Result(3, ResultSeverity.Error, string.Format("Error has occurred while attempting to generate correspondence for process key : {0}{1}", processKey, processType));
            }
            else
            {
                res += new Result(3, ResultSeverity.Warning, string.Format("Warning has occurred while attempting to generate correspondence for process key : {0}{1}", processKey, processType));
            }

            return res;
        }

        /// <summary>
        /// Sends correspondence.
        /// </summary>
        /// <param name="stopOnError">True to stop processing on an error.</param>
        /// <returns>Result object.</returns>
        private Result SendCorrespondence(bool stopOnError)
        {
            Result objRes = Result.Success;

            try
            {
                ICorrespondenceScheduleCollection objCorrespondenceSchedules = ServerApplication.NewComponent(m_sCorrespondenceScheduleCollection_Moniker, base.UserInfo) as ICorrespondenceScheduleCollection;
                if (objCorrespondenceSchedules != null)
                {
                    objRes += objCorrespondenceSchedules.LoadCorrespondenceSchedulesToSend();
                    if (objRes.IsSuccess && objCorrespondenceSchedules.Count > 0)
                    {
                        // Same bulk move to Processing and per-record reload as the create pass.
                        objRes += this.UpdateCorrespondenceStatus(objCorrespondenceSchedules, CorrespondenceStatus.Processing);

                        foreach (ICorrespondenceSchedule objCorrespondenceSchedule in objCorrespondenceSchedules)
                        {
                            Result tempRes = Result.Success;

                            tempRes += objCorrespondenceSchedule.LoadByKey();
                            if (tempRes.IsSuccess && objCorrespondenceSchedule.Status == CorrespondenceStatus.Processing)
                            {
                                // A schedule with no correspondences sends nothing; after a
                                // successful reload it is still marked Sent below.
                                if (objCorrespondenceSchedule.Correspondences.Count > 0)
                                {
                                    // The description is cleared before sending, because the email
                                    // failure handler appends to it and the send methods compare
                                    // it after each send.
                                    objCorrespondenceSchedule.ExceptionDescription = NullDefault.StringDefault;
                                    try
                                    {
                                        tempRes += CorrespondenceUtility.SendCorrespondence(objCorrespondenceSchedule);
                                    }
                                    catch (Exception e)
                                    {
                                        tempRes += new Result(2, ResultSeverity.Error, "Exception in SendCorrespondence(). " + e.ToString(), e);
                                    }
                                }

                                if (tempRes.IsSuccess)
                                {
                                    objCorrespondenceSchedule.Status = CorrespondenceStatus.Sent;
                                    objCorrespondenceSchedule.IsCorrespondenceSent = true;
                                }
                                else
                                {
                                    Result resError = GetErrorDetails(objCorrespondenceSchedule);
                                    resError = resError.Add(tempRes);

                                    // A failed send marks the schedule SendFailed, with the error
                                    // message appended to its description.
                                    objCorrespondenceSchedule.Status = CorrespondenceStatus.SendFailed;

                                    objCorrespondenceSchedule.ExceptionDescription = GetTruncatedErrorDescription(objCorrespondenceSchedule.ExceptionDescription, Welririx.Core.Converter.ResultToString(resError));
                                    tempRes = resError;
                                }

                                tempRes += objCorrespondenceSchedule.Update();
                            }

                            // Add the result to the global result array.
                            objRes += tempRes;

                            if (objRes.HasFailed)
                            {
                                // Only stopOnError stops this pass. Schedules still in Processing
                                // go back to Created; processed ones keep Sent or SendFailed.
                                if (stopOnError)
                                {
                                    objRes += this.UpdateCorrespondenceStatus(objCorrespondenceSchedules, CorrespondenceStatus.NotStarted, CorrespondenceStatus.Created);
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    objRes += new Result(this, Core.Correspondence.MessageCatalog.ETRNULL, ResultSeverity.Error, "NULL CorrespondenceScheduleCollection component in SendCorrespondence().");
                }
            }
            catch (Exception e)
            {
                objRes += new Result(this, MessageCatalog.ETRTRACE, ResultSeverity.Error, "Exception in SendCorrespondence(). " + e.ToString(), e);
            }

            return objRes;
        }

        /// <summary>
        /// Updates correspondence status for all correspondence schedule records in 
        /// the collection including the correspondence records in each correspondence schedule record.
        /// </summary>
        /// <param name="p_objCorrespondenceSchedules">ICorrespondenceScheduleCollection object.</param>
        /// <param name="p_enStatus">Correspondence status.</param>
        /// <returns>Result object.</returns>
        private Result UpdateCorrespondenceStatus(ICorrespondenceScheduleCollection p_objCorrespondenceSchedules, CorrespondenceStatus p_enStatus)
        {
            // NotStarted as the revert value means no revert: every listed schedule is set to
            // p_enStatus.
            return this.UpdateCorrespondenceStatus(p_objCorrespondenceSchedules, p_enStatus, CorrespondenceStatus.NotStarted);
        }

        /// <summary>
        /// Updates the correspondence status.
        /// </summary>
        /// <param name="p_objCorrespondenceSchedules">List of the correspondence schedule to be processed.</param>
        /// <param name="p_enStatus">Status to which to move.</param>
        /// <param name="revertProcessingStatus">Status to which records still in processing are reverted.</param>
        /// <returns>Result Object</returns>
        private Result UpdateCorrespondenceStatus(ICorrespondenceScheduleCollection p_objCorrespondenceSchedules, CorrespondenceStatus p_enStatus, CorrespondenceStatus revertProcessingStatus)
        {
            Result res = Result.Success;
            string strCorrSchKeys = NullDefault.StringDefault;

            try
            {
                // Builds a comma-separated key list: keys 12, 15 and 20 give "12,15,20," and the
                // trailing comma is cut to "12,15,20". A collection with no schedules runs no
                // statement.
                foreach (ICorrespondenceSchedule objCorrSch in p_objCorrespondenceSchedules)
                {
                    strCorrSchKeys += objCorrSch.CorrespondenceScheduleKey.ToString();
                    strCorrSchKeys += ",";
                }

                if (!strCorrSchKeys.Equals(NullDefault.StringDefault))
                {
                    strCorrSchKeys = strCorrSchKeys.Remove(strCorrSchKeys.Length - 1);
                    string sql = string.Empty;
                    // With a revert status, only rows still in Processing are changed, so finished
                    // rows keep their outcome. Without one, every listed row gets p_enStatus. The
                    // keys are integers formatted straight into the SQL text.
                    if (revertProcessingStatus != CorrespondenceStatus.NotStarted)
                    {
                        sql = "UPDATE CORE_CORRESPONDENCE.CORRSCHEDULE SET STATUS=" + (int)revertProcessingStatus +
                             " WHERE STATUS = " + (int)CorrespondenceStatus.Processing + " AND CORRSCHEDULEKEY IN (" + strCorrSchKeys + ")";
                    }
                    else
                    {
                        sql = "UPDATE CORE_CORRESPONDENCE.CORRSCHEDULE SET STATUS=" + (int)p_enStatus +
                             " WHERE CORRSCHEDULEKEY IN (" + strCorrSchKeys + ")";
                    }

                    // Runs on the user's provider with no parameters.
                    res += DataServices.ExecSQLNonSelect(this.UserInfo.GetProvider(), sql, null);
                }
            }
            catch (Exception e)
            {
                res += new Result(2, ResultSeverity.Error, "Exception in UpdateCorrespondenceStatus(). " + e.ToString(), e);
            }

            return res;
        }

        /// <summary>
        /// Creates correspondence file and saves it on the file system.
        /// In addition calls save correspondence file in database.
        /// </summary>
        /// <param name="p_sCorrespondenceFile">Out parameter contains name of the correspondence file.</param>
        /// <returns>Result object.</returns>
        private Result CreateCorrespondenceFile(out string p_sCorrespondenceFile)
        {
            Result res = Result.Success;
            p_sCorrespondenceFile = NullDefault.StringDefault;

            ICorrespondenceCollection objCorrespondences = this.Correspondences;
            ICorrespondence objCorrespondence = null;

            // Only the first correspondence of the schedule is turned into a file.
            if (objCorrespondences.Count > 0)
            {
                objCorrespondence = (ICorrespondence)objCorrespondences[0];
            }

            if (objCorrespondence != null)
            {
                res += this.GetCorrespondenceFilePathAndName(objCorrespondence, out p_sCorrespondenceFile);
                // An existing file at the target path is kept as is. Nothing is transformed or
                // saved, and success is returned with the path.
                if (res.IsSuccess && !File.Exists(p_sCorrespondenceFile))
                {
                    string sXMLTransform = objCorrespondence.CorrespondenceXml;
                    // Missing XML and a missing XSLT are both recorded before the transform check,
                    // so one call can report both.
                    if (objCorrespondence.CorrespondenceXml.Equals(""))
                    {
                        res += new Result(2, ResultSeverity.Error, "XML Correspondence content does not exist in Correspondence for CorrespondenceScheduleKey " + this.CorrespondenceScheduleKey);
                    }

                    string sXSLTFile = NullDefault.StringDefault;
                    ICorrespondenceReport objCorrespondenceReport = ServerApplication.NewComponent(m_sCorrespondenceReport_Moniker, base.UserInfo) as ICorrespondenceReport;
                    if (objCorrespondenceReport != null)
                    {
                        // The XSLT comes from the setup's print report when its id is above 1 and
                        // the report loads. Otherwise sXSLTFile stays unset and an error follows.
                        if (objCorrespondence.CorrespondenceSchedule.CorrespondenceProcessSetup.PrintReport > 1)
                        {
                            objCorrespondenceReport.ReportId = objCorrespondence.CorrespondenceSchedule.CorrespondenceProcessSetup.PrintReport;
                            res += objCorrespondenceReport.Load();
                            if (res.IsSuccess && objCorrespondenceReport.IsCorrespondenceReportLoaded)
                            {
                                sXSLTFile = objCorrespondenceReport.KeywordReportXSLTFile;
                            }
                        }
                    }
                    else
                    {
                        res += new Result(this, 1, ResultSeverity.Error, "Null CorrespondenceReport object in CreateCorrespondenceFile().");
                    }

                    if (sXSLTFile == NullDefault.StringDefault)
                    {
                        res += new Result(2, ResultSeverity.Error, "XSLT file path does not exist for CorrespondenceProcessSetupKey " + this.CorrespondenceProcessSetup.CorrespondenceProcessSetupKey);
                    }

                    if (res.IsSuccess)
                    {
                        // Writes the transformed output to the file. SaveCorrespondence then
                        // records the file and the XML against this schedule.
                        res += CorrespondenceUtility.TransformXMLOutput(sXMLTransform, sXSLTFile, p_sCorrespondenceFile);
                    }

                    if (res.IsSuccess)
                    {
                        res += objCorrespondence.SaveCorrespondence(p_sCorrespondenceFile, sXMLTransform, this);
                    }
                }
            }
            else
            {
                res += new Result(1, ResultSeverity.Error, "Correspondence cannot be loaded may be due to no correspondence found for CorrespondenceScheduleKey " + this.CorrespondenceScheduleKey);
            }

            return res;
        }

        /// <summary>
        /// Loads correspondence file in to correspondence attachment to be sent as email.
        /// </summary>
        /// <param name="p_liAttachment">Out parameter contains attachment collection.</param>
        /// <returns>Result object.</returns>
        private Result LoadCorrespondenceFileInAttachment(out List<Attachment> p_liAttachment)
        {
            Result res = Result.Success;
            // The list always exists and is left empty when the file can't be created.
            p_liAttachment = new List<Attachment>();

            string sCorrespondenceFile = null;
            res += this.CreateCorrespondenceFile(out sCorrespondenceFile);
            if (res.IsSuccess)
            {
                // The attachment opens the file by path; the caller disposes it after sending.
                Attachment objCorEMailAttachment = new Attachment(sCorrespondenceFile);
                p_liAttachment.Add(objCorEMailAttachment);
            }

            return res;
        }

        /// <summary>
        /// Loads mail message to be set as notice via email.
        /// </summary>
        /// <param name="p_objMailMsg">Out parameter contains mail message.</param>
        /// <param name="p_arSentTo">List of email ids to which mail message to be sent.</param>
        /// <returns>Result Object</returns>
        private Result LoadMailMessage(out MailMessage p_objMailMsg, out ArrayList p_arSentTo)
        {
            Result res = Result.Success;
            p_objMailMsg = new MailMessage();
            p_arSentTo = new ArrayList();

            Welririx.Billing.IAccount objAct = ServerApplication.NewComponent(m_sAccount_Moniker, base.UserInfo) as Welririx.Billing.IAccount;
            if (objAct != null)
            {
                // The account is loaded by this schedule's Account key.
                objAct.AccountKey = this.Account;
                res += objAct.LoadByKey();
                if (res.IsSuccess)
                {
                    if (objAct.IsLoaded)
                    {
                        // An account whose DoNotSendNotices is "Y" collects no addresses, and then
                        // fails below as having no address.
                        if (objAct.DoNotSendNotices != "Y")
                        {
                            string sEmail;
                            foreach (Welririx.Billing.ISendNoticesTo objSendTo in objAct.SendNoticesStrings)
                            {
                                sEmail = objSendTo.AddressContact.EMailAddress.Trim();
                                // Blank or invalid notice addresses are skipped. Each valid one
                                // goes both into To and into p_arSentTo.
                                if (sEmail.Length > 0 && EMail.IsAddressValid(sEmail))
                                {
                                    p_objMailMsg.To.Add(sEmail);
                                    p_arSentTo.Add(sEmail);
                                }
                            }
                        }

                        if (p_arSentTo.Count > 0)
                        {
                            // Subject and body stay empty; the content travels in the attachment.
                            p_objMailMsg.Subject = "";
                            p_objMailMsg.Body = "";
                            p_objMailMsg.IsBodyHtml = true;
                            p_objMailMsg.Priority = System.Net.Mail.MailPriority.Normal;
                        }
                        else
                        {
                            res += new Result(4124002, ResultSeverity.Error, "No email address found to send notica via email.");
                        }
                    }
                    else
                    {
                        res += new Result(4124002, ResultSeverity.Error, "Cannot load Account object in LoadMailMessage().");
                    }
                }
            }
            else
            {
                res += new Result(MessageCatalog.ETRNULL, ResultSeverity.Error, "NULL Account component in LoadMailMessage().");
            }

            return res;
        }

        /// <summary>
        /// Method to be called to raise when email send failed.
        /// </summary>
        /// <param name="p_objMailMessage">MailMessage object.</param>
        /// <param name="p_objResult">Result object.</param>
        private void CorrespondenceSentFailure(MailMessage p_objMailMessage, Result p_objResult)
        {
            if (!p_objResult.IsSuccess)
            {
                string strDisplayMessage = NullDefault.StringDefault;
                // For refused recipients, the text is the marker prefix followed by each failed
                // recipient's message and ". ". With two failures it reads marker, "msg A. msg B.
                // ". The send methods strip the marker and treat it as non-fatal. Any other
                // failure uses the result description without the marker, and so counts as an
                // error.
                if (p_objResult.Exception is SmtpFailedRecipientsException)
                {
                    strDisplayMessage = m_sSmtpFailedRecipientsException;
                    SmtpFailedRecipientException[] arFailedRecipients = ((SmtpFailedRecipientsException)p_objResult.Exception).InnerExceptions;

                    for (int i = 0; i < arFailedRecipients.Length; i++)
                    {
                        strDisplayMessage = strDisplayMessage + arFailedRecipients[i].Message + ". ";
                    }
                }
                else
                {
                    strDisplayMessage += p_objResult.Description;
                }
                
                ServerApplication.LogEntry("CorrespondenceSchedule:CorrespondenceSentFailure()", ResultSeverity.Error, 0, 
                string.Format("Failed to send correspondence via email."));

                // Appended to any text already there and cut to 600 characters.
                this.ExceptionDescription = GetTruncatedErrorDescription(this.ExceptionDescription, strDisplayMessage);
            }
        }

        /// <summary>
        /// Method to be called to raise when email send is successful.
        /// </summary>
        /// <param name="mailMessage">MailMessage object.</param>
        /// <param name="result">Result object.</param>
        private void CorrespondenceSentSuccess(MailMessage mailMessage, Result result)
        {
            // Only logs; nothing on the schedule changes.
            if (result.IsSuccess)
            {
                ServerApplication.LogEntry("CorrespondenceSchedule:CorrespondenceSentFailure()", ResultSeverity.Error, 0, 
                    string.Format("Successfully sent correspondence via email. With following confirmation messate: {0}", result.Message));
            }
        }

        /// <summary>
        /// Gets correspondence file path and name.
        /// </summary>
        /// <param name="p_objCorrespondence">Correspondence object.</param>
        /// <param name="p_sCorrespondenceFile">Out parameter correspondence file to be created.</param>
        /// <returns>Result object.</returns>
        private Result GetCorrespondenceFilePathAndName(ICorrespondence p_objCorrespondence, out string p_sCorrespondenceFile)
        {
            Result res = Result.Success;
            p_sCorrespondenceFile = NullDefault.StringDefault;

            string sCorrespondenceFilePath = NullDefault.StringDefault;
            string sCorrespondenceFileName = NullDefault.StringDefault;

            // The correspondence's own folder and name are used only when both are filled in.
            if (p_objCorrespondence != null && !p_objCorrespondence.CorrespondenceFilePath.Equals("") && !p_objCorrespondence.FileName.Equals(""))
            {
                sCorrespondenceFilePath = p_objCorrespondence.CorrespondenceFilePath;
                sCorrespondenceFileName = p_objCorrespondence.FileName;
            }

            // Without the correspondence's folder, the setup's folder is used; the name check
            // below still decides whether a file name can be built.
            if (sCorrespondenceFilePath.Equals(NullDefault.StringDefault))
            {
                sCorrespondenceFilePath = this.CorrespondenceProcessSetup.CorrespondenceFilePath.Trim();
            }

            if (!sCorrespondenceFilePath.Equals("") && !sCorrespondenceFileName.Equals(""))
            {
                // A separator is added when the folder ends in neither backslash nor slash, so
                // folder "out" and name "c1.xml" give "out" + backslash + "c1.xml".
                if (!sCorrespondenceFilePath.EndsWith(@"\") && !sCorrespondenceFilePath.EndsWith("/"))
                {
                    sCorrespondenceFilePath = sCorrespondenceFilePath + @"\";
                }

                p_sCorrespondenceFile = sCorrespondenceFilePath + sCorrespondenceFileName;
            }
            else
            {
                res += new Result(2, ResultSeverity.Error, "Cannot get correspondence file name.");
            }

            return res;
        }

        /// <summary>
        /// Gets truncated error description.
        /// </summary>
        /// <param name="p_sExistingErrDesc">Existing error descripton.</param>
        /// <param name="p_sNewErrDesc">New error descripton.</param>
        /// <returns></returns>
        private string GetTruncatedErrorDescription(string p_sExistingErrDesc, string p_sNewErrDesc)
        {
            string sErrDescription = p_sExistingErrDesc.Trim();

            // Existing "Send failed" and new "Timeout" give "Send failed. Timeout". Existing text
            // already ending in a period gets only the space. With no existing text the new text
            // is used alone.
            if (sErrDescription.Length > 0)
            {
                if (!sErrDescription.EndsWith("."))
                {
                    sErrDescription = sErrDescription + ".";
                }
                sErrDescription = sErrDescription + " " + p_sNewErrDesc;
            }
            else
            {
                sErrDescription = p_sNewErrDesc;
            }

            // The joined text is cut to its first 600 characters, so text added once the limit is
            // reached is lost; the result is then trimmed.
            int iMaxChars = 600;
            if (sErrDescription.Length > iMaxChars)
            {
                sErrDescription = sErrDescription.Substring(0, iMaxChars);
            }

            return sErrDescription.Trim();
        }

        /// <summary>
        /// Gets the correspondence schedule date.
        /// </summary>
        /// <param name="p_dtScheduleFromDate">Schedule date to calculate the correupondence schedule date.<para></para>Usually today's system date for Schedule type and Scheduled Date for Send type.</param>
        /// <param name="p_iScheduledAfterDays">No of days to add/subtract from schedule/schedule date.</param>
        /// <param name="p_dtScheduleDate">Output parameter for correspondence date.</param>
        /// <returns>Result object.</returns>
        private Result GetCorrespondenceScheduleDate(System.DateTime p_dtScheduleFromDate, int p_iScheduledAfterDays, out System.DateTime p_dtScheduleDate)
        {
            Result res = Result.Success;
            p_dtScheduleDate = NullDefault.DateTimeDefault;

            try
            {
                // A from-date equal to the default date returns success with the default date as
                // output.
                if (!p_dtScheduleFromDate.Equals(NullDefault.DateTimeDefault))
                {
                    // A negative day count moves the date back.
                    p_dtScheduleDate = p_dtScheduleFromDate.AddDays(p_iScheduledAfterDays);
                    System.DateTime[] arBusinessDays;
                    // The shifted date is passed to DateUtils.GetBusinessDays, and the first date
                    // it returns replaces it. A null or empty array is an error.
                    res += DateUtils.GetBusinessDays(out arBusinessDays, p_dtScheduleDate, 0, 1, true, this.UserInfo);

                    if (res.IsSuccess)
                    {
                        if (arBusinessDays != null && arBusinessDays.Length > NullDefault.IntDefault)
                        {
                            p_dtScheduleDate = arBusinessDays[0];
                        }
                        else
                        {
                            res += new Result(2, ResultSeverity.Error, "Valid Schedule Date was NOT FOUND in GetScheduleDate().");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                res += new Result(2, ResultSeverity.Error, "Exception in GetScheduleDate(). " + e.ToString(), e);
            }

            return res;
        }

        #endregion
    }
}
