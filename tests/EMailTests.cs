/*
 * Tests that a correspondence schedule is sent by e-mail and reset for resending. Each test first
 * writes the rows it needs, using PersistenceTests, Fixture and the helpers AddCorrespondence and
 * AddDetail. It then calls SendCorrespondenceViaEmail or UpdateStatusToResendCorrespondence. It
 * checks the Result, the schedule's ExceptionDescription, the saved rows and the raw messages that
 * Fixture.Messages returns. One test instead runs the send in a separate application domain, whose
 * mail settings are rewritten to Network delivery aimed at SmtpPeer, an SMTP listener in this
 * process that refuses some recipients. Decode splits raw MIME text into parts so that tests can
 * check a decoded body or attachment.
 */
using System;
using System.Collections;
using Xunit;

namespace Welririx.Core.Correspondence.Tests
{
    /// <summary>Sending by e-mail, and marking for resending.</summary>
    public class EMailTests : DatabaseTest
    {
        /// <summary>
        /// A single bill run (Ann, 12.50) used as the correspondence XML. Tests that use a print
        /// report look for its values as "Ann: 12.50".
        /// </summary>
        private const string Xml = "<WELRIRIX><BILLRUN ID=\"501\"><NAME>Ann</NAME><AMOUNT>12.50</AMOUNT></BILLRUN></WELRIRIX>";

        /// <summary>
        /// 2000 copies of the same bill run, then a final run named Last with amount 1. A body or
        /// attachment ending in "Last: 1&lt;/p&gt;&lt;/body&gt;&lt;/html&gt;" therefore shows that
        /// the whole of this long detail XML, up to its final element, was transformed.
        /// </summary>
        private static readonly string LargeXml = "<WELRIRIX>" + string.Concat(System.Linq.Enumerable.Repeat("<BILLRUN ID=\"501\"><NAME>Ann</NAME><AMOUNT>12.50</AMOUNT></BILLRUN>", 2000)) + "<BILLRUN ID=\"502\"><NAME>Last</NAME><AMOUNT>1</AMOUNT></BILLRUN></WELRIRIX>";

        /// <summary>
        /// The file name gets a GUID in "N" format (32 hex digits, no hyphens), so repeated calls
        /// and runs never share a file in Fixture.Folder.
        /// </summary>
        private static Correspondence AddCorrespondence(ICorrespondenceSchedule p_oSchedule, string p_sXml)
        {
            Correspondence l_oCorrespondence = new Correspondence();
            l_oCorrespondence.CorrespondenceSchedule = p_oSchedule;
            l_oCorrespondence.CorrespondenceXml = p_sXml;
            l_oCorrespondence.CorrespondenceFilePath = Fixture.Folder;
            l_oCorrespondence.FileName = "bill_" + Guid.NewGuid().ToString("N") + ".html";
            l_oCorrespondence.Add().Assert();
            return l_oCorrespondence;
        }

        /// <summary>
        /// Every detail gets LargeXml and entity key 501. With the default empty subject, the test
        /// at 388 expects the message subject "Welririx Correspondence".
        /// </summary>
        private static void AddDetail(Correspondence p_oCorrespondence, CorrespondenceDelivery p_enDelivery, string p_sEMail, string p_sSubject = "")
        {
            CorrespondenceDetail l_oDetail = new CorrespondenceDetail();
            l_oDetail.Correspondence = p_oCorrespondence;
            l_oDetail.CorrespondenceDelivery = p_enDelivery;
            l_oDetail.ContactEMail = p_sEMail;
            l_oDetail.CorrespondenceDetailXml = LargeXml;
            l_oDetail.EntityKey = 501;
            l_oDetail.Subject = p_sSubject;
            l_oDetail.Add().Assert();
        }

