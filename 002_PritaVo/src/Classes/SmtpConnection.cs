/*
 * Holds SMTP server settings set over COM and turns them into a configured SmtpClient for
 * ZalvoviaMailClient to send with. The mail client checks RequiredFieldsSet before calling
 * GenerateClient, and it disposes the client after each send.
 */
using System.Net;
using System.Net.Mail;
using System.Runtime.InteropServices;
using PritaVo.Interfaces;

namespace PritaVo.Classes
{
    [ClassInterface(ClassInterfaceType.None)]
    public class SmtpConnection : ISmtpConnection
    {
        private string _hostAddress;
        private int _hostPort;
        private string _userName;
        private string _password;
        private bool _useSSL;
        private string _fromAddress;

        public SmtpConnection()
        {

        }

        //methods
        private NetworkCredential GenerateCredentials()
        {
            return new NetworkCredential(_userName, _password);
        }

        internal SmtpClient GenerateClient()
        {
            // This setting is process-wide, so it also limits every later connection made through
            // ServicePointManager in the process to TLS 1.2.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            SmtpClient client = new SmtpClient();
            client.UseDefaultCredentials = false;
            client.Host = _hostAddress;
            // A port of 0 or below keeps SmtpClient's own default port.
            if(_hostPort > 0)
                client.Port = _hostPort;
            client.Credentials = GenerateCredentials();
            client.EnableSsl = _useSSL;

            return client;
        }

        // internal methods
        internal bool RequiredFieldsSet()
        {
            // Port and SSL are not required: the port falls back to the client default, and SSL
            // stays off unless set.
            return (!string.IsNullOrEmpty(_hostAddress) && !string.IsNullOrEmpty(_userName) && !string.IsNullOrEmpty(_password) && !string.IsNullOrEmpty(_fromAddress));
        }

        // properties
        public string HostAddress 
        { 
            get { return _hostAddress; }
            set { _hostAddress = value; }
        }

        public int HostPort 
        { 
            get { return _hostPort; }
            set { _hostPort = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public bool UseSSL
        {
            get { return _useSSL; }
            set { _useSSL = value; }
        }

        public string FromAddress
        {
            get { return _fromAddress; }
            set { _fromAddress = value; }
        }

    }
}
