/*
 * Listens on a loopback port that the system chooses and serves one SMTP client at a time on a
 * thread-pool task. It greets, answers 250 to every command except DATA and QUIT, and on DATA
 * collects lines up to a lone dot, then parses them as a MimeMessage that it stores under a lock.
 * Tests read Port to connect, read Messages to check what arrived, and call Stop to end the accept
 * loop.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using MimeKit;

namespace PritaVo.Tests
{
    /// <summary>
    /// A local SMTP peer on 127.0.0.1 for the tests: it answers the SMTP dialogue and keeps each
    /// message it receives, parsed by MimeKit. (The served netDumbster server cannot take
    /// attachments under Mono.)
    /// </summary>
    sealed class SmtpSink
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, so sinks from different tests do not clash.
        /// </summary>
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        readonly List<MimeMessage> _messages = new List<MimeMessage>();

        public SmtpSink()
        {
            _listener.Start();
            // Serving runs on a thread-pool task, so the constructor returns at once and tests can
            // send while it listens.
            Task.Run(() => Serve());
        }

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        /// <summary>
        /// A copy is taken under the lock, so a test can enumerate it while Serve may still be
        /// adding.
        /// </summary>
        public List<MimeMessage> Messages { get { lock (_messages) return new List<MimeMessage>(_messages); } }

        public void Stop() { _listener.Stop(); }

        void Serve()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = _listener.AcceptTcpClient())
                    using (NetworkStream stream = client.GetStream())
                    {
                        StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                        StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                        writer.WriteLine("220 localhost");
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Commands are upper-cased so they match whatever case the client
                            // sends.
                            string command = line.ToUpperInvariant();
                            if (command.StartsWith("DATA"))
                            {
                                writer.WriteLine("354 end with .");
                                StringBuilder data = new StringBuilder();
                                // A line starting with two dots loses one, which undoes SMTP
                                // dot-stuffing, and each line gets its CRLF back before MimeKit
                                // parses the whole message.
                                while ((line = reader.ReadLine()) != ".")
                                    data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                                lock (_messages)
                                    _messages.Add(MimeMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(data.ToString()))));
                                writer.WriteLine("250 queued");
                            }
                            else if (command.StartsWith("QUIT"))
                            {
                                writer.WriteLine("221 bye");
                                // QUIT ends this client only; the outer loop then waits for the
                                // next connection.
                                break;
                            }
                            else
                                writer.WriteLine("250 ok");
                        }
                    }
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
        }
    }
}