        [Fact]
        public void CorrespondenceFileGoesToTheSchedulesAccountNoticeAddresses()
        {
            // The print report is set after AddSetup, so Update must run before the schedule that
            // reads the setup is added.
            CorrespondenceProcessSetup l_oSetup = PersistenceTests.AddSetup("Bills", 1);
            l_oSetup.PrintReport = Fixture.AddPrintReport();
            l_oSetup.Update().Assert();
            // A second account with its own address. The assertions at 344 check that its address
            // is not used, because the schedule is for Ann's account only.
            Fixture.AddAccount("Other", 2, "", "other@x.test");
            // Of the three address values given for Ann, "not an address" is expected to be
            // dropped. The remaining two keep their order in both the out list and the To header.
            int l_iAccount = Fixture.AddAccount("Ann", 2, "", "ann@x.test", "not an address", "ann.office@x.test");
            CorrespondenceSchedule l_oSchedule = Fixture.AddSchedule(l_oSetup, l_iAccount, CorrespondenceStatus.Created);
            AddCorrespondence(l_oSchedule, Xml);

            ArrayList l_arSentTo;
            Result l_oResult = l_oSchedule.SendCorrespondenceViaEmail(out l_arSentTo);

            Assert.True(l_oResult.IsSuccess, l_oResult.ToString());
            Assert.Equal(new object[] { "ann@x.test", "ann.office@x.test" }, l_arSentTo.ToArray());
            string l_sMessage = Assert.Single(Fixture.Messages());
            Assert.Contains("To: ann@x.test, ann.office@x.test", l_sMessage);
            // The schedule's correspondence file is expected to go as an attachment, and only one
            // message is sent for both addresses.
            Assert.Contains("attachment", l_sMessage);
        }

        [Fact]
        public void AccountWithoutAddressesOrOptedOutGetsError4124002()
        {
            CorrespondenceProcessSetup l_oSetup = PersistenceTests.AddSetup("Bills", 1);
            l_oSetup.PrintReport = Fixture.AddPrintReport();
            l_oSetup.Update().Assert();
            int l_iAccount = Fixture.AddAccount("Ann", 2, "", "ann@x.test");
            // Marks the account as opting out of notices. With DONOTSENDNOTICES = 'Y', the send is
            // expected to fail with code 4124002 before any message is written.
            Execute("UPDATE BILLING.ACCOUNT SET DONOTSENDNOTICES = 'Y' WHERE ACCOUNTKEY = @p0", l_iAccount);
            CorrespondenceSchedule l_oSchedule = Fixture.AddSchedule(l_oSetup, l_iAccount, CorrespondenceStatus.Created);
            AddCorrespondence(l_oSchedule, Xml);

            ArrayList l_arSentTo;
            Result l_oResult = l_oSchedule.SendCorrespondenceViaEmail(out l_arSentTo);
            Assert.True(l_oResult.HasFailed);
            Assert.Equal(4124002L, l_oResult[0].Code);
            Assert.Empty(Fixture.Messages());
        }

        [Fact]
        public void EachEMailDetailGoesToItsContactWithTheBodyFromThePrintReport()
        {
            CorrespondenceProcessSetup l_oSetup = PersistenceTests.AddSetup("Bills", 1);
            l_oSetup.UseContactPreference = true;
            l_oSetup.PrintReport = Fixture.AddPrintReport();
            l_oSetup.Update().Assert();
            CorrespondenceSchedule l_oSchedule = Fixture.AddSchedule(l_oSetup, 1, CorrespondenceStatus.Created);
            Correspondence l_oCorrespondence = AddCorrespondence(l_oSchedule, Xml);
            AddDetail(l_oCorrespondence, CorrespondenceDelivery.EMail, "c@x.test; bad,d@x.test");
            // A Mail-only detail, so no message is expected for it. Together with 377 and 379 this
            // gives the two messages checked at 385.
            AddDetail(l_oCorrespondence, CorrespondenceDelivery.Mail, "mail@x.test");
            // Delivery Both counts as e-mail. Its non-empty subject replaces the default subject,
            // as checked at 391.
            AddDetail(l_oCorrespondence, CorrespondenceDelivery.Both, "e@x.test", "Your statement");

            // The Correspondence passed in carries only its key, so the send must find the rest of
            // the correspondence from that key.
            Result l_oResult = l_oSchedule.SendCorrespondenceViaEmail(new Correspondence { CorrespondenceKey = l_oCorrespondence.CorrespondenceKey });

            Assert.True(l_oResult.IsSuccess, l_oResult.ToString());
            string[] l_arMessages = Fixture.Messages();
            Assert.Equal(2, l_arMessages.Length);
            string l_sFirst = Array.Find(l_arMessages, m => m.Contains("To: c@x.test, d@x.test"));
            Assert.NotNull(l_sFirst);
            Assert.Contains("Subject: Welririx Correspondence", l_sFirst);
            // The body is base64 or plain text depending on its part headers, so it is decoded
            // before the print report's text is searched.
            Assert.Contains("Your bill", DecodedBody(l_sFirst));
            Assert.Contains("Last: 1</p></body></html>", DecodedBody(l_sFirst));
            Assert.Contains(l_arMessages, m => m.Contains("To: e@x.test") && m.Contains("Subject: Your statement"));
        }

