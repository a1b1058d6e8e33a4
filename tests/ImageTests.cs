/*
 * Exercises the bill consumption chart: a bill with or without usage data is built straight in the
 * billing tables, and the chart call is checked for its file name, image size, a sample pixel and
 * reuse on a second call. A bill run save is then checked for one image row per correspondence
 * detail that has a bill. Each test deletes the image folder first, so a file left by an earlier
 * test cannot make a chart look reused.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using Xunit;

namespace Welririx.Core.Correspondence.Tests
{
    /// <summary>Bill consumption charts, alone and as the images of a saved correspondence.</summary>
    public class ImageTests : DatabaseTest
    {
        /// <summary>
        /// Chart files are looked for under the application base folder; ClearImages deletes this
        /// folder, and the tests expect the chart call to write its file into it.
        /// </summary>
        private static readonly string ImageFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images/BillConsumptionChart");

        /// <summary>A bill of a new account; with usage, the account has a usage service with a line item and six readings.</summary>
        private static int AddBill(int p_iBillRun, bool p_bUsage, out int p_iAccount)
        {
            // Every call makes a new account, so two bills in one test belong to different
            // accounts and get different chart names.
            p_iAccount = Fixture.AddAccount("Ann", (int)CorrespondenceDelivery.EMail, "ann@x.test");
            Execute("INSERT INTO BILLING.BILL (ACCOUNTKEY, BILLRUNKEY, BILLDATE, AMOUNT) VALUES (@p0, @p1, @p2, '12.50')", p_iAccount, p_iBillRun, new DateTime(2026, 6, 30));
            int l_iBill = Convert.ToInt32(Query("SELECT MAX(BILLKEY) FROM BILLING.BILL").Rows[0][0]);
            if (p_bUsage)
            {
                Execute("INSERT INTO BILLING.ACCOUNTSERVICE (ACCOUNTKEY, ASSETTYPE, UNITOFMEASURE) VALUES (@p0, 1, 'Gallons')", p_iAccount);
                int l_iService = Convert.ToInt32(Query("SELECT MAX(ACCOUNTSERVICEKEY) FROM BILLING.ACCOUNTSERVICE").Rows[0][0]);
                Execute("INSERT INTO BILLING.LINEITEM (ACCOUNTSERVICEKEY, BILLKEY, AMOUNT) VALUES (@p0, @p1, '12.50')", l_iService, l_iBill);
                // Six monthly readings with consumption 1000 + month × 150, so 1150 for the first
                // month rising by 150 to 1900 for the sixth.
                for (int l_iMonth = 1; l_iMonth <= 6; l_iMonth++)
                {
                    Execute("INSERT INTO BILLING.USAGEHISTORY (ACCOUNTSERVICEKEY, READDATE, CONSUMPTION) VALUES (@p0, @p1, @p2)", l_iService, new DateTime(2026, l_iMonth, 28), 1000 + l_iMonth * 150);
                }
            }
            return l_iBill;
        }

        private static void ClearImages()
        {
            if (Directory.Exists(ImageFolder)) Directory.Delete(ImageFolder, true);
        }

        [Fact]
        public void ConsumptionChartIsWrittenOnceAndReused()
        {
            ClearImages();
            int l_iAccount;
            int l_iBill = AddBill(2, true, out l_iAccount);
            string l_sImage;

            Result l_oResult = new CorrespondenceImage().GetBillConsumptionChartImage(l_iAccount, l_iBill, CorrespondenceImageCategory.SeasonalUsage, out l_sImage);

            Assert.True(l_oResult.IsSuccess, l_oResult.ToString());
            // The name joins the account and bill keys; for account 3 and bill 2 it is
            // BCCI_3_2.png.
            Assert.Equal("BCCI_" + l_iAccount + "_" + l_iBill + ".png", l_sImage);
            string l_sPath = Path.Combine(ImageFolder, l_sImage);
            // The bitmap sits in a using block so its hold on the file is released before the
            // write time is read and the chart is asked for again.
            using (Bitmap l_oImage = new Bitmap(l_sPath))
            {
                Assert.Equal(new Size(350, 211), l_oImage.Size);
                Assert.Equal(Color.FromArgb(255, 153, 0).ToArgb(), l_oImage.GetPixel(320, 150).ToArgb());
            }
            DateTime l_dtWritten = File.GetLastWriteTimeUtc(l_sPath);
            // The second call must find the existing file: an unchanged write time shows it was
            // not drawn again.
            Assert.True(new CorrespondenceImage().GetBillConsumptionChartImage(l_iAccount, l_iBill, CorrespondenceImageCategory.SeasonalUsage, out l_sImage).IsSuccess);
            Assert.Equal(l_dtWritten, File.GetLastWriteTimeUtc(l_sPath));
        }

        [Fact]
        public void BillWithoutUsageServiceWarns_AndNoBillIsAnError()
        {
            ClearImages();
            int l_iAccount;
            int l_iBill = AddBill(2, false, out l_iAccount);
            string l_sImage;

            // With no usage service the call still succeeds, but as a warning whose first message
            // code is 3178011.
            Result l_oWarning = new CorrespondenceImage().GetBillConsumptionChartImage(l_iAccount, l_iBill, CorrespondenceImageCategory.SeasonalUsage, out l_sImage);
            Assert.True(l_oWarning.IsSuccess, l_oWarning.ToString());
            Assert.Equal(ResultSeverity.Warning, l_oWarning.Severity);
            Assert.Equal(3178011L, l_oWarning[0].Code);

            // Bill key 1 is not a bill of this account, which turns the call into a failure rather
            // than a warning.
            Result l_oError = new CorrespondenceImage().GetBillConsumptionChartImage(l_iAccount, 1, CorrespondenceImageCategory.SeasonalUsage, out l_sImage);
            Assert.True(l_oError.HasFailed);
            Assert.Equal(2520997L, l_oError[0].Code);
        }

        [Fact]
        public void BillRunSaveLeavesOneImagePerDetail_EvenAfterADetailWithoutABill()
        {
            ClearImages();
            int l_iAnn, l_iBob;
            int l_iFirst = AddBill(2, true, out l_iAnn);
            int l_iSecond = AddBill(2, true, out l_iBob);
            CorrespondenceSchedule l_oSchedule = Fixture.AddSchedule(PersistenceTests.AddSetup("Bills", 1), 1, CorrespondenceStatus.Processing);
            DataTable l_dtContacts = new DataTable();
            // This table is built here with SortSequence before EMail, so the Rows.Add values
            // below follow that order, unlike RunTests.Contacts.
            foreach (string l_sColumn in new[] { "ContactKey", "DeliveryOption", "EntityKey", "SortSequence" }) l_dtContacts.Columns.Add(l_sColumn, typeof(int));
            l_dtContacts.Columns.Add("EMail", typeof(string));
            // The first contact points at bill key 1, which the previous test shows has no bill;
            // the save must still succeed and that detail gets no image, leaving two rows.
            l_dtContacts.Rows.Add(69, 2, 1, 0, "cy@x.test");
            l_dtContacts.Rows.Add(70, 2, l_iFirst, 1, "ann@x.test");
            l_dtContacts.Rows.Add(71, 2, l_iSecond, 2, "bob@x.test");

            // The XML holds only the first bill's node, yet both bill details are expected to get
            // a chart.
            Assert.True(new Correspondence().SaveCorrespondence("", "<WELRIRIX><BILLRUN ID=\"" + l_iFirst + "\"/></WELRIRIX>", l_oSchedule, l_dtContacts).IsSuccess);

            DataTable l_dtImages = Query("SELECT d.ENTITYKEY, i.CORRIMAGECATEGORY, i.CORRIMAGEPATH FROM CORE_CORRESPONDENCE.CORRIMAGE i INNER JOIN CORE_CORRESPONDENCE.CORRDETAIL d ON i.CORRDETAIL = d.CORRDETAILKEY ORDER BY d.ENTITYKEY");
            Assert.Equal(2, l_dtImages.Rows.Count);
            Assert.Equal(new object[] { l_iFirst, (int)CorrespondenceImageCategory.SeasonalUsage, "BCCI_" + l_iAnn + "_" + l_iFirst + ".png" }, l_dtImages.Rows[0].ItemArray);
            Assert.Equal("BCCI_" + l_iBob + "_" + l_iSecond + ".png", l_dtImages.Rows[1][2]);
        }
    }
}
