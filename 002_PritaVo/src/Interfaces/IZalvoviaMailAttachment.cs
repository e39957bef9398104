/*
 * IDispatch interface that exposes ZalvoviaMailAttachment's file path, media type and
 * file-existence check to COM clients by fixed DispId.
 */
using System.Runtime.InteropServices;
using PritaVo.Classes;

namespace PritaVo.Interfaces
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IZalvoviaMailAttachment
    {
        [DispId(1)]
        bool ValidFilePath();

        [DispId(2)]
        string FilePath { get; set; }

        [DispId(3)]
        EnumZalvoviaAttachmentType AttachmentType { get; set; }
    }
}
