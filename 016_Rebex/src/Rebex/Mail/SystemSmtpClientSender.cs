/*
 * Converts a MIME message into a System.Net.Mail.MailMessage when the sender is constructed, then
 * sends it through a System.Net.Mail.SmtpClient configured from an SmtpConfiguration. Conversion
 * runs in the constructor, so From or address problems surface there as exceptions that are logged
 * and rethrown. Send builds a new SmtpClient on each call, copies server, authentication,
 * certificate, SSL and credential settings onto it, and sends the stored message. Recipient
 * rejections and system SmtpException failures are turned into SmtpException, and other errors are
 * logged and rethrown. Logging goes through Log, which writes only when the configuration's
 * LogWriter exists and its level admits the entry.
 */
namespace Rebex.Mail
{
	internal class SystemSmtpClientSender
	{
		/// <summary>
		/// Kept by reference: From is read only during conversion in the constructor, the transport
		/// settings only when Send runs, and LogWriter on every Log call.
		/// </summary>
		private Rebex.Net.SmtpConfiguration configuration;

		/// <summary>
		/// Produced once by the constructor; Send hands this same instance to the system client.
		/// </summary>
		private System.Net.Mail.MailMessage message;

		private Rebex.ILogWriter LogWriter
		{
			get
			{
				return configuration.LogWriter;
			}
		}

		internal SystemSmtpClientSender(Rebex.Net.SmtpConfiguration configuration, Rebex.Mime.MimeMessage message)
		{
			this.configuration = configuration;
			// configuration must be assigned first, because conversion logs through LogWriter and
			// may read configuration.From.
			this.message = ConvertMessage(message);
		}

		private System.Net.Mail.MailMessage ConvertMessage(Rebex.Mime.MimeMessage source)
		{
			try
			{
				return ConvertMessageCore(source);
			}
			catch (System.Exception ex)
			{
				// Conversion failures are logged at Error level and rethrown unchanged, so the
				// caller still sees the original exception type.
				LogException(ex);
				throw;
			}
		}

