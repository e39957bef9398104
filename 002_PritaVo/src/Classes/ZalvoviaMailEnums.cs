/*
 * Enumerations exposed to COM for choosing an attachment's media type and a message's priority.
 * ZalvoviaMailAttachment maps the media types onto content types, and ZalvoviaMailMessage maps the
 * priorities onto MailPriority.
 */
namespace PritaVo.Classes
{
    // attachment media types
    public enum EnumZalvoviaAttachmentType : int
    {
        NotSpecified = 0,
        MediaAppNonInterpreted,
        MediaAppPDF,
        MediaAppRTF,
        MediaAppZIP,
        MediaImageJPEG,
        MediaImageGIF,
        MediaImageTIFF,
        MediaTextHTML,
        MediaTextPlain,
        MediaTextRichText,
        MediaTextXML
    }

    // message priorities
    public enum EnumZalvoviaMessagePriority : int
    {
        /// <summary>
        /// Normal is 0, so a message whose priority is never set is sent as Normal.
        /// </summary>
        Low = -1,
        Normal = 0,
        High = 1
    }
}
