/*
 * Builds an SMTP connection and one message from six command-line arguments, hands the connection
 * to ZalvoviaMailClient before sending, and prints the success flag and error text of the result.
 */
using System;
using PritaVo.Classes;

namespace PritaVo.Example
{
    /// <summary>
    /// Sends one message through ZalvoviaMailClient and prints the result.
    /// Usage: PritaVo.Example.exe host port from to cc attachment
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 6)
            {
                Console.WriteLine("Usage: PritaVo.Example.exe host port from to cc attachment");
                return;
            }

            int port;
            // The parse result is ignored, so a non-numeric port leaves 0 in the connection.
            int.TryParse(args[1], out port);
            // The user name and password are fixed; only host, port and sender come from the
            // arguments, and the sender fills both the connection and the message.
            SmtpConnection connection = new SmtpConnection() { HostAddress = args[0], HostPort = port, UserName = "example", Password = "example", FromAddress = args[2] };

            ZalvoviaMailMessage message = new ZalvoviaMailMessage()
            {
                FromAddress = args[2],
                ToAddress = args[3],
                Subject = "PritaVo example",
                BodyText = "Sent by the PritaVo example.",
                Priority = EnumZalvoviaMessagePriority.Normal
            };
            message.AddCCAddress(args[4]);
            // The attachment is marked as plain text whatever the file is.
            message.AddAttachment(new ZalvoviaMailAttachment() { FilePath = args[5], AttachmentType = EnumZalvoviaAttachmentType.MediaTextPlain });

            ZalvoviaMailClient client = new ZalvoviaMailClient();
            client.SetSMTPConnection(connection);
            ZalvoviaMailSendResult result = client.SendMailMessage(message);

            Console.WriteLine("Success: " + result.Success);
            Console.WriteLine("ErrorMessage: " + result.ErrorMessage);
        }
    }
}
