/*
 * Converts a Rebex MimeMessage and SMTP configuration into a System.Net.Mail.MailMessage and sends
 * it through the framework's SmtpClient. The constructor does the conversion right away, so
 * problems with addresses, From or the body kind throw before any connection is made. It maps
 * From, recipients, Sender, Subject, priority and user-defined headers, then wraps the body or the
 * encoded S/MIME content as one AlternateView. A later call to send builds a fresh SmtpClient from
 * the stored configuration, for either network or pickup-directory delivery, and sends the stored
 * message. Framework failures are turned into Rebex SmtpException values, and errors go to the
 * configured log writer when one is set.
 */
using Rebex.Net;
using System.Net.Mail;

namespace Rebex.Mail
{
    using System;
    using System.Net;
    using System.IO;
    using Rebex;
    using Rebex.Mime;
    using Rebex.Net;
    using System.Net.Security;
    using System.ComponentModel;
    using System.Net.Sockets;
    using Rebex.Mime.Headers;
    using Rebex.Security.Cryptography.Pkcs;
    using Rebex.Security.Certificates;
    using System.Security.Cryptography.X509Certificates;

    /// <summary>
    /// Keeps the configuration and the converted message between construction and send, so each
    /// send transmits the same converted object.
    /// </summary>
    internal class SmtpDeliveryEngine_SystemSmtpClient
    {
        Rebex.Net.SmtpConfiguration configuration;
        System.Net.Mail.MailMessage mailMessage;

        /// <summary>
        /// Conversion runs here rather than in send, so a conversion failure surfaces from
        /// construction and is logged by convertToSystemMailMessage.
        /// </summary>
        internal SmtpDeliveryEngine_SystemSmtpClient(Rebex.Net.SmtpConfiguration configuration, MimeMessage message)
        {
            this.configuration = configuration;
            mailMessage = convertToSystemMailMessage(message);
        }

        /// <summary>
        /// Read from the configuration on each access and may be null; Log checks for null before
        /// writing.
        /// </summary>
        private ILogWriter LOG
        {
            get
            {
                return this.configuration.LogWriter;
            }
        }

        /// <summary>
        /// Wraps the conversion only to log a failure; the bare throw rethrows the same exception
        /// with its stack trace intact.
        /// </summary>
        private System.Net.Mail.MailMessage convertToSystemMailMessage(MimeMessage message)
        {
            try
            {
                return _convertToSystemMailMessage(message);
            }
            catch (Exception error)
            {
                this.logError(error);
                throw;
            }       
        }

