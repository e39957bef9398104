/*
 * Checks ZalvoviaMailClient against a fresh SmtpSink for each test and reads back what the sink
 * parsed. The send tests pass LocalConnection through SetSMTPConnection, the settings test blanks
 * one field of it, and the authorisation test writes or removes a registry value before
 * InitializeMailClient. The second class checks the list rules of ZalvoviaMailMessage without
 * sending anything.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using MimeKit;
using PritaVo.Classes;
using Xunit;

namespace PritaVo.Tests
{
    /// <summary>
    /// Sends through ZalvoviaMailClient to a local SMTP server on 127.0.0.1. The registry is the
    /// test run's own (Mono keeps HKEY_CURRENT_USER under $HOME, which the test command points at a
    /// temporary folder).
    /// </summary>
    public class ZalvoviaMailClientTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test and calls Dispose after it, so every
        /// test has its own server and message list.
        /// </summary>
        readonly SmtpSink _server = new SmtpSink();

        public void Dispose()
        {
            _server.Stop();
        }

        SmtpConnection LocalConnection()
        {
            // The sink answers 250 to any command, so it never checks these credentials; blanking
            // the password alone makes the client refuse, as the third test shows.
            return new SmtpConnection { HostAddress = "127.0.0.1", HostPort = _server.Port, UserName = "user", Password = "secret", FromAddress = "office@example.com" };
        }

        [Fact]
        public void SendMailMessage_DeliversToCcSubjectBodyAttachmentAndPriority()
        {
            string file = Path.Combine(Path.GetTempPath(), "statement.pdf");
            // Any readable file will do, because the test checks only the attachment's content
            // type and file name, not its bytes.
            File.WriteAllText(file, "%PDF-1.4 statement");
            ZalvoviaMailMessage message = new ZalvoviaMailMessage { FromAddress = "office@example.com", ToAddress = "client@example.com", Subject = "Statement", BodyText = "<b>Your statement</b>", BodyHTML = true, Priority = EnumZalvoviaMessagePriority.High };
            message.AddCCAddress("accounts@example.com");
            message.AddAttachment(new ZalvoviaMailAttachment { FilePath = file, AttachmentType = EnumZalvoviaAttachmentType.MediaAppPDF });
            ZalvoviaMailClient client = new ZalvoviaMailClient();
            client.SetSMTPConnection(LocalConnection());

            ZalvoviaMailSendResult result = client.SendMailMessage(message);

            Assert.True(result.Success, result.ErrorMessage);
            MimeMessage received = _server.Messages.Single();
            Assert.Equal("client@example.com", received.To.Mailboxes.Single().Address);
            Assert.Equal("accounts@example.com", received.Cc.Mailboxes.Single().Address);
            Assert.Equal("Statement", received.Subject);
            // High on the message arrives as MimeKit's Urgent priority.
            Assert.Equal(MessagePriority.Urgent, received.Priority);
            Assert.Equal("<b>Your statement</b>", received.HtmlBody.Trim());
            MimePart attachment = Assert.IsType<MimePart>(received.Attachments.Single());
            Assert.Equal("application/pdf", attachment.ContentType.MimeType);
            Assert.Equal("statement.pdf", attachment.FileName);
        }

        [Fact]
        public void SendTestMailMessage_SendsLowPriorityTestMessageFromTheConnectionAddress()
        {
            ZalvoviaMailClient client = new ZalvoviaMailClient();
            client.SetSMTPConnection(LocalConnection());

            // Only the recipient is passed; the sender, subject and priority come from the client
            // and the connection.
            Assert.True(client.SendTestMailMessage("client@example.com").Success);

            MimeMessage received = _server.Messages.Single();
            Assert.Equal("office@example.com", received.From.Mailboxes.Single().Address);
            Assert.Equal("PritaVo Test Message", received.Subject);
            // The test message is sent with low priority, which MimeKit reports as NonUrgent.
            Assert.Equal(MessagePriority.NonUrgent, received.Priority);
        }

        [Fact]
        public void SendMailMessage_WithIncompleteSettings_FailsWithReasonAndSendsNothing()
        {
            ZalvoviaMailClient client = new ZalvoviaMailClient();
            SmtpConnection connection = LocalConnection();
            // One blank field is enough for the client to treat the settings as incomplete.
            connection.Password = "";
            client.SetSMTPConnection(connection);

            ZalvoviaMailSendResult result = client.SendMailMessage(new ZalvoviaMailMessage { FromAddress = "office@example.com", ToAddress = "client@example.com" });

            Assert.False(result.Success);
            Assert.Equal("SMTP Server configuration not set or incomplete.", result.ErrorMessage);
            Assert.Empty(_server.Messages);
        }

        [Theory]
        [InlineData(null)]
        [InlineData(-2)]
        public void InitializeMailClient_RefusesMissingOrStaleLastAuth(int? monthsAgo)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Zalvovia Relations"))
            {
                // With a value, LastAuth holds the month and two-digit year that many months back,
                // e.g. -2 gives the month two before the current one. With null the value is
                // removed, and the false argument keeps DeleteValue from throwing when the value
                // is missing.
                if (monthsAgo.HasValue)
                    key.SetValue("LastAuth", DateTime.Now.AddMonths(monthsAgo.Value).ToString("MMyy"));
                else
                    key.DeleteValue("LastAuth", false);
            }
            ZalvoviaMailClient client = new ZalvoviaMailClient();

            Exception error = Record.Exception(() => client.InitializeMailClient(7));

            Assert.Equal("Zalvovia Relations is not authorised for this period.", Assert.IsType<UnauthorizedAccessException>(error).Message);
        }
    }

    /// <summary>
    /// The CC and attachment list rules of ZalvoviaMailMessage.
    /// </summary>
    public class ZalvoviaMailMessageListTests
    {
        [Fact]
        public void CcAddresses_IgnoreDuplicatesRemoveAndGiveEmptyPastTheEnd()
        {
            ZalvoviaMailMessage message = new ZalvoviaMailMessage();
            // An empty list answers any index with an empty string rather than throwing.
            Assert.Equal("", message.GetCCAddressAtIndex(0));

            message.AddCCAddress("a@example.com");
            message.AddCCAddress("b@example.com");
            // After adding a twice and b once, a single removal of a leaves a count of 1, so no
            // copy of a survives.
            message.AddCCAddress("a@example.com");
            message.RemoveCCAddress("a@example.com");

            Assert.Equal(1, message.CCAddressCount);
            Assert.Equal("b@example.com", message.GetCCAddressAtIndex(0));
            Assert.Equal("", message.GetCCAddressAtIndex(1));
        }

        [Fact]
        public void Attachments_MatchByTypeAndPathAndGiveNullPastTheEnd()
        {
            ZalvoviaMailMessage message = new ZalvoviaMailMessage();
            message.AddAttachment(new ZalvoviaMailAttachment { FilePath = "a.pdf", AttachmentType = EnumZalvoviaAttachmentType.MediaAppPDF });
            message.AddAttachment(new ZalvoviaMailAttachment { FilePath = "a.pdf", AttachmentType = EnumZalvoviaAttachmentType.MediaAppPDF });
            // The same path with a different type counts as a different attachment.
            message.AddAttachment(new ZalvoviaMailAttachment { FilePath = "a.pdf", AttachmentType = EnumZalvoviaAttachmentType.MediaAppZIP });

            // A new object with an equal path and type is removed, so matching is by value, not by
            // reference, and the ZIP stays.
            message.RemoveAttachment(new ZalvoviaMailAttachment { FilePath = "a.pdf", AttachmentType = EnumZalvoviaAttachmentType.MediaAppPDF });

            Assert.Equal(1, message.AttachmentCount);
            Assert.Equal(EnumZalvoviaAttachmentType.MediaAppZIP, message.GetAttachmentAtIndex(0).AttachmentType);
            // Past the end the attachment getter returns null, whereas the CC getter returns an
            // empty string.
            Assert.Null(message.GetAttachmentAtIndex(1));
        }
    }
}
