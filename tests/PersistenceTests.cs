/*
 * Checks that correspondence setups, details and schedules are written to and read back from the
 * database. A setup goes through add, update, load by key, by type and by name, filtered listing
 * and delete; detail rows are written by two save overloads; schedules are loaded by status and by
 * due dates; and a failed add inside an open transaction is checked not to undo the outer work.
 * Rows are checked with direct SQL, and most queries skip key 1 so only rows the test made are
 * counted.
 */
using System;
using System.Collections;
using System.Data;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Xunit;

namespace Welririx.Core.Correspondence.Tests
{
    /// <summary>The components and collections persist to MariaDB.</summary>
    public class PersistenceTests : DatabaseTest
    {
        /// <summary>
        /// Shared by the other test classes; it saves an e-mail setup kept 30 days, which RunTests
        /// relies on when it expects a purge date thirty days out.
        /// </summary>
        internal static CorrespondenceProcessSetup AddSetup(string p_sName, int p_iType)
        {
            CorrespondenceProcessSetup l_oSetup = new CorrespondenceProcessSetup();
            l_oSetup.Name = p_sName;
            l_oSetup.CorrespondenceSetupType = p_iType;
            l_oSetup.CorrespondenceDelivery = CorrespondenceDelivery.EMail;
            l_oSetup.DaysToStore = 30;
            Assert.True(l_oSetup.Add().IsSuccess);
            return l_oSetup;
        }

        [Fact]
        public void ProcessSetupIsAddedUpdatedFoundListedAndDeleted()
        {
            CorrespondenceProcessSetup l_oSetup = AddSetup("Bills", 1);
            Assert.True(l_oSetup.CorrespondenceProcessSetupKey > 1);
            l_oSetup.Description = "Monthly bills";
            l_oSetup.ViewReport = Fixture.AddReport("/reports/view.xslt", "text/html");
            Assert.True(l_oSetup.Update().IsSuccess);

            CorrespondenceProcessSetup l_oLoaded = new CorrespondenceProcessSetup();
            // Only the key is set, and the asserts below read loaded values at once, so assigning
            // the key is what loads the row.
            l_oLoaded.CorrespondenceProcessSetupKey = l_oSetup.CorrespondenceProcessSetupKey;
            Assert.Equal("Monthly bills", l_oLoaded.Description);
            Assert.Equal(CorrespondenceDelivery.EMail, l_oLoaded.CorrespondenceDelivery);
            // The add-by column is expected to hold the signed-in user name TESTER.
            Assert.Equal("TESTER", Query("SELECT ADDBY FROM CORE_CORRESPONDENCE.CORRPROCESSSETUP WHERE CORRPROCESSSETUPKEY = @p0", l_oSetup.CorrespondenceProcessSetupKey).Rows[0][0]);
            // Type 1 resolves to the Bill Run moniker that ProcessSetupTypeTests finds in the
            // configuration.
            Assert.Equal("Welririx.Billing.BillRun", l_oLoaded.CorrespondenceProcessSetupType.Moniker);
            Assert.Equal("/reports/view.xslt", l_oLoaded.ViewReportInfo.KeywordReportXSLTFile);
            // No print report was set, so its info stays null while the view report's XSLT path
            // comes back.
            Assert.Null(l_oLoaded.PrintReportInfo);

            CorrespondenceProcessSetup l_oByType = new CorrespondenceProcessSetup();
            Assert.True(l_oByType.GetCorrespondenceSetupByTypeId(1).IsSuccess);
            Assert.Equal("Bills", l_oByType.Name);
            // Only the type 1 setup exists at this point, so looking up type 2 fails with code
            // 4123004; the Notices setup is added later.
            Result l_oNone = new CorrespondenceProcessSetup().GetCorrespondenceSetupByTypeId(2);
            Assert.Equal(4123004L, l_oNone[0].Code);
            Assert.True(l_oNone.HasFailed);

            CorrespondenceProcessSetup l_oByName = new CorrespondenceProcessSetup();
            Assert.True(l_oByName.GetCorrespondenceProcessSetupByName("Bills").IsSuccess);
            Assert.Equal(l_oSetup.CorrespondenceProcessSetupKey, l_oByName.CorrespondenceProcessSetupKey);

            AddSetup("Notices", 2);
            DBOperativeCollection l_colWhere = new DBOperativeCollection();
            // The filter names the setup type field by its common ID and compares it equal to 2,
            // so only Notices comes back in the pager.
            l_colWhere.Add(new IDOperativeByCommonID("Core.Correspondence", "CorrespondenceProcessSetup.CorrespondenceSetupType", ComparisonOperator.EQ, 2));
            DataTablePager l_dtSetups;
            Assert.True(new CorrespondenceProcessSetupCollection().GetCorrespondenceSetups(l_colWhere, out l_dtSetups).IsSuccess);
            Assert.Single(l_dtSetups.Rows);
            Assert.Equal("Notices", l_dtSetups.Rows[0]["NAME"]);

            Assert.True(l_oSetup.Delete().IsSuccess);
            Assert.Equal(0, Convert.ToInt32(Query("SELECT COUNT(*) FROM CORE_CORRESPONDENCE.CORRPROCESSSETUP WHERE NAME = 'Bills'").Rows[0][0]));
        }