        //To convert Rebex.MimeMessage to SystemSmtpClient.MailMessage, we convert Rebex.MimeMessage
        //to Stream, load the Stream into Rebex.MimeMessage and convert the Rebex.MimeMessage
        //to SystemSmtpClient.MailMessage object
        private System.Net.Mail.MailMessage _convertToSystemMailMessage(MimeMessage message)
        {
            this.Log(LogLevel.Info, "Info", "Converting to System.Net.Mail.MailMessage.");

            Stream msgStream = message.ToStream();

            MimeMessage m = new MimeMessage();
            #pragma warning disable 0618
            m.Options = Rebex.Mime.MimeOptions.UnknownHeadersToRaw;
            #pragma warning restore 0618
            m.Load(msgStream);
            Rebex.Net.Smtp.checkMimeMessageConversionHelper(m);

            System.Net.Mail.MailMessage systemMessage = new System.Net.Mail.MailMessage();

            this.Log(LogLevel.Debug, "Info", "Converting message headers.");
            //SmtpClient doesn't support passing no address for From, so in case
            //it is emptyString we have to check if From is specified in configuration
            if (m.From.Count == 0)
            {
                if (string.IsNullOrEmpty(configuration.From))
                {
                    throw new SmtpException("From must be specified when sending via SmtpDeliveryEngine.SystemSmtpClient.");
                }
            }

            //SmtpClient doesn't support sending emails from multiple
            //addresses
            if (m.From.Count > 1)
            {
                throw new SmtpException("From can be only one address when sending via SmtpDeliveryEngine.SystemSmtpClient.");
            }

            // After the two checks above, From holds either one address, or none while
            // configuration.From is non-empty, so one of these branches always sets
            // systemMessage.From.
            if (m.From.Count == 1)
            {
                systemMessage.From = convertToSystemMailAddress(m.From, 0);
            }
            else
            {
                //From address specified in configuration
                systemMessage.From = new System.Net.Mail.MailAddress(configuration.From);
            }


            // Each address that is kept goes through convertToSystemMailAddress, so one malformed
            // entry aborts the whole conversion instead of being skipped.
            for (int i = 0; i < m.To.Count; i++)
            {
                //SmtpClient doesn't support sending to addresses of format 
                //"To: Undisclosed recipients:;" so the address has to be ommitted
                //otherwise SmtpClient throws and exception -> error parsing "Undisclosed..."
                if (!isInvalidAddress(m.To[i]))
                {
                    systemMessage.To.Add(convertToSystemMailAddress(m.To, i));
                }
            }

            for (int i = 0; i < m.CC.Count; i++)
            {
                //SmtpClient doesn't support sending to addresses of format 
                //"To: Undisclosed recipients:;" so the address has to be ommitted
                if (!isInvalidAddress(m.CC[i]))
                {
                    systemMessage.CC.Add(convertToSystemMailAddress(m.CC, i));
                }
            }

            for (int i = 0; i < m.Bcc.Count; i++)
            {
            	//SmtpClient doesn't support sending to addresses of format 
				//"To: Undisclosed recipients:;" so the address has to be ommitted
                if (!isInvalidAddress(m.Bcc[i]))
                {
                	systemMessage.Bcc.Add(convertToSystemMailAddress(m.Bcc, i));
                }
            }

            // Reply-To uses the same undisclosed-group filter, and ReplyToList can take several
            // addresses, unlike From.
            for (int i = 0; i < m.ReplyTo.Count; i++)
            {
                if (!isInvalidAddress(m.ReplyTo[i]))
                {
                	systemMessage.ReplyToList.Add(convertToSystemMailAddress(m.ReplyTo, i));
                }
            }

            if (m.Sender != null)
            {
                systemMessage.Sender = convertToSystemMailAddress(m.Sender);
            }

            if (m.Subject != null)
            {
                systemMessage.Subject = m.Subject;
            }

            // Only these three priorities are mapped; any other value leaves the MailMessage at
            // its default priority.
            switch (m.Priority)
            {
                case Rebex.Mime.MimePriority.Low:
                    systemMessage.Priority = System.Net.Mail.MailPriority.Low;
                    break;
                case Rebex.Mime.MimePriority.Normal:
                    systemMessage.Priority = System.Net.Mail.MailPriority.Normal;
                    break;
                case Rebex.Mime.MimePriority.High:
                    systemMessage.Priority = System.Net.Mail.MailPriority.High;
                    break;
            }

            // Headers named in the first case are not copied, so they cannot appear twice next to
            // the values that the properties above or the view below already supply.
            foreach (MimeHeader header in m.Headers)
            {
                // Lower-casing makes the match ignore case; for example "Reply-To" and "REPLY-TO"
                // both reach the reply-to case and are skipped.
                switch (header.Name.ToLowerInvariant())
                {
                    case "from":
                    case "to":
                    case "cc":
                    case "bcc":
                    case "content-type":
                    case "content-transfer-encoding":
                    case "date":
                    case "mime-version":
                    case "importance":
                    case "reply-to":
                    case "sender":
                    case "subject":
                    case "x-priority":
                    case "priority":
                        continue;

                    default:
                        // A header is copied only when IsUserDefinedHeader accepts it and both its
                        // name and raw value are non-empty; a header whose raw value is empty is
                        // dropped.
                        if(MimeHeaderHelper.IsUserDefinedHeader(header.Name, false))
                        {
                            if(!string.IsNullOrEmpty(header.Name))
                            {
                                if(!string.IsNullOrEmpty(header.Raw))
                                {
                                    systemMessage.Headers.Add(header.Name, header.Raw);
                                }
                            }
                        }
                        continue;
                }
            }

            this.Log(LogLevel.Debug, "Info", "Converting the message.");
            System.Net.Mail.AlternateView view;
            Stream stream;
            // Exactly one AlternateView carries the whole content: a simple body uses its content
            // stream, while enveloped and signed messages are sent as their encoded bytes; any
            // other kind throws below.
            if (m.Kind == MimeEntityKind.Body)
            {
                stream = m.GetContentStream();
				// When there is no Content-Type header, the view falls back to text/plain.
				if (m.Headers["Content-type"] != null)
                {
                    view = new System.Net.Mail.AlternateView(stream, m.Headers["Content-type"].Raw);
				}
				else
				{
					view = new System.Net.Mail.AlternateView(stream, System.Net.Mime.MediaTypeNames.Text.Plain);
				}
            }
            else if (m.Kind == MimeEntityKind.Enveloped)
            {
                //SmtpClient can only handle data that is already encrypted
                EnvelopedData encryptedData = m.EnvelopedContentInfo;
                // The already encoded enveloped data becomes the view's stream as it is, so no
                // encryption happens here.
                byte[] encodedData = encryptedData.Encode();
                MemoryStream encryptedStream = new MemoryStream(encodedData);
                // The raw Content-Type value is passed as the view's media type, so its parameters
                // go along with it.
                view = new System.Net.Mail.AlternateView(encryptedStream, m.Headers["Content-type"].Raw);
            }
            else if (m.Kind == MimeEntityKind.Signed)
            {
                SignedData signedData = m.SignedContentInfo;
                // The signed data is encoded into a memory stream and labelled with the message's
                // raw Content-Type, as in the enveloped case.
                MemoryStream signedStream = new MemoryStream(signedData.Encode());
                MimeHeader mimeHeader = (MimeHeader)m.Headers["Content-type"];
                view = new System.Net.Mail.AlternateView(signedStream, mimeHeader.Raw);  
            }
            else
            {
                throw new InvalidOperationException("Unexpected message kind.");
            }


            // The cast is by numeric value, so the view gets whichever framework TransferEncoding
            // member has the same number as the Rebex value.
            view.TransferEncoding = (System.Net.Mime.TransferEncoding)m.TransferEncoding;
            systemMessage.AlternateViews.Add(view);

            return systemMessage;
        }


