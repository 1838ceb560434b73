using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZendeLia
{
    /// <summary>
    /// Mail through the mail client (Simple MAPI). There is no mail client here, so "sending" writes
    /// the message as a .eml file, with copies of its attachments, into the folder that the
    /// OP10_MAIL_FOLDER environment variable names (a "op10_mail" folder under the temp folder when
    /// it is not set). Return codes are MAPI's: 0 is success, 2 a general failure.
    /// </summary>
    public class ZendeLiaMAPI
    {
        private const int SUCCESS_SUCCESS = 0;
        private const int MAPI_E_FAILURE = 2;

        private readonly List<string> _recipientsTo = new List<string>();
        private readonly List<string> _attachments = new List<string>();

        public void AddRecipientTo(string email)
        {
            if (!string.IsNullOrEmpty(email))
                _recipientsTo.Add(email);
        }

        public void AddAttachment(string strAttachmentFileName)
        {
            _attachments.Add(strAttachmentFileName);
        }

        /// <summary>
        /// Writes the message (and copies the attachments) to the mail folder; returns 0 on success.
        /// </summary>
        public int SendMailPopup(string strSubject, string strBody)
        {
            try
            {
                string folder = Environment.GetEnvironmentVariable("OP10_MAIL_FOLDER");
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Path.GetTempPath(), "op10_mail");
                string name = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff");
                string attachmentFolder = Path.Combine(folder, name);
                Directory.CreateDirectory(attachmentFolder);

                StringBuilder message = new StringBuilder();
                message.AppendLine("To: " + string.Join(", ", _recipientsTo));
                message.AppendLine("Subject: " + strSubject);
                foreach (string attachment in _attachments)
                {
                    string copy = Path.Combine(attachmentFolder, Path.GetFileName(attachment));
                    File.Copy(attachment, copy, true);
                    message.AppendLine("X-Attachment: " + copy);
                }
                message.AppendLine();
                message.AppendLine(strBody);
                File.WriteAllText(Path.Combine(folder, name + ".eml"), message.ToString());
                return SUCCESS_SUCCESS;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                ErrorHandler.WriteError("Mail message not written: " + ex.Message);
                return MAPI_E_FAILURE;
            }
        }

        public string TranslateReturnCode(int returnCode)
        {
            return returnCode == SUCCESS_SUCCESS ? "OK" : returnCode == MAPI_E_FAILURE ? "The mail message could not be written" : "MAPI error " + returnCode;
        }
    }
}
