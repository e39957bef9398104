/*
 * COM entry point for sending mail. The caller initialises it with an application number, supplies
 * an SmtpConnection, and then sends either a fixed test message or a ZalvoviaMailMessage it built.
 * Initialisation checks the application's monthly authorisation in the registry and throws when it
 * is not current. Each send builds a fresh SmtpClient and MailMessage, sends once and disposes
 * both, and it reports send failures in a ZalvoviaMailSendResult.
 */
using System;
using System.Net.Mail;
using System.Runtime.InteropServices;
using PritaVo.Interfaces;

namespace PritaVo.Classes
{
    [ClassInterface(ClassInterfaceType.None)]
    public class ZalvoviaMailClient : IZalvoviaMailClient
    {
        private ZalvoviaApp _zalvoviaApp;
        private DatabaseContext _dbContext;
        private SmtpConnection _smtpConn;

        public ZalvoviaMailClient()
        {

        }

        /// <summary>
        /// False when no connection was set, or when any of host, user name, password or from
        /// address is missing.
        /// </summary>
        private bool ValidateSMTPConnection()
        {
            bool isValid = false;

            if(_smtpConn != null)
            {
                isValid = _smtpConn.RequiredFieldsSet();
            }

            return isValid;
        }

        private ZalvoviaMailSendResult SendMail(ZalvoviaMailMessage zalvoviaMailMsg)
        {
            ZalvoviaMailSendResult result = new ZalvoviaMailSendResult();

            if(ValidateSMTPConnection())
            {
                SmtpClient client = _smtpConn.GenerateClient();
                // Built outside the try, so an exception while building the message, such as a
                // malformed address, reaches the caller instead of the result.
                MailMessage message = zalvoviaMailMsg.GenerateMessage();

                try
                {
                    client.Send(message);
                    result.SetValues(true, "");
                }
                catch (SmtpException snex)
                {
                    result.SetValues(false, "SMTP Exception occurred while sending mail. Status Code: " + snex.StatusCode.ToString() + "; Message: " + snex.Message);
                }
                catch (Exception ex)
                {
                    result.SetValues(false, "Error occurred while sending mail. Status Code: " + ex.Message);
                }
                finally
                {
                    // Disposing the message also releases the attachment files it opened.
                    client.Dispose();
                    client = null;
                    message.Dispose();
                    message = null;
                }

            }
            else
            {
                result.SetValues(false, "SMTP Server configuration not set or incomplete.");
            }

            return result;
        }

        /* INTERFACE METHODS */
        public void InitializeMailClient(int zalvoviaAppID)
        {
            // Building the ZalvoviaApp reads that application's registry settings and
            // authorisation stamp.
            _zalvoviaApp = new ZalvoviaApp((ZalvoviaApplication)zalvoviaAppID);
            if (_zalvoviaApp.ValidAuth)
                _dbContext = new DatabaseContext(_zalvoviaApp);
            else
                throw new UnauthorizedAccessException(_zalvoviaApp.AppDesc + " is not authorised for this period.");
        }

        /// <summary>
        /// Keeps a reference to the caller's object, so later property changes on it affect later
        /// sends.
        /// </summary>
        public void SetSMTPConnection(SmtpConnection smtpConn)
        {
            _smtpConn = smtpConn;
        }

        public SmtpConnection GetSMTPConnection()
        {
            return _smtpConn;
        }

        public ZalvoviaMailSendResult SendTestMailMessage(string toAddress)
        {
            ZalvoviaMailMessage zalvoviaMail = new ZalvoviaMailMessage()
            {
                FromAddress = _smtpConn.FromAddress,
                ToAddress = toAddress,
                BodyText = "Test Email sent from PritaVo.",
                BodyHTML = false,
                FromDisplayName = "Zalvovia Email Test Service",
                Priority = EnumZalvoviaMessagePriority.Low,
                Subject = "PritaVo Test Message"
            };

            return SendMail(zalvoviaMail);
        }

        public ZalvoviaMailSendResult SendMailMessage(ZalvoviaMailMessage zalvoviaMailMsg)
        {
            return SendMail(zalvoviaMailMsg);
        }

    }
}
