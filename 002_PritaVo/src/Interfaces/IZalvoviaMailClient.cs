/*
 * IDispatch interface through which COM clients initialise ZalvoviaMailClient for an application,
 * hand it an SmtpConnection and send messages. Each member is found by its DispId.
 */
using System.Runtime.InteropServices;
using PritaVo.Classes;

namespace PritaVo.Interfaces
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IZalvoviaMailClient
    {
        [DispId(1)]
        void InitializeMailClient(int zalvoviaAppID);

        [DispId(2)]
        void SetSMTPConnection(SmtpConnection smtpConn);

        [DispId(3)]
        SmtpConnection GetSMTPConnection();

        [DispId(4)]
        ZalvoviaMailSendResult SendTestMailMessage(string toAddress);

        [DispId(5)]
        ZalvoviaMailSendResult SendMailMessage(ZalvoviaMailMessage zalvoviaMailMsg);
        
    }
}
