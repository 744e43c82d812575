using System;
using System.Net;
using Rebex.Mail;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Mail
{
    // Converter of Rebex MIME Message to .NET MailMessage
    internal class NetMailSender
    {
        private SmtpConfiguration configuration;
        private System.Net.Mail.MailMessage mailMessage;

        // Constructor.
        internal NetMailSender(SmtpConfiguration configuration, MimeMessage message)
        {
            this.configuration = configuration;
            this.mailMessage = ConvertMessage(message);
        }

        // Gets log writer.
        private ILogWriter LogWriter
        {
            get
            {
                return this.configuration.LogWriter;
            }
        }

        // Converts Rebex.Mime.MimeMessage to System.Net.Mail.MailMessage.
        private System.Net.Mail.MailMessage ConvertMessage(MimeMessage message)
        {
            try
            {
                return MapMessage(message);
            }
            catch (Exception exception)
            {
                LogError(exception);
                throw;
            }
        }

        // Converts MIME message into .NET mail message.
        private System.Net.Mail.MailMessage MapMessage(MimeMessage message)
        {
            Log(Rebex.LogLevel.Info, "MAPPING", "Saving MIME message to stream");

            // Save the message to a stream and reload it.
            Stream stream = message.ToStream();

            Stream mimeStream = stream;
            MimeMessage copy = new MimeMessage();
            copy.Options = MimeOptions.DoNotPreloadAttachments;
            copy.Load(mimeStream);

            Smtp.GV(copy);

            // Mapping from Rebex MIME to .NET MIME.

            // Create a new .NET MailMessage.
            System.Net.Mail.MailMessage mailMessage = new System.Net.Mail.MailMessage();

            Log(LogLevel.Debug, "MAPPING", "Mapping headers");

            // FROM must be always defined.
            if (copy.From.Count == 0)
            {
                // FROM is not defined, use address from configuration
                string text = this.configuration.From;
                if (string.IsNullOrEmpty(text))
                {
                    throw new SmtpException("No E-Mail address in configuration or message");
                }
            }
            if (copy.From.Count > 1) {
                throw new SmtpException("More than one From is not supported");
            }
            if (copy.From.Count == 1) {
                mailMessage.From = ConvertAddressAt(copy.From, 0);
            } else {
                // use default address from configuration 
                string text = this.configuration.From;                
                mailMessage.From = new System.Net.Mail.MailAddress(text);
            }

            for (int i = 0; i < copy.To.Count; i++)
            {
                if (!IsUndisclosedRecipients(copy.To[i]))
                {
                    mailMessage.To.Add(ConvertAddressAt(copy.To, i));
                }
            }

            for (int j = 0; j < copy.CC.Count; j++)
            {
                if (!IsUndisclosedRecipients(copy.CC[j]))
                {
                    mailMessage.CC.Add(ConvertAddressAt(copy.CC, j));
                }
            }
            
            for (int k = 0; k < copy.Bcc.Count; k++)
            {
                if (!IsUndisclosedRecipients(copy.Bcc[k]))
                {
                    mailMessage.Bcc.Add(ConvertAddressAt(copy.Bcc, k));
                }
            }
            
            if (copy.ReplyTo.Count > 1)
            {
                throw new SmtpException("Too many reply-to addresses.");
            }
            if (copy.ReplyTo.Count == 1)
            {
                mailMessage.ReplyTo = ConvertAddressAt(copy.ReplyTo, 0);
            }
            if (copy.Sender != null)
            {
                mailMessage.Sender = ConvertAddress(copy.Sender);
            }
            if (copy.Subject != null)
            {
                mailMessage.Subject = copy.Subject;
            }

            switch (copy.Priority)
            {
                case MimePriority.Low:
                    mailMessage.Priority = System.Net.Mail.MailPriority.Low;
                    break;
                case MimePriority.Normal:
                    mailMessage.Priority = System.Net.Mail.MailPriority.Normal;
                    break;
                case MimePriority.High:                
                    mailMessage.Priority = System.Net.Mail.MailPriority.High;
                    break;
            }

            foreach (Rebex.Mime.MimeHeader rebexMimeHeader in copy.Headers)
            {
                MimeHeader h = rebexMimeHeader;
                if (!h.Name.Equals("From", StringComparison.OrdinalIgnoreCase) &&
                    !h.Name.Equals("BCC", StringComparison.OrdinalIgnoreCase) &&
                    !h.Name.Equals("CC", StringComparison.OrdinalIgnoreCase) &&
                    !h.Name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase) && 
                    !h.Name.Equals("Content-Transfer-Encoding", StringComparison.OrdinalIgnoreCase) && 
                    !h.Name.Equals("Date", StringComparison.OrdinalIgnoreCase) &&
                    !h.Name.Equals("Message-ID", StringComparison.OrdinalIgnoreCase) &&
                    !h.Name.Equals("MIME-Version", StringComparison.OrdinalIgnoreCase) && 
                    !h.Name.Equals("Reply-To", StringComparison.OrdinalIgnoreCase) &&
                    !h.Name.Equals("Return-Path", StringComparison.OrdinalIgnoreCase) && 
                    !h.Name.Equals("Sender", StringComparison.OrdinalIgnoreCase) &&
                    !h.Name.Equals("Subject", StringComparison.OrdinalIgnoreCase) && 
                    !h.Name.Equals("Priority", StringComparison.OrdinalIgnoreCase) &&
                    !h.Name.Equals("To", StringComparison.OrdinalIgnoreCase))
                {
                    // Copy all headers which are not mapped in other way.
                    if (KGB.A(h.Name, false) && !string.IsNullOrEmpty(h.Name))
                    {
                        if (!string.IsNullOrEmpty(h.Raw))
                        {
                            // add the original raw content
                            mailMessage.Headers.Add(h.Name, h.Raw);
                        }
                    }
                }
            }

            Log(LogLevel.Debug, "MAPPING", "Mapping content");

            // Copy content.
            System.Net.Mail.AlternateView view;

            if (copy.Kind == MimeEntityKind.Body)
            {
                // Normal content.
                if (copy.Headers["Content-Type"] != null)
                {
                    // Use raw content type header.
                    Stream contentStream = copy.GetContentStream();
                    string typeHeader = copy.Headers["Content-Type"].Raw;
                    view = new System.Net.Mail.AlternateView(contentStream, typeHeader);
                }
                else
                {
                    // Use default content type.
                    Stream contentStream = copy.GetContentStream();
                    string defaultType = "application/octet-stream";
                    view = new System.Net.Mail.AlternateView(contentStream, defaultType);
                }
            }
            else if (copy.Kind == MimeEntityKind.Enveloped)
            {
                // EnvelopedData
                EnvelopedData content = copy.EnvelopedContentInfo;
                byte[] buffer = content.Encode();
                MemoryStream contentStream = new MemoryStream(buffer);
                string typeHeader = copy.Headers["Content-Type"].Raw;
                view = new System.Net.Mail.AlternateView(contentStream, typeHeader);
            }
            else if (copy.Kind == MimeEntityKind.Signed)
            {
                // SignedData
                SignedData content = copy.SignedContentInfo;
                byte[] buffer = content.Encode();
                MemoryStream contentStream = new MemoryStream(buffer);
                string typeHeader = copy.Headers["Content-Type"].Raw;
                view = new System.Net.Mail.AlternateView(contentStream, typeHeader);
            }
            else
            {
                throw new InvalidOperationException("Put multipart attachments into MimeMessage as a multipart content, not attached in a body part.");
            }

            // Set transfer encoding.
            view.TransferEncoding = (System.Net.Mime.TransferEncoding)copy.TransferEncoding;

            mailMessage.AlternateViews.Add(view);

            return mailMessage;
        }

        private bool IsUndisclosedRecipients(MailAddress address)
        {
            return address.Address.Equals("undisclosed-recipients", StringComparison.OrdinalIgnoreCase);
        }

        // Converts mail address.
        private System.Net.Mail.MailAddress ConvertAddress(MailAddress address)
        {
            string msg = "Unable to map message";
            try
            {
                if (string.IsNullOrEmpty(address.Address))
                {
                    if (!string.IsNullOrEmpty(address.DisplayName))
                    {
                        if (address.DisplayName.Contains("<"))
                        {
                            if (address.DisplayName.Contains("@"))
                            {
                                return new System.Net.Mail.MailAddress(address.DisplayName);
                            }
                        }
                    }
                }

                if (!string.IsNullOrEmpty(address.Address))
                {
                    if (string.IsNullOrEmpty(address.DisplayName))
                    {
                        return new System.Net.Mail.MailAddress(address.Address);
                    }
                }

                return new System.Net.Mail.MailAddress(address.Address, address.DisplayName);
            }
            catch (ArgumentNullException ex)
            {
                msg += ": Missing E-mail address. " + 
                       "You may specify the E-mail address in the other.";
                throw new Rebex.Net.SmtpException(msg, ex);
            }
            catch (FormatException ex)
            {
                if (ex.Message == "The specified string is not in the form required for an e-mail address.")
                {
                    msg += ". Invalid E-mail address format.";
                }
                else if (ex.Message.StartsWith("The format of value "))
                {
                    msg += ": " + 
                           "Please define priority header value by using one of the possible values: Normal, Low, High.";
                }
                throw new Rebex.Net.SmtpException(msg, ex);
            }
            catch (ArgumentException ex)
            {
                if (ex.Message.StartsWith("The library encountered an unknown character set"))
                {
                    msg += ". The library encountered an unknown character set, " +
                           "it may not support an encoding option which you have used.";
                }

                throw new Rebex.Net.SmtpException(msg, ex);
            }
        }

        // Converts mail address.
        private System.Net.Mail.MailAddress ConvertAddressAt(MailAddressCollection addresses, int index)
        {
            return ConvertAddress(addresses[index]);
        }

        // Sends the message.
        internal void Send()
        {
            try
            {
                Log(LogLevel.Info, "MAPPING", "Sending MIME message through .NET SMTP Client");
                Send(mailMessage);
            }
            catch (System.Net.Mail.SmtpFailedRecipientException ex)
            {
                SmtpRejectedRecipient[] rejected = new SmtpRejectedRecipient[] 
                {
                    new SmtpRejectedRecipient(ex.FailedRecipient, ex)
                };

                throw new SmtpException(
                    "Unable to send the message to at least one recipient. " +
                    "One or more recipients were rejected by the server.",
                    SmtpExceptionStatus.OperationFailure, rejected);
            }
            catch (global::System.Net.Mail.SmtpException ex)
            {
                SmtpException ex2 = ConvertException(ex);
                LogError(ex2);
                throw ex2;
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
        }



        // Sends mail message by using .NET SMTP client.
        private void Send(System.Net.Mail.MailMessage message)
        {
            global::System.Net.Mail.SmtpClient SmtpClient = null;

            try
            {
                SmtpClient = new global::System.Net.Mail.SmtpClient();

                if (this.configuration.DeliveryMethod == Rebex.Net.SmtpDeliveryMethod.Network)
                {
                    SmtpClient.Host = this.configuration.ServerName;
                    SmtpClient.Port = this.configuration.ServerPort;

                    // GSSAPI: the .NET SMTP client does not support the GSSAPI authentication method.
                    if (this.configuration.AuthenticationMethod == SmtpAuthentication.GssApi)
                    {
                        throw new ArgumentException(
                            "The message could not be sent. " +
                            "GSSAPI authentication is not supported."
                        );
                    }

                    // CRAM MD5: the .NET SMTP client does not support the CRAM-MD5 authentication method.
                    if (this.configuration.AuthenticationMethod == SmtpAuthentication.CramMD5)
                    {
                        throw new ArgumentException(
                            "The message could not be sent. " +
                            "CRAM-MD5 authentication is not supported."
                        );
                    }

                    // Digest MD5: the .NET SMTP client does not support the DIGEST-MD5 authentication method
                    if (this.configuration.AuthenticationMethod == SmtpAuthentication.DigestMD5)
                    {
                        throw new ArgumentException(
                            "The message could not be sent. " +
                            "DIGEST-MD5 authentication is not supported."
                        );
                    }

                    if (this.configuration.ClientCertificate != null)
                    {
                        foreach (Certificate certificate in this.configuration.ClientCertificate)
                        {
                            SmtpClient.ClientCertificates.Add((X509Certificate2)certificate);
                        }
                    }

                    if (this.configuration.Security == SmtpSecurity.Implicit)
                    {
                        throw new ArgumentException(
                            "The message could not be sent. " +
                            "Implicit SSL is not supported."
                        );                        
                    }

                    if (this.configuration.Security != SmtpSecurity.Unsecure)
                    {
                        SmtpClient.EnableSsl = true;
                    }

                    if (this.configuration.UseDefaultCredentials)
                    {
                        SmtpClient.UseDefaultCredentials = true;
                    }
                    else if (this.configuration.UserName != null && this.configuration.UserName.Length > 0 && this.configuration.Password != null)
                    {
                        SmtpClient.Credentials = new NetworkCredential(this.configuration.UserName, this.configuration.Password);
                    }
                }
                else
                {
                    SmtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    SmtpClient.PickupDirectoryLocation = this.configuration.PickupDirectoryPath;
                }

                SmtpClient.Send(message);
            }
            finally
            {
                SmtpClient = null;
            }

        }



        // Logs an error.
        private void LogError(Exception exception)
        {
            Log(Rebex.LogLevel.Error, "MAPPING", exception.ToString());
        }

        // Converts .NET SmtpException to Rebex.Net.SmtpException.
        private SmtpException ConvertException(global::System.Net.Mail.SmtpException exception)
        {
            String msg = "Unexpected error occurred.";
            SmtpExceptionStatus status = SmtpExceptionStatus.UnclassifiableError;

            // .NET SMTP client wraps WebException for Server not found issue
            if (exception.Message == "Failure sending mail.")
            {
                WebException WebException_Inner = exception.InnerException as WebException;
                if (exception.InnerException != null && WebException_Inner != null)
                {
                    // There is an inner exception, so we can report it based on the status
                    switch (WebException_Inner.Status)
                    {
                        case WebExceptionStatus.ConnectFailure:
                            status = SmtpExceptionStatus.ConnectFailure;
                            msg = "Unable to connect to the remote server.";
                            break;
                        case WebExceptionStatus.ConnectionClosed:
                            status = SmtpExceptionStatus.ConnectionClosed;
                            msg = "The connection to the server was closed unexpectedly.";
                            break;
                        case WebExceptionStatus.NameResolutionFailure:
                            status = SmtpExceptionStatus.NameResolutionFailure;
                            msg = "The SMTP server name could not be resolved.";
                            break;
                        default:
                            status = SmtpExceptionStatus.UnclassifiableError;
                            break;
                    }
                }
            }

            return new Rebex.Net.SmtpException(msg, exception, status);
        }

        // Writes log.
        private void Log(Rebex.LogLevel level, string area, string message, params object[] args)
        {
            if (this.LogWriter != null)
            {
                if (this.LogWriter.Level <= level)
                {
                    string text;
                    if (args == null || args.Length == 0)
                    {
                        text = message;
                    }
                    else
                    {
                        text = string.Format(message, args);
                    }
                    this.LogWriter.Write(level, base.GetType(), 0, area, text);
                }
            }
        }
    }
}
