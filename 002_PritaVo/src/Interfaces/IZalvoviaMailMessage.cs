/*
 * IDispatch interface that exposes ZalvoviaMailMessage to COM: the list-editing methods for CC
 * addresses and attachments, the indexed getters, and the message properties. ToAddress has DispId
 * 17 rather than sitting beside FromAddress, so the numbers do not follow the grouping of members.
 */
using System.Runtime.InteropServices;
using PritaVo.Classes;

namespace PritaVo.Interfaces
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IZalvoviaMailMessage
    {
        [DispId(1)]
        void ResetCCAddresses();

        [DispId(2)]
        void AddCCAddress(string address);

        [DispId(3)]
        void RemoveCCAddress(string address);

        [DispId(4)]
        void ResetAttachments();

        [DispId(5)]
        void AddAttachment(ZalvoviaMailAttachment attachment);
        
        [DispId(6)]
        void RemoveAttachment(ZalvoviaMailAttachment attachment);

        /// <summary>
        /// An out-of-range index gives an empty string here, and null from GetAttachmentAtIndex.
        /// </summary>
        [DispId(7)]
        string GetCCAddressAtIndex(int index);

        [DispId(8)]
        ZalvoviaMailAttachment GetAttachmentAtIndex(int index);

        [DispId(9)]
        string FromAddress { get; set; }

        [DispId(10)]
        string FromDisplayName { get; set; }
        
        [DispId(11)]
        string Subject { get; set; }

        [DispId(12)]
        string BodyText { get; set; }

        [DispId(13)]
        bool BodyHTML { get; set; }

        [DispId(14)]
        EnumZalvoviaMessagePriority Priority { get; set; }

        [DispId(15)]
        int CCAddressCount { get; } // get only

        [DispId(16)]
        int AttachmentCount { get; } // get only

        [DispId(17)]
        string ToAddress { get; set; }
    }
}