        [Fact]
        public void ForcedEMailAttachesTheContentAndMailOnlySendsNothing()
        {
            CorrespondenceProcessSetup l_oSetup = PersistenceTests.AddSetup("Bills", 1);
            // ContentAsAttachment makes the two Mail-only details at 404 and 405 still produce
            // e-mail. Each message's attachment, made with AttachmentReport, must end with the
            // last bill run of LargeXml.
            l_oSetup.ContentAsAttachment = true;
            l_oSetup.PrintReport = Fixture.AddPrintReport();
            l_oSetup.AttachmentReport = Fixture.AddReport(Fixture.WriteXslt("attachment.xslt", "Attached bill"));
            l_oSetup.Update().Assert();
            CorrespondenceSchedule l_oSchedule = Fixture.AddSchedule(l_oSetup, 1, CorrespondenceStatus.Created);
            Correspondence l_oCorrespondence = AddCorrespondence(l_oSchedule, Xml);
            AddDetail(l_oCorrespondence, CorrespondenceDelivery.Mail, "f@x.test");
            AddDetail(l_oCorrespondence, CorrespondenceDelivery.Mail, "g@x.test");

            Assert.True(l_oSchedule.SendCorrespondenceViaEmail(new Correspondence { CorrespondenceKey = l_oCorrespondence.CorrespondenceKey }).IsSuccess);
            string[] l_arMessages = Fixture.Messages();
            Assert.Equal(2, l_arMessages.Length);
            // Trim removes the trailing newline that Decode leaves after the last body line, so
            // that EndsWith can match.
            Assert.All(l_arMessages, m => Assert.EndsWith("Last: 1</p></body></html>", Attachment(m).Trim()));

            Fixture.ClearMessages();
            // Changing the setup's own delivery to Mail is expected to stop all e-mail, even
            // though ContentAsAttachment is still on.
            l_oSetup.CorrespondenceDelivery = CorrespondenceDelivery.Mail;
            l_oSetup.Update().Assert();
            // A fresh schedule object built only from the key, so the second send starts from the
            // stored rows, including the setup just updated, and not from l_oSchedule.
            CorrespondenceSchedule l_oMailSchedule = new CorrespondenceSchedule { CorrespondenceScheduleKey = l_oSchedule.CorrespondenceScheduleKey };
            Assert.True(l_oMailSchedule.SendCorrespondenceViaEmail(new Correspondence { CorrespondenceKey = l_oCorrespondence.CorrespondenceKey }).IsSuccess);
            Assert.Empty(Fixture.Messages());
        }

        [Fact]
        public void EachFailedDetailIsRecordedOnce()
        {
            // No print report is set. Both details fail on their addresses before any message can
            // be written.
            CorrespondenceProcessSetup l_oSetup = PersistenceTests.AddSetup("Bills", 1);
            CorrespondenceSchedule l_oSchedule = Fixture.AddSchedule(l_oSetup, 1, CorrespondenceStatus.Created);
            Correspondence l_oCorrespondence = AddCorrespondence(l_oSchedule, Xml);
            AddDetail(l_oCorrespondence, CorrespondenceDelivery.EMail, "no address", "First");
            AddDetail(l_oCorrespondence, CorrespondenceDelivery.EMail, "none either", "Second");

            Assert.True(l_oSchedule.SendCorrespondenceViaEmail(new Correspondence { CorrespondenceKey = l_oCorrespondence.CorrespondenceKey }).HasFailed);
            // Regex.Matches counts the occurrences of the error text. Two means each failing
            // detail adds its message to ExceptionDescription exactly once, not once per detail
            // plus a summary.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(l_oSchedule.ExceptionDescription, "Cannot send e-mail").Count);
            Assert.Empty(Fixture.Messages());
        }

