/*
 * IDispatch interface that gives COM clients read-only access to a send's success flag and error
 * message.
 */
using System.Runtime.InteropServices;
using PritaVo.Classes;

namespace PritaVo.Interfaces
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IZalvoviaMailSendResult
    {
        [DispId(1)]
        bool Success { get; }

        [DispId(2)]
        string ErrorMessage { get; }
    }
}
