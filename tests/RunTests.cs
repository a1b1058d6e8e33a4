/*
 * Runs correspondence end to end: setups are scheduled from serialized report parameters with
 * dates moved off weekends, and the batch runner is driven through its task interface to create
 * and send due schedules. SaveCorrespondence is checked for the correspondence row, its details
 * and their delivery data. Helpers build a bill run with two accounts and a print report, the
 * parameter XML and the batch task; each run test first sets every schedule's dates to today so
 * the runner finds them due. Results are read back through SQL, the mail pickup folder and the
 * batch log summary.
 */
using System;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using Welririx.Core.BatchManager.BatchTasks;
using Welririx.Core.BatchManager.Logging;
using Xunit;

namespace Welririx.Core.Correspondence.Tests
{
    /// <summary>Scheduling, the batch run, and saving correspondence with its details.</summary>
    public class RunTests : DatabaseTest
    {
        /// <summary>A bill run setup with a print report, and a bill run of two accounts; returns the run's key.</summary>
        private static int AddBillRun(CorrespondenceProcessSetup p_oSetup)
        {
            // The print report's XSLT writes each bill run node as name: amount, which the
            // download test looks for in the file.
            p_oSetup.PrintReport = Fixture.AddPrintReport();
            p_oSetup.Update().Assert();
            int l_iAnn = Fixture.AddAccount("Ann", (int)CorrespondenceDelivery.EMail, "ann@x.test");
            // Ann takes e-mail and Bob mail delivery, so a run sends one message while both still
            // get a detail row.
            int l_iBob = Fixture.AddAccount("Bob", (int)CorrespondenceDelivery.Mail, "bob@x.test");
            Execute("INSERT INTO BILLING.BILLRUN (NAME, RUNDATE) VALUES ('June', @p0)", DateTime.Today);
            Execute("INSERT INTO BILLING.BILL (ACCOUNTKEY, BILLRUNKEY, BILLDATE, AMOUNT) VALUES (@p0, 2, @p2, '12.50'), (@p1, 2, @p2, '7.00')", l_iAnn, l_iBob, DateTime.Today);
            // The key is returned as the literal 2, the same key both bills name, so the tests
            // rely on this run getting key 2.
            return 2;
        }

        private static string Parameters(int p_iAccount, int p_iBillRun)
        {
            StringWriter l_oWriter = new StringWriter();
            // The parameters are XML-serialized; the saved schedule's ACCOUNTKEY is expected to
            // come from AccountKey here.
            new XmlSerializer(typeof(CorrespondenceReportParameters)).Serialize(l_oWriter, new CorrespondenceReportParameters
            {
                AccountKey = p_iAccount,
                CallerPrimaryBusinessObjectMoniker = "Welririx.Billing.BillRun",
                CallerPrimaryBusinessObjectPrimaryKey = p_iBillRun
            });
            return l_oWriter.ToString();
        }

        private static Result Run(bool p_bStopOnError)
        {
            BatchTask l_oTask = new BatchTask();
            l_oTask.SetCondition(new CorrespondenceRunTaskCondition { StopOnError = p_bStopOnError });
            // The runner is the schedule component, made by name and cast to ITaskRunner.
            ITaskRunner l_oRunner = (ITaskRunner)ServerApplication.NewComponent("Welririx.Core.Correspondence.CorrespondenceSchedule");
            // Schedule key 7 is the key the stop-on-error test later finds in the process log.
            return l_oRunner.Run(new WelririxBatchTask(new BatchSchedule { ScheduleKey = 7, Task = l_oTask }));
        }

        /// <summary>The first business day on or after the date.</summary>
        private static DateTime BusinessDay(DateTime p_dtDate)
        {
            while (p_dtDate.DayOfWeek == DayOfWeek.Saturday || p_dtDate.DayOfWeek == DayOfWeek.Sunday) p_dtDate = p_dtDate.AddDays(1);
            // A Saturday moves two days to Monday and a Sunday one; a weekday comes back
            // unchanged.
            return p_dtDate;
        }

