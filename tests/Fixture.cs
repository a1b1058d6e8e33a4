using System;
using System.IO;
using System.Linq;

namespace Welririx.Core.Correspondence.Tests
{
    /// <summary>Builds the rows the correspondence tests start from.</summary>
    internal static class Fixture
    {
        public const string MailFolder = "/tmp/welririx-tests-mail";

        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "welririx-tests");

        /// <summary>An XSLT file that writes each BILLRUN node's NAME and AMOUNT into an HTML page.</summary>
        public static string WriteXslt(string p_sName, string p_sTitle)
        {
            Directory.CreateDirectory(Folder);
            string l_sPath = Path.Combine(Folder, p_sName);
            File.WriteAllText(l_sPath,
                "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:output method=\"html\"/>" +
                "<xsl:template match=\"/\"><html><body><h1>" + p_sTitle + "</h1><xsl:for-each select=\"WELRIRIX/BILLRUN\"><p><xsl:value-of select=\"NAME\"/>: <xsl:value-of select=\"AMOUNT\"/></p></xsl:for-each></body></html></xsl:template></xsl:stylesheet>");
            return l_sPath;
        }

        /// <summary>A KEYWORD report with that XSLT; returns its key.</summary>
        public static int AddReport(string p_sXslt, string p_sOutputType = "HTML", string p_sType = "KEYWORD")
        {
            DatabaseTestAccess.Execute("INSERT INTO CORE_REPORT.CORRREPORT (NAME, REPORTTYPE, OUTPUTTYPE, XSLTFILE) VALUES ('report', @p0, @p1, @p2)", p_sType, p_sOutputType, p_sXslt);
            return Convert.ToInt32(DatabaseTestAccess.Query("SELECT MAX(CORRREPORTKEY) FROM CORE_REPORT.CORRREPORT").Rows[0][0]);
        }

        /// <summary>The print report "Your bill" of a setup; returns its key.</summary>
        public static int AddPrintReport()
        {
            return AddReport(WriteXslt("print.xslt", "Your bill"));
        }

        /// <summary>An account with its contact, delivery option, e-mail and notice addresses; returns its key.</summary>
        public static int AddAccount(string p_sName, int p_iDelivery, string p_sEMail, params string[] p_arNoticeAddresses)
        {
            DatabaseTestAccess.Execute("INSERT INTO BILLING.ACCOUNT (ACCOUNTNUMBER, NAME, DONOTSENDNOTICES, CONTACTKEY, DELIVERYOPTION, EMAIL) VALUES (@p0, @p0, 'N', 70, @p1, @p2)", p_sName, p_iDelivery, p_sEMail);
            int l_iKey = Convert.ToInt32(DatabaseTestAccess.Query("SELECT MAX(ACCOUNTKEY) FROM BILLING.ACCOUNT").Rows[0][0]);
            foreach (string l_sAddress in p_arNoticeAddresses)
            {
                DatabaseTestAccess.Execute("INSERT INTO BILLING.SENDNOTICESTO (ACCOUNTKEY, EMAILADDRESS) VALUES (@p0, @p1)", l_iKey, l_sAddress);
            }
            return l_iKey;
        }

        /// <summary>A saved schedule of the setup for the account.</summary>
        public static CorrespondenceSchedule AddSchedule(ICorrespondenceProcessSetup p_oSetup, int p_iAccount, CorrespondenceStatus p_enStatus)
        {
            CorrespondenceSchedule l_oSchedule = new CorrespondenceSchedule();
            l_oSchedule.CorrespondenceProcessSetup = p_oSetup;
            l_oSchedule.Account = p_iAccount;
            l_oSchedule.Status = p_enStatus;
            l_oSchedule.ScheduledDate = DateTime.Today;
            l_oSchedule.CorrespondenceSendDate = DateTime.Today;
            l_oSchedule.Add().Assert();
            return l_oSchedule;
        }

        /// <summary>The messages of the mail pickup folder, oldest first.</summary>
        public static string[] Messages()
        {
            return Directory.Exists(MailFolder)
                ? Directory.GetFiles(MailFolder, "*.eml").OrderBy(File.GetLastWriteTimeUtc).ThenBy(f => f).Select(File.ReadAllText).ToArray()
                : new string[0];
        }

        public static void ClearMessages()
        {
            if (Directory.Exists(MailFolder)) Directory.Delete(MailFolder, true);
            Directory.CreateDirectory(MailFolder);
        }
    }
}