		private System.Net.Mail.MailMessage ConvertMessageCore(Rebex.Mime.MimeMessage source)
		{
			Log(Rebex.LogLevel.Info, "Info", "Converting to System.Net.Mail.MailMessage.");
			// Writes the source to a stream and loads it into a separate MimeMessage with
			// RawHeaders set before Load, so the steps below read and adjust that instance rather
			// than the caller's object.
			System.IO.Stream stream = source.ToStream();
			System.IO.Stream stream2 = stream;
			Rebex.Mime.MimeMessage mimeMessage = new Rebex.Mime.MimeMessage();
			mimeMessage.Options = Rebex.Mime.MimeOptions.RawHeaders;
			mimeMessage.Load(stream2);
			Rebex.Net.Smtp.XKN(mimeMessage);
			System.Net.Mail.MailMessage mailMessage = new System.Net.Mail.MailMessage();
			Log(Rebex.LogLevel.Debug, "Info", "Converting message headers.");
			if (mimeMessage.From.Count == 0)
			{
				string from = this.configuration.From;
				if (string.IsNullOrEmpty(from))
				{
					throw new Rebex.Net.SmtpException("From must be specified when sending via SmtpDeliveryEngine.SystemSmtpClient.");
				}
			}
			// MailMessage.From holds a single address, so a second From address is rejected rather
			// than silently dropped.
			if (mimeMessage.From.Count > 1)
			{
				throw new Rebex.Net.SmtpException("From can be only one address when sending via SmtpDeliveryEngine.SystemSmtpClient.");
			}
			if (mimeMessage.From.Count == 1)
			{
				System.Net.Mail.MailAddress mailAddress = ToSystemAddress(mimeMessage.From, 0);
				mailMessage.From = mailAddress;
			}
			else
			{
				string from2 = this.configuration.From;
				mailMessage.From = new System.Net.Mail.MailAddress(from2);
			}
			// The placeholder group "undisclosed recipients:;" is skipped in To, CC, Bcc and
			// Reply-To, so only real mailboxes are handed to the system client.
			for (int i = 0; i < mimeMessage.To.Count; i++)
			{
				Rebex.Mime.Headers.MailAddress address = mimeMessage.To[i];
				if (!IsUndisclosedRecipients(address))
				{
					mailMessage.To.Add(ToSystemAddress(mimeMessage.To, i));
				}
			}
			for (int j = 0; j < mimeMessage.CC.Count; j++)
			{
				if (!IsUndisclosedRecipients(mimeMessage.CC[j]))
				{
					mailMessage.CC.Add(ToSystemAddress(mimeMessage.CC, j));
				}
			}
			for (int k = 0; k < mimeMessage.Bcc.Count; k++)
			{
				Rebex.Mime.Headers.MailAddress address2 = mimeMessage.Bcc[k];
				if (!IsUndisclosedRecipients(address2))
				{
					mailMessage.Bcc.Add(ToSystemAddress(mimeMessage.Bcc, k));
				}
			}
			for (int l = 0; l < mimeMessage.ReplyTo.Count; l++)
			{
				if (!IsUndisclosedRecipients(mimeMessage.ReplyTo[l]))
				{
					mailMessage.ReplyToList.Add(ToSystemAddress(mimeMessage.ReplyTo, l));
				}
			}
			if (mimeMessage.Sender != null)
			{
				mailMessage.Sender = ToSystemAddress(mimeMessage.Sender);
			}
			if (mimeMessage.Subject != null)
			{
				mailMessage.Subject = mimeMessage.Subject;
			}
			// Priority values other than Low, Normal and High leave the MailMessage default
			// unchanged.
			switch (mimeMessage.Priority)
			{
			case Rebex.Mime.MimePriority.Low:
				mailMessage.Priority = System.Net.Mail.MailPriority.Low;
				break;
			case Rebex.Mime.MimePriority.Normal:
				mailMessage.Priority = System.Net.Mail.MailPriority.Normal;
				break;
			case Rebex.Mime.MimePriority.High:
				mailMessage.Priority = System.Net.Mail.MailPriority.High;
				break;
			}
			System.Collections.IEnumerator enumerator = mimeMessage.Headers.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Rebex.Mime.MimeHeader mimeHeader = (Rebex.Mime.MimeHeader)enumerator.Current;
					// Copies the remaining headers verbatim by their raw text, skipping those
					// already carried by properties set above or set by MailMessage itself
					// (addresses, subject, content type, transfer encoding, date, MIME version,
					// priority headers), and dropping any with an empty name or raw value.
					if (!mimeHeader.Name.Equals("from", System.StringComparison.OrdinalIgnoreCase) && !mimeHeader.Name.Equals("to", System.StringComparison.OrdinalIgnoreCase) && !mimeHeader.Name.Equals("cc", System.StringComparison.OrdinalIgnoreCase) && !mimeHeader.Name.Equals("bcc", System.StringComparison.OrdinalIgnoreCase) && !mimeHeader.Name.Equals("content-type", System.StringComparison.OrdinalIgnoreCase) && !mimeHeader.Name.Equals("content-transfer-encoding", System.StringComparison.OrdinalIgnoreCase) && !mimeHeader.Name.Equals("date", System.StringComparison.OrdinalIgnoreCase) && !mimeHeader.Name.Equals("mime-version", System.StringComparison.OrdinalIgnoreCase) && !mimeHeader.Name.Equals("importance", System.StringComparison.OrdinalIgnoreCase) && !mimeHeader.Name.Equals("reply-to", System.StringComparison.OrdinalIgnoreCase) && !mimeHeader.Name.Equals("sender", System.StringComparison.OrdinalIgnoreCase) && !mimeHeader.Name.Equals("subject", System.StringComparison.OrdinalIgnoreCase) && !mimeHeader.Name.Equals("x-priority", System.StringComparison.OrdinalIgnoreCase) && !mimeHeader.Name.Equals("priority", System.StringComparison.OrdinalIgnoreCase) && Rebex.YJW.D(mimeHeader.Name, false) && !string.IsNullOrEmpty(mimeHeader.Name) && !string.IsNullOrEmpty(mimeHeader.Raw))
					{
						mailMessage.Headers.Add(mimeHeader.Name, mimeHeader.Raw);
					}
				}
			}
			finally
			{
				// The enumerator is disposed only if it implements IDisposable, matching what
				// foreach does over a non-generic collection.
				System.IDisposable disposable = enumerator as System.IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			Log(Rebex.LogLevel.Debug, "Info", "Converting the message.");
			System.Net.Mail.AlternateView alternateView;
			// The whole body becomes one AlternateView. A plain body keeps its content stream and
			// Content-Type, or text/plain if that header is absent. Enveloped and signed messages
			// are re-encoded from their PKCS structure and keep the original Content-Type. Any
			// other kind throws InvalidOperationException.
			if (mimeMessage.Kind == Rebex.Mime.MimeEntityKind.Body)
			{
				System.IO.Stream contentStream = mimeMessage.GetContentStream();
				System.IO.Stream stream3 = contentStream;
				alternateView = ((mimeMessage.Headers["Content-type"] != null) ? new System.Net.Mail.AlternateView(stream3, mimeMessage.Headers["Content-type"].Raw) : new System.Net.Mail.AlternateView(stream3, "text/plain"));
			}
			else if (mimeMessage.Kind == Rebex.Mime.MimeEntityKind.Enveloped)
			{
				Rebex.Security.Cryptography.Pkcs.EnvelopedData envelopedContentInfo = mimeMessage.EnvelopedContentInfo;
				byte[] buffer = envelopedContentInfo.Encode();
				System.IO.MemoryStream stream4 = new System.IO.MemoryStream(buffer);
				alternateView = new System.Net.Mail.AlternateView(stream4, mimeMessage.Headers["Content-type"].Raw);
			}
			else
			{
				if (mimeMessage.Kind != Rebex.Mime.MimeEntityKind.Signed)
				{
					throw new System.InvalidOperationException("Unexpected message kind.");
				}
				System.IO.MemoryStream stream5 = new System.IO.MemoryStream(mimeMessage.SignedContentInfo.Encode());
				alternateView = new System.Net.Mail.AlternateView(stream5, mimeMessage.Headers["Content-type"].Raw);
			}
			// Copies the source's transfer encoding onto the view, so the system client encodes
			// the body the same way the MIME message declared.
			alternateView.TransferEncoding = mimeMessage.TransferEncoding;
			mailMessage.AlternateViews.Add(alternateView);
			return mailMessage;
		}