        /// <summary>
        /// Matches only the literal "undisclosed recipients:;" and ignores case; any other address
        /// is kept.
        /// </summary>
        bool isInvalidAddress(MailAddress address)
        {
            if (address.Address.Equals("undisclosed recipients:;", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }

        System.Net.Mail.MailAddress convertToSystemMailAddress(MailAddress addr)
        {
            string exceptionMessage = "Error converting Rebex MailAddress to System MailAddress.";
            try
            {
                //Empty address but containing in name what is belived to be an email address
                //i.e. "test@example.com" <>
                //only call this branch if emailAddr and name are not empty strings
                if (string.IsNullOrEmpty(addr.Address))
                {
                    // The name must contain both "@" and "."; a name such as "Joe" with an empty
                    // address falls through to the two-argument constructor, and the framework's
                    // rejection of that address ends in the catch blocks below.
                    if (!string.IsNullOrEmpty(addr.DisplayName) && addr.DisplayName.Contains("@") && addr.DisplayName.Contains("."))
                    {
                        return new System.Net.Mail.MailAddress(addr.DisplayName);
                    }
                }
                
                //Address isn't an empty string but name is -> "" <test@example.com>
                if (!string.IsNullOrEmpty(addr.Address) && string.IsNullOrEmpty(addr.DisplayName))
                {
                    return new System.Net.Mail.MailAddress(addr.Address);
                }

                return new System.Net.Mail.MailAddress(addr.Address, addr.DisplayName);

            }
            catch (ArgumentNullException error)
            {
                exceptionMessage += " Address or name is null.";
                throw new Rebex.Net.SmtpException(exceptionMessage, error);
            }
            catch (FormatException error)
            {
                // The hint depends on the exact framework message text; when the text does not
                // match, the exception still becomes SmtpException with only the common message.
                if (error.Message == "The specified string is not in the form required for an e-mail address.")
                {
                    exceptionMessage += " Invalid address format.";
                }
                else if (error.Message.StartsWith("An invalid character was found in the mail header"))
                {
                    exceptionMessage += " Address contains invalid character.";
                }

                throw new Rebex.Net.SmtpException(exceptionMessage, error);
            }
            catch (ArgumentException error)
            {
                if (error.Message.StartsWith("The parameter 'address' cannot be an empty string."))
                {
                    exceptionMessage += " Address is empty.";
                }

                throw new Rebex.Net.SmtpException(exceptionMessage, error);
            }                    
        }

        /// <summary>
        /// Index-based overload used by the recipient loops; the indexer supplies the Rebex address
        /// for the single-address converter.
        /// </summary>
        System.Net.Mail.MailAddress convertToSystemMailAddress(MailAddressCollection rebexMailAddressCollection, int index)
        {
            return convertToSystemMailAddress(rebexMailAddressCollection[index]);
        }

        /// <summary>
        /// SmtpFailedRecipientException derives from System.Net.Mail.SmtpException, so it must be
        /// caught first; that path builds a one-entry rejected-recipient list and is not logged,
        /// while the other two paths log before throwing.
        /// </summary>
        internal void send()

        {
            try
            {
                this.Log(LogLevel.Info, "Info", "Sending via SmtpDeliveryEngine.SystemSmtpClient.");
                doSend(mailMessage);
            }
            catch (SmtpFailedRecipientException error)
            {
                SmtpRejectedRecipient[] rejectedRecipients = { new SmtpRejectedRecipient(error.FailedRecipient, error) };
                throw new SmtpException("One or more recipients rejected. Call SmtpException.GetRejectedRecipients() to get a collection of rejected email addresses.", SmtpExceptionStatus.OperationFailure, rejectedRecipients);
            }
            catch (System.Net.Mail.SmtpException error)
            {
                
                // The translated exception is logged rather than the framework one, so the log
                // shows the same status and message that the caller receives.
                SmtpException SmtpExceptionToThrow = translateSystemSmtpException(error);
                this.logError(SmtpExceptionToThrow);
                throw SmtpExceptionToThrow;
            }
            catch (Exception error)
            {  
                this.logError(error);
                throw;
            }
        }

        /// <summary>
        /// Creates a new SmtpClient on each call and disposes it in finally. Network delivery
        /// copies host, port, certificates, SSL and credentials; any other delivery method writes
        /// to the pickup directory instead.
        /// </summary>
        void doSend(System.Net.Mail.MailMessage message)
        {
            SmtpClient smtpClient = null;
            
            try
            {
                smtpClient = new SmtpClient();

                if(this.configuration.DeliveryMethod == SmtpDeliveryMethod.Network)
                {
                    smtpClient.Host = this.configuration.ServerName;
                    smtpClient.Port = this.configuration.ServerPort;

                    // Only these three methods are rejected; for any other value no authentication
                    // method is chosen here, and only the credentials below are set.
                    switch(this.configuration.AuthenticationMethod)
                    {
                        case SmtpAuthentication.GssApi:
                            throw new ArgumentException("System.Net.SmtpClient does not support GssApi authentication.");

                        case SmtpAuthentication.CramMD5:
                            throw new ArgumentException("System.Net.SmtpClient does not support CramMD5 authentication.");

                        case SmtpAuthentication.DigestMD5:
                            throw new ArgumentException("System.Net.SmtpClient does not support DigestMD5 authentication.");
                    }

                    if (this.configuration.ClientCertificate != null)
                    {
                        foreach(Certificate rebexCert in this.configuration.ClientCertificate)
                        {
                            // Each Rebex certificate is turned into an X509Certificate2 by an
                            // explicit cast before it is added.
                            X509Certificate2 certToAdd = (X509Certificate2) rebexCert;
                            smtpClient.ClientCertificates.Add(certToAdd);
                        }
                    }

                    // Implicit TLS is refused because SmtpClient's EnableSsl gives only explicit
                    // STARTTLS; any other mode that is not None switches EnableSsl on.
                    if (this.configuration.SslMode == SslMode.Implicit)
                    {
                        throw new ArgumentException("System.Net.SmtpClient does not support implicit SmtpSecurity.");
                    }
                    if (this.configuration.SslMode != SslMode.None)
                    {
                        smtpClient.EnableSsl = true;
                    }

                    // Default credentials take precedence over a user name. Explicit credentials
                    // need a non-empty user name and a non-null password, so an empty password is
                    // still sent, but a null one leaves the client without credentials.
                    if(this.configuration.UseDefaultCredentials == true)
                    {
                        smtpClient.UseDefaultCredentials = true;
                    }
                    else if (this.configuration.UserName != null && this.configuration.UserName.Length > 0 && this.configuration.Password != null)
                    {
                        smtpClient.Credentials = new NetworkCredential(this.configuration.UserName, this.configuration.Password);
                    }
                }
                else
                {
                    // The pickup directory path is passed through as it is; SmtpClient writes the
                    // message there instead of connecting to a server.
                    smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    smtpClient.PickupDirectoryLocation = this.configuration.PickupDirectoryPath;

                    //EnableSsl cannot equal true if SmtpDeliveryMethod.SpecifiedPickupDirectory is used
                    smtpClient.EnableSsl = false;
                }

                smtpClient.Send(message);
            }
            finally
            {
                smtpClient.Dispose();
                smtpClient = null;
            }
        }

        /// <summary>
        /// Logs the full ToString, including the stack trace, at Error level under the category
        /// "Info".
        /// </summary>
        private void logError(Exception error)
        {
            this.Log(LogLevel.Error, "Info", error.ToString());
        }


        /// <summary>
        /// Only the generic "Failure sending mail." message with a WebException inside is
        /// classified; for example, NameResolutionFailure yields that status and "Unable to resolve
        /// domain.", and anything else keeps UnclassifiableError and the generic text. The original
        /// exception is always attached as the inner exception.
        /// </summary>
        private SmtpException translateSystemSmtpException(System.Net.Mail.SmtpException error)
        {
            string exceptionMessage = "Failure sending via SystemSmtpClient.";
            SmtpExceptionStatus exceptionStatus = SmtpExceptionStatus.UnclassifiableError;

            if (error.Message == "Failure sending mail." && error.InnerException != null)
            {
                WebException webException = error.InnerException as WebException;
                if (webException != null)
                {
                    switch(webException.Status)
                    {
                        case WebExceptionStatus.ConnectFailure:
                            exceptionStatus = SmtpExceptionStatus.ConnectFailure;
                            exceptionMessage = "Not connected to the server.";
                            break;
                        case WebExceptionStatus.ConnectionClosed:
                            exceptionStatus = SmtpExceptionStatus.ConnectionClosed;
                            exceptionMessage = "The server has closed the connection.";
                            break;
                        case WebExceptionStatus.NameResolutionFailure:
                            exceptionStatus = SmtpExceptionStatus.NameResolutionFailure;
                            exceptionMessage = "Unable to resolve domain.";
                            break;
                        default:
                            exceptionStatus = SmtpExceptionStatus.UnclassifiableError;
                            break;
                    }
                }
            }
        	
            SmtpException exceptionToThrow = new SmtpException(exceptionMessage, error, exceptionStatus);
            return exceptionToThrow;
        }

        /// <summary>
        /// Writes only when a log writer exists and its Level compares at or below the given level.
        /// String.Format runs only when values are passed, so a message that contains braces but no
        /// values is written as it is.
        /// </summary>
        private void Log(LogLevel level, string category, string message, params object[] values)
        {
            if (LOG != null)
            {
                if (LOG.Level <= level)
                {
                    string text;
                    if (values == null || values.Length == 0)
                    {
                        text = message;
                    }
                    else
                    {
                        text = string.Format(message, values);
                    }
                    // Passes this instance's runtime type as the source and a fixed id of 0 along
                    // with the category and text.
                    LOG.Write(level, this.GetType(), 0, category, text);
                }
            }
        }
    }
}
