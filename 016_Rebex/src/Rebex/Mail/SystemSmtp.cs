/*
 * Sends a MimeMessage through the framework's System.Net.Mail.SmtpClient rather than the library's
 * own SMTP engine. The constructor converts the message straight away, so conversion errors are
 * thrown when the object is created. Send later builds a client from the shared SmtpConfiguration
 * and delivers the stored System.Net.Mail.MailMessage. Conversion reloads a serialized copy of the
 * message, then maps its addresses, priority and pass-through headers, and wraps the body as a
 * single alternate view. Framework exceptions are logged and rethrown as SmtpException, with
 * rejected recipients gathered for the caller.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Net;
using Rebex.Security.Certificates;
namespace Rebex.Mail
{
	internal class SystemSmtp
	{
		/// <summary>
		/// Read through the configuration on every call, so a writer that is set or replaced after
		/// construction is used by later Send calls.
		/// </summary>
		private ILogWriter LogWriter
		{
			get { return _configuration.LogWriter; }
		}

		#region FIELDS

		/// <summary>
		/// Supplies the fallback From address, server, credentials, TLS mode, pickup directory and
		/// log writer; held by reference, not copied.
		/// </summary>
		private SmtpConfiguration _configuration;
		/// <summary>
		/// Built once by the constructor; every later Send call delivers this same instance.
		/// </summary>
		private System.Net.Mail.MailMessage _systemMailMessage;

		#endregion

		#region CONVERSION AND CONSTRUCTION

		internal SystemSmtp(SmtpConfiguration configuration, MimeMessage message)
		{
			_configuration = configuration;
			// Because conversion runs here, a missing From address or an address that cannot be
			// converted throws from the constructor, after being logged.
			_systemMailMessage = Convert(message);
		}

		private System.Net.Mail.MailMessage Convert(MimeMessage message)
		{
			try
			{
				return ConvertToSystemMailMessageInner(message);
			}
			catch (Exception ex)
			{
				// Logs at Error level, then rethrows the original exception with its stack trace
				// intact.
				ProcessException(ex);
				throw;
			}
		}

		private System.Net.Mail.MailMessage ConvertToSystemMailMessageInner(MimeMessage message)
		{
			Log(LogLevel.Info, "Info", "Converting to System.Net.Mail.MailMessage.");

			// Create a deep copy through serialization.
			Stream s = message.ToStream();
			MimeMessage messageClone = new MimeMessage();
			messageClone.Options = MimeOptions.Default & ~MimeOptions.AutoBinary;
			messageClone.Load(s);
			// Runs on the reloaded copy, so the caller's message object is never passed to it.
			Rebex.Net.Smtp.FixTransferEncoding(messageClone);

			System.Net.Mail.MailMessage m = new System.Net.Mail.MailMessage();

			Log(LogLevel.Verbose, "Info", "Converting message headers.");

			if (messageClone.From.Count == 0 && string.IsNullOrEmpty(_configuration.From))
				throw new SmtpException("From must be specified when sending via SmtpDeliveryEngine.SystemSmtpClient.");
			if (messageClone.From.Count > 1)
				throw new SmtpException("From can be only one address when sending via SmtpDeliveryEngine.SystemSmtpClient.");

			if (messageClone.From.Count == 1)
				m.From = ConvertAddressFromCollection(messageClone.From, 0);
			else
				m.From = new System.Net.Mail.MailAddress(_configuration.From);

			// The "undisclosed recipients:;" placeholder is skipped in each list, so it never
			// reaches address conversion; every other entry is converted and added in its original
			// order.
			for (int i = 0; i < messageClone.To.Count; i++)
				if (!AddressContainsUndisclosedRecipients(messageClone.To[i]))
					m.To.Add(ConvertAddressFromCollection(messageClone.To, i));
			for (int i = 0; i < messageClone.CC.Count; i++)
				if (!AddressContainsUndisclosedRecipients(messageClone.CC[i]))
					m.CC.Add(ConvertAddressFromCollection(messageClone.CC, i));
			for (int i = 0; i < messageClone.Bcc.Count; i++)
				if (!AddressContainsUndisclosedRecipients(messageClone.Bcc[i]))
					m.Bcc.Add(ConvertAddressFromCollection(messageClone.Bcc, i));
			for (int i = 0; i < messageClone.ReplyTo.Count; i++)
				if (!AddressContainsUndisclosedRecipients(messageClone.ReplyTo[i]))
					m.ReplyToList.Add(ConvertAddressFromCollection(messageClone.ReplyTo, i));
			if (messageClone.Sender != null)
				m.Sender = ConvertAddress(messageClone.Sender);

			if (messageClone.Subject != null)
				m.Subject = messageClone.Subject;

			// Priority values other than these three leave the framework's default in place.
			switch (messageClone.Priority)
			{
				case MimePriority.High:
					m.Priority = System.Net.Mail.MailPriority.High; break;
				case MimePriority.Normal:
					m.Priority = System.Net.Mail.MailPriority.Normal; break;
				case MimePriority.Low:
					m.Priority = System.Net.Mail.MailPriority.Low; break;
			}

			// Add user defined headers that System.Net.Mail.MailMessage is able to write.
			foreach (MimeHeader h in messageClone.Headers)
			{
				// Excludes headers that MailMessage writes itself from its properties or from the
				// body view. It also drops names that fail ASCII validation, empty names and empty
				// raw values. The remaining headers are copied by their raw text.
				if (!h.Name.Equals("from", StringComparison.OrdinalIgnoreCase) &&
					!h.Name.Equals("to", StringComparison.OrdinalIgnoreCase) &&
					!h.Name.Equals("cc", StringComparison.OrdinalIgnoreCase) &&
					!h.Name.Equals("bcc", StringComparison.OrdinalIgnoreCase) &&
					!h.Name.Equals("content-type", StringComparison.OrdinalIgnoreCase) &&
					!h.Name.Equals("content-transfer-encoding", StringComparison.OrdinalIgnoreCase) &&
					!h.Name.Equals("date", StringComparison.OrdinalIgnoreCase) &&
					!h.Name.Equals("mime-version", StringComparison.OrdinalIgnoreCase) &&
					!h.Name.Equals("importance", StringComparison.OrdinalIgnoreCase) &&
					!h.Name.Equals("reply-to", StringComparison.OrdinalIgnoreCase) &&
					!h.Name.Equals("sender", StringComparison.OrdinalIgnoreCase) &&
					!h.Name.Equals("subject", StringComparison.OrdinalIgnoreCase) &&
					!h.Name.Equals("x-priority", StringComparison.OrdinalIgnoreCase) &&
					!h.Name.Equals("priority", StringComparison.OrdinalIgnoreCase) &&
					MailUtil.ValidateHeaderAsciiText(h.Name, false) && !string.IsNullOrEmpty(h.Name) &&
					!string.IsNullOrEmpty(h.Raw))
				{
					m.Headers.Add(h.Name, h.Raw);
				}
			}

			Log(LogLevel.Verbose, "Info", "Converting the message.");
			System.Net.Mail.AlternateView view;
			Stream stream;
			// A plain body is streamed with its own Content-Type, or with text/plain if it has
			// none. Enveloped and signed messages are sent as their encoded bytes and take their
			// Content-Type header directly. Any other kind, such as multipart, throws.
			if (messageClone.Kind == MimeEntityKind.Body)
			{
				stream = ((MimeEntity)messageClone).GetContentStream();

				if (messageClone.Headers["Content-type"] != null)
					view = new System.Net.Mail.AlternateView(stream, messageClone.Headers["Content-type"].Raw);
				else
					view = new System.Net.Mail.AlternateView(stream, "text/plain");
			}
			else if (messageClone.Kind == MimeEntityKind.Enveloped)
			{
				view = new System.Net.Mail.AlternateView(new MemoryStream(messageClone.EnvelopedContentInfo.Encode()),
					messageClone.Headers["Content-type"].Raw);
			}
			else if (messageClone.Kind == MimeEntityKind.Signed)
			{
				view = new System.Net.Mail.AlternateView(new MemoryStream(messageClone.SignedContentInfo.Encode()),
					messageClone.Headers["Content-type"].Raw);
			}
			else
			{
				throw new InvalidOperationException("Unexpected message kind.");
			}
			// Uses the copy's transfer encoding, as set after FixTransferEncoding ran.
			view.TransferEncoding = messageClone.TransferEncoding;
			m.AlternateViews.Add(view);

			return m;
		}

		/// <summary>
		/// Compares the Address property with the literal, ignoring case.
		/// </summary>
		private bool AddressContainsUndisclosedRecipients(MailAddress mailAddress)
		{
			return mailAddress.Address.Equals("undisclosed recipients:;", StringComparison.OrdinalIgnoreCase);
		}

		private System.Net.Mail.MailAddress ConvertAddress(MailAddress mailAddress)
		{
			string error = "Error converting Rebex MailAddress to System MailAddress.";

			try
			{
				if (string.IsNullOrEmpty(mailAddress.Address) && !string.IsNullOrEmpty(mailAddress.DisplayName) && mailAddress.DisplayName.Contains("@") && mailAddress.DisplayName.Contains("."))
				{
					return new System.Net.Mail.MailAddress(mailAddress.DisplayName);
				}
				else if (!string.IsNullOrEmpty(mailAddress.Address) && string.IsNullOrEmpty(mailAddress.DisplayName))
				{
					return new System.Net.Mail.MailAddress(mailAddress.Address);
				}
				else
				{
					return new System.Net.Mail.MailAddress(mailAddress.Address, mailAddress.DisplayName);
				}
			}
			catch (ArgumentNullException ex)
			{
				error += " Address or name is null.";
				throw new SmtpException(error, ex);
			}
			catch (FormatException ex)
			{
				if (ex.Message == "The specified string is not in the form required for an e-mail address.")
					error += " Invalid address format.";
				else if (ex.Message.StartsWith("An invalid character was found in the mail header"))
					error += " Address contains invalid character.";
				throw new SmtpException(error, ex);
			}
			catch (ArgumentException ex)
			{
				if (ex.Message.StartsWith("The parameter 'address' cannot be an empty string."))
					error += " Address is empty.";
				throw new SmtpException(error, ex);
			}
		}

		private System.Net.Mail.MailAddress ConvertAddressFromCollection(MailAddressCollection mailAddressCollection, int index)
		{
			return ConvertAddress(mailAddressCollection[index]);
		}

		/// <summary>
		/// SmtpFailedRecipientException derives from System.Net.Mail.SmtpException, so its handler
		/// must come first, or rejections would be translated as generic failures. That branch
		/// builds its own exception without calling ProcessException.
		/// </summary>
		internal void Send()
		{
			try
			{
				Log(LogLevel.Info, "Info", "Sending via SmtpDeliveryEngine.SystemSmtpClient.");
				Send(_systemMailMessage);
			}
			catch (System.Net.Mail.SmtpFailedRecipientException ex)
			{
				// The framework reports either a single failed recipient or, for several, a list of
				// inner exceptions with one entry per rejected address.
				System.Net.Mail.SmtpFailedRecipientException[] failed = { ex };
				// SmtpFailedRecipientsException derives from the single-recipient type. For two
				// rejected addresses its InnerExceptions has length 2, giving two
				// SmtpRejectedRecipient entries. A single rejection yields an array holding just
				// ex.
				System.Net.Mail.SmtpFailedRecipientsException multi = ex as System.Net.Mail.SmtpFailedRecipientsException;
				if (multi != null && multi.InnerExceptions != null && multi.InnerExceptions.Length > 0)
					failed = multi.InnerExceptions;
				SmtpRejectedRecipient[] rejectedRecipient = new SmtpRejectedRecipient[failed.Length];
				for (int i = 0; i < failed.Length; i++)
					rejectedRecipient[i] = new SmtpRejectedRecipient(failed[i].FailedRecipient, failed[i]);
				throw new SmtpException("One or more recipients rejected. Call SmtpException.GetRejectedRecipients() to get a collection of rejected email addresses.", SmtpExceptionStatus.OperationFailure, rejectedRecipient);
			}
			catch (System.Net.Mail.SmtpException ex)
			{
				// The translated exception is logged and thrown as new, with the framework
				// exception kept as its inner exception.
				SmtpException sex = TranslateException(ex);
				ProcessException(sex);
				throw sex;
			}
			catch (Exception ex)
			{
				ProcessException(ex);
				throw;
			}
		}

		/// <summary>
		/// A new client is created for each call. For network delivery, GssApi, CramMD5, DigestMD5
		/// and implicit TLS throw ArgumentException before anything is sent, and the general
		/// handler in Send logs and rethrows it. Any other SslMode except None turns on EnableSsl.
		/// </summary>
		private void Send(System.Net.Mail.MailMessage message)
		{
			System.Net.Mail.SmtpClient smtp = null;
			try
			{
				smtp = new System.Net.Mail.SmtpClient();

				if (_configuration.DeliveryMethod == SmtpDeliveryMethod.Network)
				{
					smtp.Host = _configuration.ServerName;
					smtp.Port = _configuration.ServerPort;

					if (_configuration.AuthenticationMethod == SmtpAuthentication.GssApi)
						throw new ArgumentException("System.Net.SmtpClient does not support GssApi authentication.");
					if (_configuration.AuthenticationMethod == SmtpAuthentication.CramMD5)
						throw new ArgumentException("System.Net.SmtpClient does not support CramMD5 authentication.");
					if (_configuration.AuthenticationMethod == SmtpAuthentication.DigestMD5)
						throw new ArgumentException("System.Net.SmtpClient does not support DigestMD5 authentication.");

					if (_configuration.ClientCertificate != null)
					{
						foreach (Certificate cert in _configuration.ClientCertificate)
							smtp.ClientCertificates.Add((X509Certificate2)cert);
					}
					if (_configuration.SslMode == SslMode.Implicit)
						throw new ArgumentException("System.Net.SmtpClient does not support implicit SmtpSecurity.");
					else if (_configuration.SslMode != SslMode.None)
						smtp.EnableSsl = true;

					// Default credentials take precedence. Otherwise explicit credentials are set
					// only when the user name is non-empty and the password is non-null; if
					// neither holds, no credentials are sent.
					if (_configuration.UseDefaultCredentials)
						smtp.UseDefaultCredentials = true;
					else if (!string.IsNullOrEmpty(_configuration.UserName) && _configuration.Password != null)
						smtp.Credentials = new NetworkCredential(_configuration.UserName, _configuration.Password);
				}
				else
				{
					// Any delivery method other than Network writes the message as a file to the
					// configured pickup directory instead of connecting.
					smtp.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.SpecifiedPickupDirectory;
					smtp.PickupDirectoryLocation = _configuration.PickupDirectoryPath;
					smtp.EnableSsl = false;
				}

				smtp.Send(message);
			}
			finally
			{
				// Disposed after each send, whether it succeeds or fails.
				smtp.Dispose();
				smtp = null;
			}
		}

		private void ProcessException(Exception ex)
		{
			Log(LogLevel.Error, "Info", ex.ToString());
		}

		/// <summary>
		/// The status is mapped only when the message text is "Failure sending mail." and the inner
		/// exception is a WebException. For example, NameResolutionFailure gives status
		/// NameResolutionFailure with "Unable to resolve domain.". Everything else keeps
		/// UnclassifiableError and the generic text.
		/// </summary>
		private SmtpException TranslateException(System.Net.Mail.SmtpException ex)
		{
			string translateError = "Failure sending via SystemSmtpClient.";
			SmtpExceptionStatus translateStatus = SmtpExceptionStatus.UnclassifiableError;

			if (ex.Message == "Failure sending mail.")
			{
				System.Net.WebException wex = ex.InnerException as System.Net.WebException;
				if (ex.InnerException != null && wex != null)
				{
					switch (wex.Status)
					{
						case System.Net.WebExceptionStatus.ConnectFailure:
							translateStatus = SmtpExceptionStatus.ConnectFailure;
							translateError = "Not connected to the server.";
							break;
						case System.Net.WebExceptionStatus.ConnectionClosed:
							translateStatus = SmtpExceptionStatus.ConnectionClosed;
							translateError = "The server has closed the connection.";
							break;
						case System.Net.WebExceptionStatus.NameResolutionFailure:
							translateStatus = SmtpExceptionStatus.NameResolutionFailure;
							translateError = "Unable to resolve domain.";
							break;
						default:
							translateStatus = SmtpExceptionStatus.UnclassifiableError;
							break;
					}
				}
			}

			return new SmtpException(translateError, ex, translateStatus);
		}

		/// <summary>
		/// Drops the entry when there is no writer or when the writer's Level is above the given
		/// level.
		/// </summary>
		private void Log(LogLevel level, string area, string format, params object[] args)
		{
			if (LogWriter == null || LogWriter.Level > level)
				return;

			string text;
			// string.Format is called only when arguments are present, so text containing braces,
			// such as the ex.ToString() passed by ProcessException, is written as it is.
			if (args == null || args.Length == 0)
			{
				text = format;
			}
			else
			{
				text = string.Format(format, args);
			}
			LogWriter.Write(level, GetType(), 0, area, text);
		}

		#endregion CONVERSION AND CONSTRUCTION
	}
}