		/// <summary>
		/// Compares the whole address string ignoring case, e.g. "Undisclosed Recipients:;" matches
		/// but "undisclosed-recipients:;" does not.
		/// </summary>
		private bool IsUndisclosedRecipients(Rebex.Mime.Headers.MailAddress address)
		{
			return address.Address.Equals("undisclosed recipients:;", System.StringComparison.OrdinalIgnoreCase);
		}

		private System.Net.Mail.MailAddress ToSystemAddress(Rebex.Mime.Headers.MailAddress address)
		{
			string text = "Error converting Rebex MailAddress to System MailAddress.";
			try
			{
				if (string.IsNullOrEmpty(address.Address) && !string.IsNullOrEmpty(address.DisplayName) && address.DisplayName.Contains("@") && address.DisplayName.Contains("."))
				{
					return new System.Net.Mail.MailAddress(address.DisplayName);
				}
				if (!string.IsNullOrEmpty(address.Address) && string.IsNullOrEmpty(address.DisplayName))
				{
					return new System.Net.Mail.MailAddress(address.Address);
				}
				return new System.Net.Mail.MailAddress(address.Address, address.DisplayName);
			}
			catch (System.ArgumentNullException inner)
			{
				text += " Address or name is null.";
				throw new Rebex.Net.SmtpException(text, inner);
			}
			catch (System.FormatException inner2)
			{
				if (inner2.Message == "The specified string is not in the form required for an e-mail address.")
				{
					text += " Invalid address format.";
				}
				else if (inner2.Message.StartsWith("An invalid character was found in the mail header"))
				{
					text += " Address contains invalid character.";
				}
				throw new Rebex.Net.SmtpException(text, inner2);
			}
			catch (System.ArgumentException inner3)
			{
				if (inner3.Message.StartsWith("The parameter 'address' cannot be an empty string."))
				{
					text += " Address is empty.";
				}
				throw new Rebex.Net.SmtpException(text, inner3);
			}
		}

