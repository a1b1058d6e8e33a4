/*
 * Tests three things on CorrespondenceSchedule and Correspondence against a database: making a
 * schedule's file for download, turning one correspondence detail into an image with its mime
 * type, and deleting a schedule's correspondence so that it can be recreated. Each test inserts
 * its rows through helpers, Fixture and Execute. It then checks the Result, the files in
 * Fixture.Folder and the rows read back with Query, including the ExceptionDescription recorded on
 * the schedule.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace Welririx.Core.Correspondence.Tests
{
    /// <summary>The file for download, one detail's view, delete and recreate.</summary>
    public class FileAndViewTests : DatabaseTest
    {
        private const string Xml = "<WELRIRIX><BILLRUN ID=\"501\"><NAME>Ann</NAME><AMOUNT>12.50</AMOUNT></BILLRUN></WELRIRIX>";

        /// <summary>
        /// The caller chooses the file name, so that the test can find the file in Fixture.Folder
        /// and in the CORR row.
        /// </summary>
        private static Correspondence AddCorrespondence(ICorrespondenceSchedule p_oSchedule, string p_sXml, string p_sFileName)
        {
            Correspondence l_oCorrespondence = new Correspondence();
            l_oCorrespondence.CorrespondenceSchedule = p_oSchedule;
            l_oCorrespondence.CorrespondenceXml = p_sXml;
            l_oCorrespondence.CorrespondenceFilePath = Fixture.Folder;
            l_oCorrespondence.FileName = p_sFileName;
            l_oCorrespondence.Add().Assert();
            return l_oCorrespondence;
        }

        private static CorrespondenceProcessSetup AddSetupWithPrintReport()
        {
            CorrespondenceProcessSetup l_oSetup = PersistenceTests.AddSetup("Bills", 1);
            l_oSetup.PrintReport = Fixture.AddPrintReport();
            l_oSetup.Update().Assert();
            return l_oSetup;
        }

        [Fact]
        public void FileForDownloadIsTransformedSavedAndReused()
        {
            CorrespondenceSchedule l_oSchedule = Fixture.AddSchedule(AddSetupWithPrintReport(), 1, CorrespondenceStatus.Created);
            string l_sName = "download_" + Guid.NewGuid().ToString("N") + ".html";
            AddCorrespondence(l_oSchedule, Xml, l_sName);

            string l_sFile;
            Result l_oResult = new CorrespondenceSchedule { CorrespondenceScheduleKey = l_oSchedule.CorrespondenceScheduleKey }.CreateCorrespondenceFileToDownload(out l_sFile);

            Assert.True(l_oResult.IsSuccess, l_oResult.ToString());
            // The returned path joins the folder and the file name with a backslash. The CORR row
            // at 646 keeps the folder with a trailing backslash and the file name in a separate
            // column.
            Assert.Equal(Fixture.Folder + "\\" + l_sName, l_sFile);
            string l_sPath = Path.Combine(Fixture.Folder, l_sName);
            Assert.Contains("Ann: 12.50", File.ReadAllText(l_sPath));
            Assert.Equal(new object[] { Fixture.Folder + "\\", l_sName, Xml }, Query("SELECT CORRFILEPATH, FILENAME, CORRXML FROM CORE_CORRESPONDENCE.CORR WHERE CORRKEY > 1").Rows[0].ItemArray);

            // Overwrites the generated file. The second call must leave "kept" in place, which
            // shows that an existing file is reused rather than transformed again.
            File.WriteAllText(l_sPath, "kept");
            Assert.True(new CorrespondenceSchedule { CorrespondenceScheduleKey = l_oSchedule.CorrespondenceScheduleKey }.CreateCorrespondenceFileToDownload(out l_sFile).IsSuccess);
            Assert.Equal("kept", File.ReadAllText(l_sPath));
        }

        [Fact]
        public void FileForDownloadErrorsAreRecordedOnTheSchedule()
        {
            CorrespondenceProcessSetup l_oSetup = AddSetupWithPrintReport();
            string l_sFile;
            CorrespondenceSchedule l_oNone = Fixture.AddSchedule(l_oSetup, 1, CorrespondenceStatus.Created);
            // A schedule with no correspondence at all. Expected description: "no correspondence
            // found".
            Assert.True(l_oNone.CreateCorrespondenceFileToDownload(out l_sFile).HasFailed);

            CorrespondenceSchedule l_oEmpty = Fixture.AddSchedule(l_oSetup, 1, CorrespondenceStatus.Created);
            // Empty XML. Expected description: "XML Correspondence content does not exist".
            AddCorrespondence(l_oEmpty, "", "empty_" + Guid.NewGuid().ToString("N") + ".html");
            Assert.True(l_oEmpty.CreateCorrespondenceFileToDownload(out l_sFile).HasFailed);

            // The "Notices" setup has no print report. Expected description: "XSLT file path does
            // not exist".
            CorrespondenceSchedule l_oNoXslt = Fixture.AddSchedule(PersistenceTests.AddSetup("Notices", 2), 1, CorrespondenceStatus.Created);
            AddCorrespondence(l_oNoXslt, Xml, "noxslt_" + Guid.NewGuid().ToString("N") + ".html");
            Assert.True(l_oNoXslt.CreateCorrespondenceFileToDownload(out l_sFile).HasFailed);

            // Ordered by key, so rows 0 to 2 match the three schedules above in the order they
            // were added.
            var l_dtRows = Query("SELECT EXCEPTIONDESC FROM CORE_CORRESPONDENCE.CORRSCHEDULE WHERE CORRSCHEDULEKEY > 1 ORDER BY CORRSCHEDULEKEY");
            Assert.Contains("no correspondence found", (string)l_dtRows.Rows[0][0]);
            Assert.Contains("XML Correspondence content does not exist", (string)l_dtRows.Rows[1][0]);
            Assert.Contains("XSLT file path does not exist", (string)l_dtRows.Rows[2][0]);
        }

        [Fact]
        public void ViewOfOneDetailIsTransformedWithTheViewReport()
        {
            CorrespondenceProcessSetup l_oSetup = PersistenceTests.AddSetup("Bills", 1);
            l_oSetup.ViewReport = Fixture.AddReport(Fixture.WriteXslt("view.xslt", "Bill view"), "text/html");
            l_oSetup.Update().Assert();
            Correspondence l_oCorrespondence = AddCorrespondence(Fixture.AddSchedule(l_oSetup, 1, CorrespondenceStatus.Created), Xml, "view.html");
            // Saves one Mail detail for entity 501. GetImageAndMime is expected to find it through
            // the view report's XSLT.
            new CorrespondenceDetail().SaveCorrespondenceDetail(70, l_oCorrespondence.CorrespondenceKey, CorrespondenceDelivery.Mail, Xml, 501, 1).Assert();

            MemoryStream l_oStream = new MemoryStream();
            string l_sMime = "";
            // The stream and the mime type are passed by ref and reused by the calls at 692 and
            // 693.
            Result l_oResult = new Correspondence().GetImageAndMime(l_oSetup, 501, l_oCorrespondence.CorrespondenceKey, ref l_oStream, ref l_sMime);

            Assert.True(l_oResult.IsSuccess, l_oResult.ToString());
            Assert.Equal("text/html", l_sMime);
            Assert.Contains("Bill view</h1><p>Ann: 12.50</p></body></html>", Encoding.UTF8.GetString(l_oStream.ToArray()));

            // Entity 502, for which no detail was saved, is expected to give code 4.
            Assert.Equal(4L, new Correspondence().GetImageAndMime(l_oSetup, 502, l_oCorrespondence.CorrespondenceKey, ref l_oStream, ref l_sMime)[0].Code);
            // A setup without a view report is expected to give code 3646004.
            Assert.Equal(3646004L, new Correspondence().GetImageAndMime(PersistenceTests.AddSetup("Notices", 2), 501, l_oCorrespondence.CorrespondenceKey, ref l_oStream, ref l_sMime)[0].Code);
        }

        [Fact]
        public void DeleteRecreateRemovesTheBillRunCorrespondenceAndResetsTheSchedule()
        {
            CorrespondenceSchedule l_oSchedule = Fixture.AddSchedule(PersistenceTests.AddSetup("Bills", 1), 1, CorrespondenceStatus.Sent);
            l_oSchedule.IsCorrespondenceSent = true;
            l_oSchedule.ExceptionDescription = "old failure";
            l_oSchedule.Update().Assert();
            Correspondence l_oCorrespondence = AddCorrespondence(l_oSchedule, Xml, "recreate.html");
            new CorrespondenceDetail().SaveCorrespondenceDetail(70, l_oCorrespondence.CorrespondenceKey, CorrespondenceDelivery.Mail, Xml, 501, 1).Assert();
            // The CORRDETAIL value 2 is the key expected for the detail saved at 704, so that this
            // image row belongs to that detail.
            Execute("INSERT INTO CORE_CORRESPONDENCE.CORRIMAGE (CORRDETAIL, CORRIMAGEPATH) VALUES (2, 'chart.png')");
            Execute("INSERT INTO BILLING.BILL (ACCOUNTKEY, CORRKEY) VALUES (1, @p0)", l_oCorrespondence.CorrespondenceKey);

            Result l_oResult = new CorrespondenceSchedule().DeleteRecreateCorrespondence(new CorrespondenceSchedule { CorrespondenceScheduleKey = l_oSchedule.CorrespondenceScheduleKey });

            Assert.True(l_oResult.IsSuccess, l_oResult.ToString());
            foreach (string l_sTable in new[] { "CORRIMAGE", "CORRDETAIL", "CORR" })
            {
                // Exactly one row is expected to remain in each of the three tables, so every row
                // added by this test is removed.
                Assert.Single(Query("SELECT * FROM CORE_CORRESPONDENCE." + l_sTable).Rows);
            }
            // The bill row is kept, but its CORRKEY is expected to go back to 1 instead of
            // pointing at the removed correspondence.
            Assert.Equal(1, Query("SELECT CORRKEY FROM BILLING.BILL WHERE BILLKEY = 2").Rows[0][0]);
            // The schedule is expected back at Initial, with its sent flag "N" and its description
            // empty. IFNULL maps NULL to "" as well.
            Assert.Equal(new object[] { (int)CorrespondenceStatus.Initial, "N", "" }, Query("SELECT STATUS, CORRSENTFLAG, IFNULL(EXCEPTIONDESC, '') FROM CORE_CORRESPONDENCE.CORRSCHEDULE WHERE CORRSCHEDULEKEY = @p0", l_oSchedule.CorrespondenceScheduleKey).Rows[0].ItemArray);
        }
    }
}
