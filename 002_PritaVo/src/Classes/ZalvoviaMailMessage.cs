/*
 * COM-visible builder for one outgoing email. The caller sets addresses, subject, body and
 * priority, and adds CC addresses and attachments through add and remove methods that skip
 * duplicates. GenerateMessage turns that state into a new MailMessage on each call, which
 * ZalvoviaMailClient sends and disposes. The CC and attachment lists start null and are created on
 * the first add or by the reset methods, so every reader checks for null first.
 */
using System.Collections.Generic;
using System.Net.Mail;
using System.Net.Mime;
using System.Runtime.InteropServices;
using PritaVo.Interfaces;

namespace PritaVo.Classes
{
    [ClassInterface(ClassInterfaceType.None)]
    public class ZalvoviaMailMessage : IZalvoviaMailMessage
    {
        string _fromAddress;
        string _fromDisplayName;
        string _toAddress;
        string _subject;
        string _bodyText;
        bool _bodyHTML;
        EnumZalvoviaMessagePriority _priority;

        // list cotnainers
        private List<string> _ccAddresses;
        /// <summary>
        /// Both lists stay null until the first add or reset, and every reader treats null the same
        /// as empty.
        /// </summary>
        private List<ZalvoviaMailAttachment> _attachments;

        public ZalvoviaMailMessage()
        {

        }

        // methods
        private MailAddress GenerateFromAddress()
        {
            // MailAddress throws when the from address is missing or malformed. The display name
            // may be null.
            return new MailAddress(_fromAddress, _fromDisplayName);
        }

        private MailAddress GenerateToAddress()
        {
            // Only one To recipient is supported, so extra recipients go through the CC list.
            return new MailAddress(_toAddress);
        }

        private void SetMessageCCAddresses(MailMessage message)
        {
            if(_ccAddresses != null && _ccAddresses.Count > 0)
            {
                foreach(string ccAddress in _ccAddresses)
                {
                    // Each address is parsed here, so a malformed CC entry fails only when the
                    // message is generated, not when it is added.
                    message.CC.Add(new MailAddress(ccAddress));
                }
            }
        }

        private void SetMessageAttachments(MailMessage message)
        {
            Attachment newAttachment;

            if(_attachments != null && _attachments.Count > 0)
            {
                foreach(ZalvoviaMailAttachment attachment in _attachments)
                {
                    //check file path
                    if(attachment.ValidFilePath())
                    {
                        // Attachment opens the file here, and the file stays open until the
                        // message is disposed.
                        newAttachment = new Attachment(attachment.FilePath, new ContentType() { MediaType = attachment.GetMediaTypeName() });
                        message.Attachments.Add(newAttachment);
                    }
                }
            }
        }

        /* INTERNAL METHODS */
        internal MailMessage GenerateMessage()
        {
            // Returns a new MailMessage on each call, and the caller owns it and must dispose it.
            MailMessage message = new MailMessage(GenerateFromAddress(), GenerateToAddress());

            message.Subject = _subject;
            message.Body = _bodyText;
            message.IsBodyHtml = _bodyHTML;

            SetMessageCCAddresses(message);
            try
            {
                SetMessageAttachments(message);
            }
            catch
            {
                // Releases the files of the attachments already added.
                message.Dispose();
                throw;
            }
            
            // A value outside the enum leaves MailMessage's default Normal priority.
            switch(_priority)
            {
                case EnumZalvoviaMessagePriority.Low:
                    message.Priority = MailPriority.Low;
                    break;
                case EnumZalvoviaMessagePriority.Normal:
                    message.Priority = MailPriority.Normal;
                    break;
                case EnumZalvoviaMessagePriority.High:
                    message.Priority = MailPriority.High;
                    break;
            }

            return message;
        }                        

        // custom methods
        public void ResetCCAddresses()
        {
            _ccAddresses = new List<string>();
        }

        public void AddCCAddress(string address)
        {
            if(_ccAddresses == null)
            {
                ResetCCAddresses();
            }
            
            // Contains compares strings case-sensitively, so two addresses that differ only in
            // case are both kept.
            if(!_ccAddresses.Contains(address))
            {
                _ccAddresses.Add(address);
            }
        }

        public void RemoveCCAddress(string address)
        {
            if(_ccAddresses != null)
            {
                if (_ccAddresses.Contains(address))
                {
                    // Remove deletes the first match, and since AddCCAddress blocks duplicates
                    // there is at most one.
                    _ccAddresses.Remove(address);
                }
            }
            
        }

        public void ResetAttachments()
        {
            _attachments = new List<ZalvoviaMailAttachment>();
        }

        public void AddAttachment(ZalvoviaMailAttachment attachment)
        {
            bool bFound = false;

            if(_attachments == null)
            {
                ResetAttachments();
            }

            if (_attachments.Count > 0)
            {
                foreach (ZalvoviaMailAttachment a in _attachments)
                {
                    // Two attachments count as the same when both type and path match exactly. The
                    // same path with a different type is added again.
                    bFound = ((a.AttachmentType == attachment.AttachmentType) && (a.FilePath == attachment.FilePath));
                    if (bFound)
                        break;
                }
            }

            if (!bFound)
            {
                _attachments.Add(attachment);
            }
        }

        public void RemoveAttachment(ZalvoviaMailAttachment attachment)
        {
            if (_attachments != null)
            {
                foreach (ZalvoviaMailAttachment a in _attachments)
                {
                    // Matches by type and path, not by object identity, so a separate object with
                    // equal values removes the stored one.
                    if ((a.AttachmentType == attachment.AttachmentType) && (a.FilePath == attachment.FilePath))
                    {
                        _attachments.Remove(a);
                        // Leaving right after Remove stops the foreach from advancing over the
                        // changed list, which would throw.
                        break;
                    }
                }
            }
        }

        public string GetCCAddressAtIndex(int index)
        {
            string address = "";
            if(_ccAddresses != null)
            {
                // An index past the end returns an empty string rather than throwing.
                if(_ccAddresses.Count > index)
                {
                    address = _ccAddresses[index];
                }
            }

            return address;
        }

        public ZalvoviaMailAttachment GetAttachmentAtIndex(int index)
        {
            ZalvoviaMailAttachment attachment = null;
            if (_attachments != null)
            {
                // An index past the end returns null.
                if (_attachments.Count > index)
                {
                    attachment = _attachments[index];
                }
            }

            return attachment;
        }

        // public get/set
        public string FromAddress
        {
            get { return _fromAddress; }
            set { _fromAddress = value; }
        }

        public string FromDisplayName
        {
            get { return _fromDisplayName; }
            set { _fromDisplayName = value; }
        }

        public string ToAddress
        {
            get { return _toAddress; }
            set { _toAddress = value; }
        }

        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        public string BodyText
        {
            get { return _bodyText; }
            set { _bodyText = value; }
        }

        public bool BodyHTML
        {
            get { return _bodyHTML; }
            set { _bodyHTML = value; }
        }

        public EnumZalvoviaMessagePriority Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        /// <summary>
        /// Counts every stored CC entry, and all of them are parsed into the CC list when the
        /// message is generated.
        /// </summary>
        public int CCAddressCount
        {
            get
            {
                if (_ccAddresses != null)
                {
                    return _ccAddresses.Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Counts the stored attachments, including any whose file is missing at send time and will
        /// be skipped.
        /// </summary>
        public int AttachmentCount
        {
            get
            {
                if(_attachments != null)
                {
                    return _attachments.Count;
                }
                else
                {
                    return 0;
                }
            }
        }



    }
}