		/// <summary>
		/// Indexed overload used by the To, CC, Bcc and Reply-To loops; the lookup goes through the
		/// collection indexer.
		/// </summary>
		private System.Net.Mail.MailAddress ToSystemAddress(Rebex.Mime.Headers.MailAddressCollection addresses, int index)
		{
			return ToSystemAddress(addresses[index]);
		}

		internal void Send()
		{
			try
			{
				Log(Rebex.LogLevel.Info, "Info", "Sending via SmtpDeliveryEngine.SystemSmtpClient.");
				Send(this.message);
			}
			catch (System.Net.Mail.SmtpFailedRecipientException ex)
			{
				// Starts with a one-element array for the single failed recipient. When the
				// exception is the plural SmtpFailedRecipientsException with inner exceptions, the
				// array is replaced by one entry per inner failure, e.g. two rejected addresses
				// give two entries. This handler precedes the SmtpException handler because the
				// recipient exceptions derive from System.Net.Mail.SmtpException.
				Rebex.Net.SmtpRejectedRecipient[] rejectedRecipients = new Rebex.Net.SmtpRejectedRecipient[1]
				{
					new Rebex.Net.SmtpRejectedRecipient(ex.FailedRecipient, ex)
				};
				System.Net.Mail.SmtpFailedRecipientsException multi = ex as System.Net.Mail.SmtpFailedRecipientsException;
				if (multi != null && multi.InnerExceptions != null && multi.InnerExceptions.Length > 0)
				{
					rejectedRecipients = new Rebex.Net.SmtpRejectedRecipient[multi.InnerExceptions.Length];
					for (int i = 0; i < multi.InnerExceptions.Length; i++)
					{
						rejectedRecipients[i] = new Rebex.Net.SmtpRejectedRecipient(multi.InnerExceptions[i].FailedRecipient, multi.InnerExceptions[i]);
					}
				}
				throw new Rebex.Net.SmtpException("One or more recipients rejected. Call SmtpException.GetRejectedRecipients() to get a collection of rejected email addresses.", Rebex.Net.SmtpExceptionStatus.OperationFailure, rejectedRecipients);
			}
			catch (System.Net.Mail.SmtpException ex2)
			{
				// Other system SMTP failures are mapped to the library's SmtpException with a
				// status code, logged, and thrown in place of the original.
				Rebex.Net.SmtpException ex3 = TranslateException(ex2);
				LogException(ex3);
				throw ex3;
			}
			catch (System.Exception ex4)
			{
				LogException(ex4);
				throw;
			}
		}

		/// <summary>
		/// Settings SmtpClient cannot express (GssApi, CramMD5 and DigestMD5 authentication,
		/// implicit SSL) throw ArgumentException before anything is sent; the public Send logs and
		/// rethrows it.
		/// </summary>
		private void Send(System.Net.Mail.MailMessage mail)
		{
			System.Net.Mail.SmtpClient smtpClient = null;
			try
			{
				smtpClient = new System.Net.Mail.SmtpClient();
				if (this.configuration.DeliveryMethod == Rebex.Net.SmtpDeliveryMethod.Network)
				{
					smtpClient.Host = this.configuration.ServerName;
					smtpClient.Port = this.configuration.ServerPort;
					if (this.configuration.AuthenticationMethod == Rebex.Net.SmtpAuthentication.GssApi)
					{
						throw new System.ArgumentException("System.Net.SmtpClient does not support GssApi authentication.");
					}
					if (this.configuration.AuthenticationMethod == Rebex.Net.SmtpAuthentication.CramMD5)
					{
						throw new System.ArgumentException("System.Net.SmtpClient does not support CramMD5 authentication.");
					}
					if (this.configuration.AuthenticationMethod == Rebex.Net.SmtpAuthentication.DigestMD5)
					{
						throw new System.ArgumentException("System.Net.SmtpClient does not support DigestMD5 authentication.");
					}
					if (this.configuration.ClientCertificate != null)
					{
						System.Collections.Generic.IEnumerator<Rebex.Security.Certificates.Certificate> enumerator = this.configuration.ClientCertificate.GetEnumerator();
						try
						{
							while (enumerator.MoveNext())
							{
								Rebex.Security.Certificates.Certificate current = enumerator.Current;
								// The cast converts each configured certificate into the framework
								// certificate type that ClientCertificates accepts.
								smtpClient.ClientCertificates.Add((System.Security.Cryptography.X509Certificates.X509Certificate2)current);
							}
						}
						finally
						{
							if (enumerator != null)
							{
								enumerator.Dispose();
							}
						}
					}
					if (this.configuration.SslMode == Rebex.Net.SslMode.Implicit)
					{
						throw new System.ArgumentException("System.Net.SmtpClient does not support implicit SmtpSecurity.");
					}
					// Any mode other than None, with Implicit already rejected above, turns on
					// EnableSsl, which SmtpClient applies as STARTTLS on the plain connection.
					if (this.configuration.SslMode != Rebex.Net.SslMode.None)
					{
						smtpClient.EnableSsl = true;
					}
					// Default credentials take precedence. Otherwise credentials are set only with
					// a non-empty user name and a non-null password, so an empty password is
					// allowed. With neither, no credentials are assigned.
					if (this.configuration.UseDefaultCredentials)
					{
						smtpClient.UseDefaultCredentials = true;
					}
					else if (this.configuration.UserName != null && this.configuration.UserName.Length > 0 && this.configuration.Password != null)
					{
						smtpClient.Credentials = new System.Net.NetworkCredential(this.configuration.UserName, this.configuration.Password);
					}
				}
				else
				{
					// Every delivery method other than Network writes the message to the
					// configured pickup directory; no connection is made, so SSL is turned off.
					smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.SpecifiedPickupDirectory;
					smtpClient.PickupDirectoryLocation = this.configuration.PickupDirectoryPath;
					smtpClient.EnableSsl = false;
				}
				smtpClient.Send(mail);
			}
			finally
			{
				// The client is disposed after every attempt, whether it succeeds or fails, so
				// each Send uses its own connection.
				smtpClient.Dispose();
				smtpClient = null;
			}
		}