        [Fact]
        public void ScheduleCorrespondenceSavesAnInitialScheduleOnBusinessDays()
        {
            CorrespondenceProcessSetup l_oSetup = PersistenceTests.AddSetup("Bills", 1);
            l_oSetup.ScheduledAfterDays = 2;
            l_oSetup.SendAfterDays = 3;
            l_oSetup.Update().Assert();

            CorrespondenceSchedule l_oSchedule = new CorrespondenceSchedule();
            // With after-days 2 and 3, if today is Thursday the scheduled date lands on Saturday
            // and moves to Monday, and the send date is Monday + 3, a Thursday.
            Assert.True(l_oSchedule.ScheduleCorrespondence(l_oSetup, Parameters(5, 2)).IsSuccess);

            DataRow l_drRow = Query("SELECT * FROM CORE_CORRESPONDENCE.CORRSCHEDULE WHERE CORRSCHEDULEKEY = @p0", l_oSchedule.CorrespondenceScheduleKey).Rows[0];
            DateTime l_dtScheduled = BusinessDay(DateTime.Today.AddDays(2));
            Assert.Equal(l_dtScheduled, l_drRow["SCHEDULEDDATE"]);
            Assert.Equal(BusinessDay(l_dtScheduled.AddDays(3)), l_drRow["CORRSENDDATE"]);
            Assert.Equal((int)CorrespondenceStatus.Initial, l_drRow["STATUS"]);
            Assert.Equal("N", l_drRow["CORRSENTFLAG"]);
            // The account key comes from the parameters, 5 here.
            Assert.Equal(5, l_drRow["ACCOUNTKEY"]);
            Assert.Equal(l_oSetup.CorrespondenceProcessSetupKey, l_drRow["CORRPROCESSSETUPKEY"]);

            // A null setup returns ETRNULL as its first message code.
            Result l_oNull = new CorrespondenceSchedule().ScheduleCorrespondence(null, Parameters(5, 2));
            Assert.Equal(MessageCatalog.ETRNULL, l_oNull[0].Code);
        }

        [Fact]
        public void ScheduleDatesOnASaturdayMoveToMonday()
        {
            // Days until the next Saturday: on a Wednesday, (6 − 3 + 7) % 7 = 3; on a Saturday it
            // is 0.
            int l_iToSaturday = ((int)DayOfWeek.Saturday - (int)DateTime.Today.DayOfWeek + 7) % 7;
            CorrespondenceProcessSetup l_oSetup = PersistenceTests.AddSetup("Bills", 1);
            l_oSetup.ScheduledAfterDays = l_iToSaturday;
            l_oSetup.SendAfterDays = 5;
            l_oSetup.Update().Assert();

            CorrespondenceSchedule l_oSchedule = new CorrespondenceSchedule();
            l_oSchedule.ScheduleCorrespondence(l_oSetup, Parameters(1, 2)).Assert();

            DateTime l_dtMonday = DateTime.Today.AddDays(l_iToSaturday + 2);
            Assert.Equal(l_dtMonday, l_oSchedule.ScheduledDate);
            // Saturday moves to Monday; Monday + 5 days is again a Saturday, which moves to the
            // next Monday, seven days after the first.
            Assert.Equal(l_dtMonday.AddDays(7), l_oSchedule.CorrespondenceSendDate);
        }