        [Fact]
        public void ARefusedRecipientIsKeptAsTextAndLaterDetailsStillSucceed()
        {
            CorrespondenceProcessSetup l_oSetup = PersistenceTests.AddSetup("Bills", 1);
            // No print report is set, and the schedule's details carry the addresses. The third
            // detail's address is a single space.
            l_oSetup.UseContactPreference = true;
            l_oSetup.Update().Assert();
            CorrespondenceSchedule l_oSchedule = Fixture.AddSchedule(l_oSetup, 1, CorrespondenceStatus.Created);
            Correspondence l_oCorrespondence = AddCorrespondence(l_oSchedule, Xml);
            AddDetail(l_oCorrespondence, CorrespondenceDelivery.EMail, "refused@x.test", "First");
            AddDetail(l_oCorrespondence, CorrespondenceDelivery.EMail, "h@x.test", "Second");
            AddDetail(l_oCorrespondence, CorrespondenceDelivery.EMail, " ", "Third");

            using (SmtpPeer l_oPeer = new SmtpPeer())
            {
                // Sends through the peer in another application domain. The result comes back as
                // strings: index 0 is IsSuccess as "True" or "False", and index 1 is the
                // schedule's ExceptionDescription.
                string[] l_arSent = l_oPeer.Send(l_oSchedule.CorrespondenceScheduleKey, l_oCorrespondence.CorrespondenceKey);

                // The refused first detail must not fail the whole send. The description is passed
                // as the assertion message so that a failure shows it.
                Assert.True(bool.Parse(l_arSent[0]), l_arSent[1]);
                Assert.NotEmpty(l_arSent[1].Trim());
                // The refusal must be recorded as readable text, not as the exception's type name.
                // The later assertion shows that the second detail still reached the peer.
                Assert.DoesNotContain("SmtpFailedRecipientsException", l_arSent[1]);
                Assert.Contains(l_oPeer.Messages, m => m.Contains("Subject: Second"));
            }
        }

        /// <summary>
        /// An SMTP peer on this machine that refuses the recipients whose address starts with
        /// "refused"; Send runs the schedule's e-mail in an application domain whose mail settings
        /// point at it.
        /// </summary>
        private sealed class SmtpPeer : IDisposable
        {
            /// <summary>
            /// Port 0 lets the operating system choose a free port. Send reads the chosen port back
            /// from LocalEndpoint to write it into the mail configuration.
            /// </summary>
            private readonly System.Net.Sockets.TcpListener m_oListener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            /// <summary>
            /// A concurrent bag, because the Serve thread adds messages while the test thread reads
            /// them.
            /// </summary>
            public readonly System.Collections.Concurrent.ConcurrentBag<string> Messages = new System.Collections.Concurrent.ConcurrentBag<string>();

            public SmtpPeer()
            {
                m_oListener.Start();
                // A background thread, so that a Serve loop still blocked in AcceptTcpClient does
                // not keep the test process alive.
                new System.Threading.Thread(Serve) { IsBackground = true }.Start();
            }

