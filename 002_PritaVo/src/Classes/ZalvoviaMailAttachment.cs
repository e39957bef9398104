/*
 * Describes one file to attach to a ZalvoviaMailMessage: its path and a media-type choice. When
 * the message is built, ValidFilePath decides whether the file is attached at all, and
 * GetMediaTypeName supplies the content type given to the attachment.
 */
using System.IO;
using System.Runtime.InteropServices;
using PritaVo.Interfaces;

namespace PritaVo.Classes
{
    /// <summary>
    /// Exposed to COM only through IZalvoviaMailAttachment. It is late-bound, so DispIds matter, not
    /// member order.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class ZalvoviaMailAttachment : IZalvoviaMailAttachment
    {
        private string _filePath;
        /// <summary>
        /// Defaults to NotSpecified (0).
        /// </summary>
        private EnumZalvoviaAttachmentType _fileType;

        public ZalvoviaMailAttachment()
        {

        }

        /// <summary>
        /// Starts from application/octet-stream, so NotSpecified, MediaAppNonInterpreted and any
        /// integer outside the enum that a COM caller passes all fall back to it.
        /// </summary>
        internal string GetMediaTypeName()
        {
            string mediaTypeName = "application/octet-stream";

            switch (_fileType)
            {
                case EnumZalvoviaAttachmentType.NotSpecified:
                    mediaTypeName = "application/octet-stream";
                    break;
                case EnumZalvoviaAttachmentType.MediaAppNonInterpreted:
                    mediaTypeName = "application/octet-stream";
                    break;
                case EnumZalvoviaAttachmentType.MediaAppPDF:
                    mediaTypeName = "application/pdf";
                    break;
                case EnumZalvoviaAttachmentType.MediaAppRTF:
                    mediaTypeName = "application/rtf";
                    break;
                case EnumZalvoviaAttachmentType.MediaAppZIP:
                    mediaTypeName = "application/zip";
                    break;
                case EnumZalvoviaAttachmentType.MediaImageJPEG:
                    mediaTypeName = "image/jpeg";
                    break;
                case EnumZalvoviaAttachmentType.MediaImageGIF:
                    mediaTypeName = "image/gif";
                    break;
                case EnumZalvoviaAttachmentType.MediaImageTIFF:
                    mediaTypeName = "image/tiff";
                    break;
                case EnumZalvoviaAttachmentType.MediaTextHTML:
                    mediaTypeName = "text/html";
                    break;
                case EnumZalvoviaAttachmentType.MediaTextPlain:
                    mediaTypeName = "text/plain";
                    break;
                case EnumZalvoviaAttachmentType.MediaTextRichText:
                    mediaTypeName = "text/richtext";
                    break;
                case EnumZalvoviaAttachmentType.MediaTextXML:
                    mediaTypeName = "text/xml";
                    break;
            }

            return mediaTypeName;
        }

        public bool ValidFilePath()
        {
            // File.Exists returns false, rather than throwing, for a null, empty or malformed path
            // and for a file the process cannot access, so callers can test before attaching.
            return File.Exists(_filePath);
        }

        // public get/set
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        public EnumZalvoviaAttachmentType AttachmentType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }



    }
}