        [Fact]
        public void RunCreatesAndSendsTheDueSchedule()
        {
            CorrespondenceProcessSetup l_oSetup = PersistenceTests.AddSetup("Bills", 1);
            // These settings are persisted by the Update that AddBillRun makes after setting the
            // print report.
            l_oSetup.UseContactPreference = true;
            l_oSetup.IsSavedInFileSystem = true;
            l_oSetup.CorrespondenceFilePath = Fixture.Folder;
            int l_iBillRun = AddBillRun(l_oSetup);
            CorrespondenceSchedule l_oSchedule = new CorrespondenceSchedule();
            l_oSchedule.ScheduleCorrespondence(l_oSetup, Parameters(1, l_iBillRun)).Assert();
            // Every schedule is set due today, since the dates ScheduleCorrespondence saved can
            // fall on later days.
            Execute("UPDATE CORE_CORRESPONDENCE.CORRSCHEDULE SET SCHEDULEDDATE = @p0, CORRSENDDATE = @p0", DateTime.Today);
            string l_sPath = Path.Combine(Fixture.Folder, "Correspondence_" + l_oSchedule.CorrespondenceScheduleKey + ".html");
            // The old output file is deleted first so the reads at the end see only this run's
            // file.
            File.Delete(l_sPath);

            Result l_oResult = Run(false);

            Assert.True(l_oResult.IsSuccess, l_oResult.ToString());
            DataRow l_drSchedule = Query("SELECT STATUS, CORRSENTFLAG FROM CORE_CORRESPONDENCE.CORRSCHEDULE WHERE CORRSCHEDULEKEY = @p0", l_oSchedule.CorrespondenceScheduleKey).Rows[0];
            Assert.Equal(new object[] { (int)CorrespondenceStatus.Sent, "Y" }, l_drSchedule.ItemArray);
            Assert.Equal(1, Convert.ToInt32(Query("SELECT COUNT(*) FROM CORE_CORRESPONDENCE.CORR WHERE CORRSCHEDULEKEY = @p0", l_oSchedule.CorrespondenceScheduleKey).Rows[0][0]));
            // One correspondence with two details, one each for Ann and Bob.
            Assert.Equal(2, Query("SELECT * FROM CORE_CORRESPONDENCE.CORRDETAIL WHERE CORRDETAILKEY > 1").Rows.Count);
            // Only Ann uses e-mail delivery, so exactly one message is expected, addressed to her.
            string l_sMessage = Assert.Single(Fixture.Messages());
            Assert.Contains("To: ann@x.test", l_sMessage);
            // The last summary entry reports one evaluated record, the single due schedule.
            var l_oSummary = BatchManagerLog.Summary[BatchManagerLog.Summary.Count - 1];
            Assert.Equal("Total records evaluated", l_oSummary.Key);
            Assert.Equal("1", l_oSummary.Value);

            string l_sFile;
            // A schedule object with only its key set is enough to build the download file.
            Result l_oDownload = new CorrespondenceSchedule { CorrespondenceScheduleKey = l_oSchedule.CorrespondenceScheduleKey }.CreateCorrespondenceFileToDownload(out l_sFile);
            Assert.True(l_oDownload.IsSuccess, l_oDownload.ToString());
            // The expected path joins the folder and the file name with a backslash.
            Assert.Equal(Fixture.Folder + "\\Correspondence_" + l_oSchedule.CorrespondenceScheduleKey + ".html", l_sFile);
            Assert.Contains("Your bill</h1>", File.ReadAllText(l_sPath));
            Assert.Contains("<p>Bob: 7.00</p>", File.ReadAllText(l_sPath));
        }

        [Fact]
        public void StopOnErrorRevertsTheUntouchedSchedulesAndLogsTheFailure()
        {
            CorrespondenceProcessSetup l_oNotice = PersistenceTests.AddSetup("Notices", 2);
            CorrespondenceProcessSetup l_oBills = PersistenceTests.AddSetup("Bills", 1);
            int l_iBillRun = AddBillRun(l_oBills);
            // This saved row takes key 2 and is deleted below, leaving only the two schedules
            // ScheduleCorrespondence makes.
            Fixture.AddSchedule(l_oNotice, 1, CorrespondenceStatus.Initial).XMLParameterList = "";
            foreach (CorrespondenceProcessSetup l_oSetup in new[] { l_oNotice, l_oBills })
            {
                new CorrespondenceSchedule().ScheduleCorrespondence(l_oSetup, Parameters(1, l_iBillRun)).Assert();
            }
            Execute("DELETE FROM CORE_CORRESPONDENCE.CORRSCHEDULE WHERE CORRSCHEDULEKEY = 2");
            Execute("UPDATE CORE_CORRESPONDENCE.CORRSCHEDULE SET SCHEDULEDDATE = @p0, CORRSENDDATE = @p0", DateTime.Today);

            // With stop on error, the failing notice schedule leaves the bills schedule after it
            // still Initial.
            Result l_oResult = Run(true);

            Assert.True(l_oResult.HasFailed);
            DataTable l_dtRows = Query("SELECT STATUS, EXCEPTIONDESC FROM CORE_CORRESPONDENCE.CORRSCHEDULE WHERE CORRSCHEDULEKEY > 1 ORDER BY CORRSCHEDULEKEY");
            Assert.Equal((int)CorrespondenceStatus.Failed, l_dtRows.Rows[0][0]);
            // Key 3, the notice schedule, fails with a description naming the Account moniker of
            // type 2; key 4 keeps its Initial status.
            Assert.Contains("Welririx.Billing.Account", (string)l_dtRows.Rows[0][1]);
            Assert.Equal((int)CorrespondenceStatus.Initial, l_dtRows.Rows[1][0]);
            DataRow l_drLog = Query("SELECT PROCESSTYPE, SCHEDULEKEY, ERRORMESSAGE FROM CORE_BATCHPROCESSING.PROCESSLOG WHERE PROCESSLOGKEY > 1").Rows[0];
            Assert.Equal(1, l_drLog[0]);
            // Process type 1 and schedule key 7, the key Run gives its batch schedule.
            Assert.Equal(7, l_drLog[1]);
        }