        [Fact]
        public void SaveCorrespondenceDetailWritesOneRowPerContact()
        {
            Correspondence l_oCorrespondence = new Correspondence();
            Assert.True(l_oCorrespondence.Add().IsSuccess);
            int l_iKey = l_oCorrespondence.CorrespondenceKey;

            // The list overload writes one Mail row per contact key in the ArrayList; the single
            // overload writes one e-mail row with its XML, entity key 501 and sort sequence 7.
            Assert.True(new CorrespondenceDetail().SaveCorrespondenceDetail(new ArrayList { 11, 12 }, CorrespondenceDelivery.Mail, l_iKey).IsSuccess);
            Assert.True(new CorrespondenceDetail().SaveCorrespondenceDetail(13, l_iKey, CorrespondenceDelivery.EMail, "<WELRIRIX/>", 501, 7).IsSuccess);

            DataTable l_dtRows = Query("SELECT CONTACT, CORRDELIVERY, CORRKEY, CORRDETAILXML, ENTITYKEY, SORTSEQUENCE FROM CORE_CORRESPONDENCE.CORRDETAIL WHERE CORRDETAILKEY > 1 ORDER BY CORRDETAILKEY");
            // Three rows in all, for contacts 11, 12 and 13; the delivery column reads 1 for Mail
            // and 2 for EMail.
            Assert.Equal(3, l_dtRows.Rows.Count);
            Assert.Equal(new object[] { 11, 1, l_iKey }, new[] { l_dtRows.Rows[0][0], l_dtRows.Rows[0][1], l_dtRows.Rows[0][2] });
            Assert.Equal(12, l_dtRows.Rows[1][0]);
            Assert.Equal(new object[] { 13, 2, l_iKey, "<WELRIRIX/>", 501, 7 }, l_dtRows.Rows[2].ItemArray);
            // The first object's detail list counts all three rows, though separate
            // CorrespondenceDetail objects wrote them.
            Assert.Equal(3, l_oCorrespondence.CorrespondenceDetails.Count);
        }