		private void LogException(System.Exception exception)
		{
			Log(Rebex.LogLevel.Error, "Info", exception.ToString());
		}

		/// <summary>
		/// Only the message "Failure sending mail." with a WebException inner exception is
		/// classified, e.g. WebExceptionStatus.ConnectFailure becomes status ConnectFailure with
		/// "Not connected to the server.". Every other case keeps UnclassifiableError and the
		/// generic text.
		/// </summary>
		private Rebex.Net.SmtpException TranslateException(System.Net.Mail.SmtpException exception)
		{
			string text = "Failure sending via SystemSmtpClient.";
			Rebex.Net.SmtpExceptionStatus errorCode = Rebex.Net.SmtpExceptionStatus.UnclassifiableError;
			if (exception.Message == "Failure sending mail.")
			{
				System.Net.WebException ex = exception.InnerException as System.Net.WebException;
				if (exception.InnerException != null && ex != null)
				{
					switch (ex.Status)
					{
					case System.Net.WebExceptionStatus.ConnectFailure:
						errorCode = Rebex.Net.SmtpExceptionStatus.ConnectFailure;
						text = "Not connected to the server.";
						break;
					case System.Net.WebExceptionStatus.ConnectionClosed:
						errorCode = Rebex.Net.SmtpExceptionStatus.ConnectionClosed;
						text = "The server has closed the connection.";
						break;
					case System.Net.WebExceptionStatus.NameResolutionFailure:
						errorCode = Rebex.Net.SmtpExceptionStatus.NameResolutionFailure;
						text = "Unable to resolve domain.";
						break;
					default:
						errorCode = Rebex.Net.SmtpExceptionStatus.UnclassifiableError;
						break;
					}
				}
			}
			return new Rebex.Net.SmtpException(text, exception, errorCode);
		}

		/// <summary>
		/// Writes only when a LogWriter exists and its Level, compared as an integer, is not
		/// greater than the entry's level. With no args, format is written as-is without calling
		/// string.Format, so braces in exception text from LogException are not parsed as
		/// placeholders.
		/// </summary>
		private void Log(Rebex.LogLevel level, string area, string format, params object[] args)
		{
			if (this.LogWriter != null && (int)this.LogWriter.Level <= (int)level)
			{
				string text = (args != null && args.Length != 0) ? string.Format(format, args) : format;
				this.LogWriter.Write(level, GetType(), 0, area, text);
			}
		}
	}
}