        [Fact]
        public void AScheduleWhoseParametersCannotBeReadFails_AndTheRunGoesOn()
        {
            CorrespondenceProcessSetup l_oSetup = PersistenceTests.AddSetup("Bills", 1);
            int l_iBillRun = AddBillRun(l_oSetup);
            // This result is left unchecked; the row it saves carries a parameter list that cannot
            // be read back.
            new CorrespondenceSchedule().ScheduleCorrespondence(l_oSetup, "not a parameter list");
            new CorrespondenceSchedule().ScheduleCorrespondence(l_oSetup, Parameters(1, l_iBillRun)).Assert();
            Execute("UPDATE CORE_CORRESPONDENCE.CORRSCHEDULE SET SCHEDULEDDATE = @p0, CORRSENDDATE = @p0", DateTime.Today);

            // Without stop on error the run reports failure but still sends the second schedule.
            Assert.True(Run(false).HasFailed);

            DataTable l_dtRows = Query("SELECT STATUS, EXCEPTIONDESC FROM CORE_CORRESPONDENCE.CORRSCHEDULE WHERE CORRSCHEDULEKEY > 1 ORDER BY CORRSCHEDULEKEY");
            Assert.Equal((int)CorrespondenceStatus.Failed, l_dtRows.Rows[0][0]);
            Assert.Contains("Cannot read the parameter list", (string)l_dtRows.Rows[0][1]);
            Assert.Equal((int)CorrespondenceStatus.Sent, l_dtRows.Rows[1][0]);
        }

        [Fact]
        public void RunWithoutATaskIsAnError()
        {
            ITaskRunner l_oRunner = (ITaskRunner)ServerApplication.NewComponent("Welririx.Core.Correspondence.CorrespondenceSchedule");
            Result l_oResult = l_oRunner.Run(null);
            Assert.Equal(MessageCatalog.ETRNULL, l_oResult[0].Code);
        }

        [Fact]
        public void SaveCorrespondenceWritesOneDetailPerContactWithItsNode()
        {
            CorrespondenceProcessSetup l_oSetup = PersistenceTests.AddSetup("Bills", 1);
            CorrespondenceSchedule l_oSchedule = Fixture.AddSchedule(l_oSetup, 1, CorrespondenceStatus.Processing);
            DataTable l_dtContacts = Contacts();
            l_dtContacts.Rows.Add(70, 2, 501, "ann@x.test", 1);
            // Contact 71 has a blank address and entity 999, for which the XML has no BILLRUN
            // node.
            l_dtContacts.Rows.Add(71, 1, 999, " ", 2);
            string l_sXml = "<WELRIRIX><BILLRUN ID=\"501\"><NAME>Ann</NAME></BILLRUN></WELRIRIX>";

            Result l_oResult = new Correspondence().SaveCorrespondence("", l_sXml, l_oSchedule, l_dtContacts);

            Assert.True(l_oResult.IsSuccess, l_oResult.ToString());
            DataRow l_drCorrespondence = Query("SELECT CORRXML, PURGEDATE FROM CORE_CORRESPONDENCE.CORR WHERE CORRKEY > 1").Rows[0];
            Assert.Equal(l_sXml, l_drCorrespondence[0]);
            // The purge date is today plus the 30 days AddSetup stores.
            Assert.Equal(DateTime.Today.AddDays(30), l_drCorrespondence[1]);
            DataTable l_dtDetails = Query("SELECT CONTACT, CORRDELIVERY, ENTITYKEY, CONTACTEMAIL, SORTSEQUENCE, CORRDETAILXML FROM CORE_CORRESPONDENCE.CORRDETAIL WHERE CORRDETAILKEY > 1 ORDER BY SORTSEQUENCE");
            Assert.Equal(new object[] { 70, 2, 501, "ann@x.test", 1 }, new[] { l_dtDetails.Rows[0][0], l_dtDetails.Rows[0][1], l_dtDetails.Rows[0][2], l_dtDetails.Rows[0][3], l_dtDetails.Rows[0][4] });
            // Whitespace between tags is removed before comparing, so indenting in the stored node
            // does not matter; the node is the one whose ID matches entity 501.
            Assert.Equal("<WELRIRIX><BILLRUN ID=\"501\"><NAME>Ann</NAME></BILLRUN></WELRIRIX>", System.Text.RegularExpressions.Regex.Replace((string)l_dtDetails.Rows[0][5], ">\\s+<", "><"));
            // The blank address is stored as null, and the missing node leaves a message text
            // where the detail XML would be.
            Assert.Equal(new object[] { 71, 1, 999, DBNull.Value, 2, "XML Node Argument is Not Defined for BILLRUN 999" }, l_dtDetails.Rows[1].ItemArray);
        }

