/*
 * IDispatch interface through which COM clients set SMTP server settings on SmtpConnection.
 * Late-bound callers find each member by these DispIds, so renumbering one breaks existing
 * callers.
 */
using System.Runtime.InteropServices;
using PritaVo.Classes;

namespace PritaVo.Interfaces
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISmtpConnection
    {
        [DispId(1)]
        string HostAddress { get; set; }

        [DispId(2)]
        int HostPort { get; set; }

        [DispId(3)]
        string UserName { get; set; }

        [DispId(4)]
        string Password { get; set; }

        [DispId(5)]
        bool UseSSL { get; set; }

        [DispId(6)]
        string FromAddress { get; set; }

    }
}