            /// <summary>
            /// Serves one connection at a time with a minimal SMTP dialogue. The peer sends
            /// greeting 220 and accepts every command with 250, except that a RCPT naming
            /// "&lt;refused..." gets 550. After DATA it replies 354, stores every line up to the
            /// lone "." as one message, then replies 250. QUIT or a closed stream gets 221 and
            /// closes the connection.
            /// </summary>
            private void Serve()
            {
                try
                {
                    // The loop ends only when AcceptTcpClient or a stream call throws. Dispose
                    // stops the listener to cause exactly that, and the catch below absorbs it.
                    while (true)
                    {
                        using (System.Net.Sockets.TcpClient l_oClient = m_oListener.AcceptTcpClient())
                        using (System.IO.StreamReader l_oReader = new System.IO.StreamReader(l_oClient.GetStream()))
                        using (System.IO.StreamWriter l_oWriter = new System.IO.StreamWriter(l_oClient.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                        {
                            l_oWriter.WriteLine("220 peer");
                            string l_sLine;
                            while ((l_sLine = l_oReader.ReadLine()) != null && !l_sLine.StartsWith("QUIT"))
                            {
                                if (l_sLine.StartsWith("RCPT") && l_sLine.Contains("<refused")) l_oWriter.WriteLine("550 Mailbox unavailable");
                                else if (!l_sLine.StartsWith("DATA")) l_oWriter.WriteLine("250 OK");
                                else
                                {
                                    l_oWriter.WriteLine("354 Go on");
                                    System.Text.StringBuilder l_sbMessage = new System.Text.StringBuilder();
                                    while ((l_sLine = l_oReader.ReadLine()) != null && l_sLine != ".") l_sbMessage.AppendLine(l_sLine);
                                    Messages.Add(l_sbMessage.ToString());
                                    l_oWriter.WriteLine("250 OK");
                                }
                            }
                            l_oWriter.WriteLine("221 Bye");
                        }
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            }

            /// <summary>The send's IsSuccess and the schedule's exception description.</summary>
            public string[] Send(int p_iSchedule, int p_iCorrespondence)
            {
                string l_sConfig = System.IO.Path.Combine(Fixture.Folder, "network-mail.config");
                // WriteAllText does not create folders, so the folder is created first.
                System.IO.Directory.CreateDirectory(Fixture.Folder);
                System.IO.File.WriteAllText(l_sConfig, System.IO.File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
                    .Replace("deliveryMethod=\"SpecifiedPickupDirectory\"", "deliveryMethod=\"Network\"")
                    .Replace("<network host=\"localhost\" />", "<network host=\"127.0.0.1\" port=\"" + ((System.Net.IPEndPoint)m_oListener.LocalEndpoint).Port + "\" />"));
                // The new domain uses the same base directory, so it can load the test assemblies.
                // Its configuration file is the rewritten copy, so mail sent there uses that
                // copy's settings.
                AppDomain l_oDomain = AppDomain.CreateDomain("network mail", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = l_sConfig });
                try
                {
                    // NetworkSender derives from MarshalByRefObject, so the unwrapped object is a
                    // proxy and Send runs inside the new domain.
                    NetworkSender l_oSender = (NetworkSender)l_oDomain.CreateInstanceAndUnwrap(typeof(NetworkSender).Assembly.FullName, typeof(NetworkSender).FullName);
                    return l_oSender.Send(p_iSchedule, p_iCorrespondence);
                }
                finally
                {
                    // Unloading in finally releases the domain even when the send throws.
                    AppDomain.Unload(l_oDomain);
                }
            }

            public void Dispose()
            {
                m_oListener.Stop();
            }
        }

        /// <summary>Sends a schedule's correspondence by e-mail in its own application domain.</summary>
        public class NetworkSender : MarshalByRefObject
        {
            public string[] Send(int p_iSchedule, int p_iCorrespondence)
            {
                // A new application domain has its own static fields, so the sign-in done for the
                // test's own domain does not carry over and is done again here.
                ServerApplication.SignIn("TESTER");
                CorrespondenceSchedule l_oSchedule = new CorrespondenceSchedule { CorrespondenceScheduleKey = p_iSchedule };
                Result l_oResult = l_oSchedule.SendCorrespondenceViaEmail(new Correspondence { CorrespondenceKey = p_iCorrespondence });
                // Returns plain strings so that only serializable values cross back to the test's
                // domain.
                return new[] { l_oResult.IsSuccess.ToString(), l_oSchedule.ExceptionDescription };
            }
        }

        [Fact]
        public void ResendPutsTheScheduleBackUnsent()
        {
            CorrespondenceProcessSetup l_oSetup = PersistenceTests.AddSetup("Bills", 1);
            // A Sent schedule with no correspondence rows. It is expected to go back to Initial.
            CorrespondenceSchedule l_oEmpty = Fixture.AddSchedule(l_oSetup, 1, CorrespondenceStatus.Sent);
            // A SendFailed schedule with its sent flag set, an exception description and a
            // correspondence. It is expected to go back to Created, with the flag and the
            // description cleared.
            CorrespondenceSchedule l_oCreated = Fixture.AddSchedule(l_oSetup, 1, CorrespondenceStatus.SendFailed);
            l_oCreated.IsCorrespondenceSent = true;
            l_oCreated.ExceptionDescription = "Mailbox full";
            l_oCreated.Update().Assert();
            AddCorrespondence(l_oCreated, Xml);

            Assert.True(new CorrespondenceSchedule { CorrespondenceScheduleKey = l_oEmpty.CorrespondenceScheduleKey }.UpdateStatusToResendCorrespondence().IsSuccess);
            Assert.True(new CorrespondenceSchedule { CorrespondenceScheduleKey = l_oCreated.CorrespondenceScheduleKey }.UpdateStatusToResendCorrespondence().IsSuccess);

            // IFNULL turns a NULL description into "", so a cleared description compares equal to
            // "" whether it was stored as NULL or as empty text. The schedule with key 1 is left
            // out by the filter.
            var l_dtRows = Query("SELECT STATUS, CORRSENTFLAG, IFNULL(EXCEPTIONDESC, '') FROM CORE_CORRESPONDENCE.CORRSCHEDULE WHERE CORRSCHEDULEKEY > 1 ORDER BY CORRSCHEDULEKEY");
            Assert.Equal(new object[] { (int)CorrespondenceStatus.Initial, "N", "" }, l_dtRows.Rows[0].ItemArray);
            Assert.Equal(new object[] { (int)CorrespondenceStatus.Created, "N", "" }, l_dtRows.Rows[1].ItemArray);
        }

        /// <summary>The decoded text of a message's first part.</summary>
        internal static string DecodedBody(string p_sMessage)
        {
            return Decode(p_sMessage, 0);
        }

        /// <summary>The decoded text of a message's attachment.</summary>
        internal static string Attachment(string p_sMessage)
        {
            return Decode(p_sMessage, 1);
        }

        /// <summary>
        /// Splits the raw message on lines. A line starting with "--" ends the current part. Each
        /// non-multipart Content-Type line starts a new part, so the top-level multipart header
        /// makes no part. The first blank line after a part's headers starts its body. The base64
        /// flag is cleared at each Content-Type, so the Content-Transfer-Encoding header counts
        /// only if it comes after it. Part 0 is the first such part and part 1 the second; an index
        /// past the last part throws.
        /// </summary>
        private static string Decode(string p_sMessage, int p_iPart)
        {
            using (System.IO.StringReader l_oReader = new System.IO.StringReader(p_sMessage))
            {
                var l_oParts = new System.Collections.Generic.List<System.Text.StringBuilder>();
                bool l_bBase64 = false, l_bInBody = false;
                System.Text.StringBuilder l_sbCurrent = null;
                var l_lBase64 = new System.Collections.Generic.List<bool>();
                string l_sLine;
                while ((l_sLine = l_oReader.ReadLine()) != null)
                {
                    if (l_sLine.StartsWith("--")) { l_bInBody = false; l_sbCurrent = null; continue; }
                    if (l_sLine.StartsWith("Content-Transfer-Encoding: base64", StringComparison.OrdinalIgnoreCase)) l_bBase64 = true;
                    if (l_sLine.StartsWith("Content-Type:", StringComparison.OrdinalIgnoreCase) && !l_sLine.Contains("multipart")) { l_sbCurrent = new System.Text.StringBuilder(); l_oParts.Add(l_sbCurrent); l_lBase64.Add(false); l_bBase64 = false; }
                    // Records whether this part is base64 at the moment its body begins, because
                    // the flag changes again for later parts.
                    if (l_sbCurrent != null && !l_bInBody && l_sLine.Length == 0) { l_bInBody = true; l_lBase64[l_lBase64.Count - 1] = l_bBase64; continue; }
                    if (l_sbCurrent != null && l_bInBody) l_sbCurrent.Append(l_sLine).Append('\n');
                }
                string l_sText = l_oParts[p_iPart].ToString();
                // Base64 bodies are rejoined without line breaks before they are decoded as UTF-8.
                // Other bodies are returned as read, with each line ending in "\n".
                return l_lBase64[p_iPart] ? System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(l_sText.Replace("\n", ""))) : l_sText;
            }
        }
    }
}
