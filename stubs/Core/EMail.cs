// Stand-in for the suite's framework: e-mail through System.Net.Mail.SmtpClient, set up from the
// host's <system.net><mailSettings> (server, default sender).
using System;
using System.Configuration;
using System.Net.Configuration;
using System.Net.Mail;
using System.Text.RegularExpressions;

namespace Welririx.Core
{
    public class EMail
    {
        public delegate void SentFailure(MailMessage p_objMailMessage, Result p_objResult);
        public delegate void SentSuccess(MailMessage p_objMailMessage, Result p_objResult);

        public event SentFailure OnFailure;
        public event SentSuccess OnSuccess;

        private static readonly Regex m_rxAddress = new Regex(@"^[^@\s;,]+@[^@\s;,]+\.[^@\s;,]+$");

        private readonly SmtpSection m_oSettings;

        public EMail()
        {
            m_oSettings = ConfigurationManager.GetSection("system.net/mailSettings/smtp") as SmtpSection;
            if (m_oSettings != null)
            {
                DefaultSenderAddress = m_oSettings.From ?? string.Empty;
                FromAddress = DefaultSenderAddress;
                SmtpServer = m_oSettings.Network.Host ?? string.Empty;
            }
        }

        public EMail(MailMessage p_objMessage) : this()
        {
            Message = p_objMessage;
        }

        public MailMessage Message { get; set; }
        public string SmtpServer { get; private set; }
        public string DefaultSenderAddress { get; private set; }
        public string FromAddress { get; private set; }

        /// <summary>Sends the message; OnSuccess or OnFailure tells how it went.</summary>
        public Result SendMail()
        {
            Result l_oResult;
            try
            {
                if (Message.From == null) Message.From = new MailAddress(FromAddress);
                // As .NET's SmtpClient does; Mono's pickup writer writes such a message.
                if (Message.To.Count + Message.CC.Count + Message.Bcc.Count == 0) throw new InvalidOperationException("A recipient must be specified.");
                // Mono's MailMessage starts with a null body, which its pickup writer cannot write.
                if (Message.Body == null) Message.Body = string.Empty;
                using (SmtpClient l_oClient = new SmtpClient())
                {
                    // Mono's SmtpClient reads the server from the settings but not the delivery method.
                    if (m_oSettings != null && m_oSettings.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                    {
                        l_oClient.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                        l_oClient.PickupDirectoryLocation = m_oSettings.SpecifiedPickupDirectory.PickupDirectoryLocation;
                    }
                    l_oClient.Send(Message);
                }
                l_oResult = new Result(0L, ResultSeverity.Information, "Sent to " + Message.To);
                if (OnSuccess != null) OnSuccess(Message, l_oResult);
            }
            catch (Exception e)
            {
                l_oResult = new Result(2L, ResultSeverity.Error, "Cannot send e-mail: " + e.Message + (e.InnerException == null ? string.Empty : " " + e.InnerException.Message), e);
                if (OnFailure != null) OnFailure(Message, l_oResult);
            }
            return l_oResult;
        }

        public static bool IsAddressValid(string p_sAddress)
        {
            return !string.IsNullOrEmpty(p_sAddress) && m_rxAddress.IsMatch(p_sAddress.Trim());
        }

        /// <summary>The mime type of a report output type; a mime type is returned as it is.</summary>
        public static string GetMimeType(string p_sOutputType)
        {
            string l_sType = (p_sOutputType ?? string.Empty).Trim();
            if (l_sType.Contains("/")) return l_sType;
            switch (l_sType.ToUpperInvariant())
            {
                case "HTML": case "HTM": return "text/html";
                case "XML": return "text/xml";
                case "TEXT": case "TXT": return "text/plain";
                case "PDF": return "application/pdf";
                case "PNG": return "image/png";
                default: return "application/octet-stream";
            }
        }
    }
}