        [Fact]
        public void ReportRunsSaveDetailsAsComponents_AndAFailedDetailFailsTheSave()
        {
            CorrespondenceProcessSetup l_oSetup = PersistenceTests.AddSetup("Bills", 1);
            CorrespondenceSchedule l_oSchedule = Fixture.AddSchedule(l_oSetup, 1, CorrespondenceStatus.Processing);
            DataTable l_dtContacts = Contacts();
            // The extra CustomEmailSubject column is expected to be saved as the detail's SUBJECT.
            l_dtContacts.Columns.Add("CustomEmailSubject", typeof(string));
            l_dtContacts.Rows.Add(70, 2, 501, "ann@x.test", 1, "Your June bill");

            // A report name is passed instead of XML, and the detail rows are still written.
            Result l_oResult = new Correspondence().SaveCorrespondence("", "CrystalReport", l_oSchedule, l_dtContacts);
            Assert.True(l_oResult.IsSuccess, l_oResult.ToString());
            Assert.Equal(new object[] { 70, 2, 501, "ann@x.test", "Your June bill" }, Query("SELECT CONTACT, CORRDELIVERY, ENTITYKEY, CONTACTEMAIL, SUBJECT FROM CORE_CORRESPONDENCE.CORRDETAIL WHERE CORRDETAILKEY > 1").Rows[0].ItemArray);

            // A 207-character address makes the detail save fail, and the failed detail fails the
            // whole SaveCorrespondence.
            l_dtContacts.Rows[0]["EMail"] = new string('a', 200) + "@x.test";
            Assert.True(new Correspondence().SaveCorrespondence("", "SSRS", Fixture.AddSchedule(l_oSetup, 1, CorrespondenceStatus.Processing), l_dtContacts).HasFailed);
        }

        [Fact]
        public void WithoutSaveDetailsOrContactsNoDetailIsSaved()
        {
            // Type 2 is configured with SaveDetails False, so no detail is written even when a
            // contact is given.
            CorrespondenceProcessSetup l_oSetup = PersistenceTests.AddSetup("Notices", 2);
            DataTable l_dtContacts = Contacts();
            l_dtContacts.Rows.Add(70, 2, 501, "ann@x.test", 1);
            Assert.True(new Correspondence().SaveCorrespondence("", "<WELRIRIX/>", Fixture.AddSchedule(l_oSetup, 1, CorrespondenceStatus.Processing), l_dtContacts).IsSuccess);
            Assert.True(new Correspondence().SaveCorrespondence("", "<WELRIRIX/>", Fixture.AddSchedule(l_oSetup, 1, CorrespondenceStatus.Processing), Contacts()).IsSuccess);

            // Exactly one of the two correspondence rows is expected with empty or null XML, and
            // the detail table gets no new row.
            Assert.Equal(1, Query("SELECT * FROM CORE_CORRESPONDENCE.CORR WHERE CORRKEY > 1 AND IFNULL(CORRXML, '') = ''").Rows.Count);
            Assert.Equal(0, Query("SELECT * FROM CORE_CORRESPONDENCE.CORRDETAIL WHERE CORRDETAILKEY > 1").Rows.Count);
        }

        private static DataTable Contacts()
        {
            // The column order fixes the order of Rows.Add values: ContactKey, DeliveryOption,
            // EntityKey, EMail, SortSequence.
            DataTable l_dtContacts = new DataTable();
            l_dtContacts.Columns.Add("ContactKey", typeof(int));
            l_dtContacts.Columns.Add("DeliveryOption", typeof(int));
            l_dtContacts.Columns.Add("EntityKey", typeof(int));
            l_dtContacts.Columns.Add("EMail", typeof(string));
            l_dtContacts.Columns.Add("SortSequence", typeof(int));
            return l_dtContacts;
        }
    }
}
