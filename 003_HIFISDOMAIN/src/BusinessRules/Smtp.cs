/*
 * Sends plain-text email through an SmtpClient whose host, port, credentials and sender come from
 * application settings. Settings are read each time one of the private properties is used. The
 * static SendMessage builds an instance, sends once and disposes it, turning any failure into a
 * false return. Send builds the message and appends a three-line signature, also taken from
 * settings, before handing it to the client.
 */
namespace HIFIS.DOMAIN.BusinessRules
{
    using System;
    using System.Configuration;
    using System.Net;
    using System.Net.Mail;

    public class Smtp : IDisposable
    {
        private SmtpClient _smtpClient = null;

        public Smtp()
        {
            // Host, port and credentials are read once here, so later setting changes only affect
            // new instances.
            _smtpClient = new SmtpClient(SmtpHost, SmtpPort);
            _smtpClient.Credentials = new NetworkCredential(SmtpUserName, SmtpPassword);
        }

        /// <summary>
        /// Sends a message with the given subject and body
        /// </summary>
        /// <param name="toAddress"></param>
        /// <param name="subject"></param>
        /// <param name="body"></param>
        public static bool SendMessage(string toAddress, string toDisplay, string subject, string body)
        {
            bool status = false;
            // The using block disposes the client even when Send throws, and the empty catch
            // swallows every exception, so callers only ever see false. For example, a malformed
            // toAddress makes MailAddress throw and SendMessage returns false.
            using (Smtp smtp = new Smtp())
            {
                //Send your message
                try
                {
                    smtp.Send(toAddress, toDisplay, subject, body);
                    status = true;
                }
                catch
                {
                }
            }

            return status;
        }

        public void Send(string toAddress, string toDisplay, string subject, string body)
        {
            // Create email addresses
            MailAddress to = new MailAddress(toAddress, toDisplay);
            MailAddress from = new MailAddress(SmtpFromAddress, SmtpFromDisplay);
            // Create an email
            System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage(from, to);
            message.IsBodyHtml = false;
            // Set subject
            message.Subject = subject;
            // add signature  
            message.Body = AddSignature(body);
            _smtpClient.Send(message);
        }

        private string AddSignature(string body)
        {
            // Two line breaks separate the body from the signature, and each of the three settings
            // lines ends with its own newline. A missing setting concatenates as an empty string,
            // leaving a blank line.
            string signature = Environment.NewLine + Environment.NewLine;
            signature = signature + HIFISPhoneNumber + Environment.NewLine;
            signature = signature + HIFISDepartmentEng + Environment.NewLine;
            signature = signature + HIFISDepartmentFra + Environment.NewLine;
            body = body + signature;
            return body;
        }

        #region Private Properties

        private string SmtpHost
        {
            get
            {
                return ReadSettings("SmtpHost");
            }
        }

        private int SmtpPort
        {
            get
            {
                // int.TryParse sets port to 0 on failure, so the fallback assigns 25 again. A
                // missing or non-numeric SmtpPort setting yields 25, while "587" yields 587.
                int port = 25; // assigning here as default
                if (!int.TryParse(ReadSettings("SmtpPort"), out port))
                {
                    port = 25;
                }
                return port;
            }
        }

        private string SmtpFromAddress
        {
            get
            {
                return ReadSettings("SmtpFromAddress");
            }
        }

        private string SmtpFromDisplay
        {
            get
            {
                return ReadSettings("SmtpFromDisplay");
            }
        }

        private string SmtpUserName
        {
            get
            {
                return ReadSettings("SmtpUserName");
            }
        }

        private string SmtpPassword
        {
            get
            {
                return ReadSettings("SmtpPassword");
            }
        }

        private string HIFISPhoneNumber
        {
            get
            {
                return ReadSettings("HIFISPhoneNumber");
            }
        }
        private string HIFISDepartmentEng
        {
            get
            {
                return ReadSettings("HIFISDepartmentEng");
            }
        }

        private string HIFISDepartmentFra
        {
            get
            {
                return ReadSettings("HIFISDepartmentFra");
            }
        }

        /// <summary>
        /// Reads a value from the App settings
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private string ReadSettings(string key)
        {
            string value = "";
            try
            {
                // AppSettings returns null for an absent key, so any of these properties can
                // return null. The catch only rethrows and changes nothing.
                value = ConfigurationManager.AppSettings[key];
            }
            catch (Exception)
            {
                throw;
            }
            return value;
        }
        #endregion
        #region Dispose methods
        public void Dispose()
        {
            // The null check makes repeated Dispose calls harmless. After disposal the field is
            // null, so Send on this instance would fail.
            if (_smtpClient != null)
            {
                _smtpClient.Dispose();
                _smtpClient = null;
            }
        }
        #endregion
    }

  
}