        [Fact]
        public void SchedulesLoadByStatusAndDueDates()
        {
            int l_iSetup = AddSetup("Bills", 1).CorrespondenceProcessSetupKey;
            DateTime l_dtToday = DateTime.Today;
            string l_sInsert = "INSERT INTO CORE_CORRESPONDENCE.CORRSCHEDULE (CORRPROCESSSETUPKEY, STATUS, SCHEDULEDDATE, CORRSENDDATE, CORRSENTFLAG, ACCOUNTKEY) VALUES (@p0, @p1, @p2, @p3, @p4, 1)";
            // Five rows, keys 2 to 6 as the end comments say; status, dates and sent flag vary one
            // at a time so each load's due-date rule is fenced on both sides.
            Execute(l_sInsert, l_iSetup, 1, l_dtToday, l_dtToday, "N");              // 2: to create
            Execute(l_sInsert, l_iSetup, 1, l_dtToday.AddDays(5), l_dtToday, "N");   // 3: not due
            Execute(l_sInsert, l_iSetup, 3, l_dtToday, l_dtToday.AddDays(1), "N");   // 4: to send
            Execute(l_sInsert, l_iSetup, 3, l_dtToday, l_dtToday, "Y");              // 5: sent
            Execute(l_sInsert, l_iSetup, 3, l_dtToday, l_dtToday.AddDays(3), "N");   // 6: not due

            CorrespondenceScheduleCollection l_colCreated = new CorrespondenceScheduleCollection();
            Assert.True(l_colCreated.LoadCorrespondenceSchedules(CorrespondenceStatus.Created).IsSuccess);
            // The Created load is expected to return three of the five rows.
            Assert.Equal(3, l_colCreated.Count);

            CorrespondenceScheduleCollection l_colToCreate = new CorrespondenceScheduleCollection();
            Assert.True(l_colToCreate.LoadCorrespondenceSchedulesToCreate().IsSuccess);
            // Only row 2 is due to create: row 3 has the same status but is scheduled five days
            // out.
            Assert.Equal(new[] { 2 }, Keys(l_colToCreate));

            CorrespondenceScheduleCollection l_colToSend = new CorrespondenceScheduleCollection();
            Assert.True(l_colToSend.LoadCorrespondenceSchedulesToSend().IsSuccess);
            // Row 4, with its send date tomorrow, is due to send, while row 6 three days out is
            // not, and row 5 is left out because its sent flag is Y.
            Assert.Equal(new[] { 4 }, Keys(l_colToSend));
            // A loaded schedule carries its process setup, checked here by its key.
            Assert.Equal(l_iSetup, ((ICorrespondenceSchedule)l_colToSend[0]).CorrespondenceProcessSetup.CorrespondenceProcessSetupKey);
        }

        /// <summary>
        /// Gathers the schedule keys into an int array so a whole load can be compared in one
        /// Assert.Equal.
        /// </summary>
        private static int[] Keys(CorrespondenceScheduleCollection p_colSchedules)
        {
            ArrayList l_arKeys = new ArrayList();
            foreach (ICorrespondenceSchedule l_oSchedule in p_colSchedules) l_arKeys.Add(l_oSchedule.CorrespondenceScheduleKey);
            return (int[])l_arKeys.ToArray(typeof(int));
        }

        [Fact]
        public void FailedAddInsideAnOpenTransactionLeavesNoRowAndKeepsTheOuterWork()
        {
            Correspondence l_oOuter = new Correspondence();
            // The outer transaction is opened by name, and the correspondence is added inside it.
            Assert.True(l_oOuter.GetProvider().TransactionHandler.Begin("outer").IsSuccess);
            Assert.True(l_oOuter.Add().IsSuccess);

            CorrespondenceDetail l_oDetail = new CorrespondenceDetail();
            // Key 999 has no correspondence row, so adding this detail fails while the outer
            // transaction is still open.
            l_oDetail.Correspondence.CorrespondenceKey = 999;
            Assert.True(l_oDetail.Add().HasFailed);

            Assert.True(l_oOuter.GetProvider().TransactionHandler.Commit("outer").IsSuccess);
            // After the commit the outer correspondence row exists and the detail table total
            // stays at one, so the failed add left no row and did not undo the outer work.
            Assert.Equal(1, Convert.ToInt32(Query("SELECT COUNT(*) FROM CORE_CORRESPONDENCE.CORR WHERE CORRKEY = @p0", l_oOuter.CorrespondenceKey).Rows[0][0]));
            Assert.Equal(1, Convert.ToInt32(Query("SELECT COUNT(*) FROM CORE_CORRESPONDENCE.CORRDETAIL").Rows[0][0]));
        }
    }
}
