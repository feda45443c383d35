using System;
using System.IO;
using System.Net.Mail;
using System.Text;


namespace VelnoNia
{
    /// <summary>
    /// Saves an e-mail as a MIME .eml file. SmtpClient refuses a message without recipient, so
    /// the MIME text is written here.
    /// </summary>
    public static class MailUtility
    {
        /// <summary>
        /// Writes the message with its attachments to fileName. With addUnsentHeader the mail
        /// program opens the file as a draft.
        /// </summary>
        public static void Save(MailMessage message, string fileName, bool addUnsentHeader)
        {
            string boundary = "LORVEVIK-" + Guid.NewGuid().ToString("N");
            StringBuilder mime = new StringBuilder();

            if (addUnsentHeader) mime.Append("X-Unsent: 1\r\n");
            mime.Append("From: " + message.From + "\r\n");
            mime.Append("Subject: " + message.Subject + "\r\n");
            mime.Append("MIME-Version: 1.0\r\n");
            mime.Append("Content-Type: multipart/mixed; boundary=\"" + boundary + "\"\r\n\r\n");

            mime.Append("--" + boundary + "\r\n");
            mime.Append("Content-Type: " + (message.IsBodyHtml ? "text/html" : "text/plain") + "; charset=utf-8\r\n");
            mime.Append("Content-Transfer-Encoding: 8bit\r\n\r\n");
            mime.Append(message.Body + "\r\n");

            foreach (Attachment attachment in message.Attachments)
            {
                MemoryStream inhalt = new MemoryStream();
                attachment.ContentStream.CopyTo(inhalt);

                mime.Append("--" + boundary + "\r\n");
                mime.Append("Content-Type: " + attachment.ContentType.MediaType + "; name=\"" + attachment.Name + "\"\r\n");
                mime.Append("Content-Transfer-Encoding: base64\r\n");
                mime.Append("Content-Disposition: attachment; filename=\"" + attachment.Name + "\"\r\n\r\n");
                mime.Append(Convert.ToBase64String(inhalt.ToArray(), Base64FormattingOptions.InsertLineBreaks) + "\r\n");
            }
            mime.Append("--" + boundary + "--\r\n");

            File.WriteAllText(fileName, mime.ToString());
        }
    }
}
