using System;
using System.Net;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Mail
{
	/// <summary>
	/// Converts Rebex MimeMessage to System MailMessage and sends it.
	/// </summary>
	internal class CLZ
	{
		private SmtpConfiguration configuration;
		private System.Net.Mail.MailMessage message;

		internal CLZ(SmtpConfiguration conf, MimeMessage msg)
		{
			this.configuration = conf;
			// Conversion happens once, at construction, so problems with addresses, headers or
			// body surface before U is called. U sends this pre-built message.
			this.message = Convert(msg);
		}

		#region Logging

		private ILogWriter Log { get { return configuration.LogWriter; } }

		#endregion

		#region conversion

		private System.Net.Mail.MailMessage Convert(MimeMessage inmsg)
		{
			try
			{
				return ConvertMessage(inmsg);
			}
			catch (Exception ex)
			{
				LogException(ex);
				throw;
			}
		}

		private System.Net.Mail.MailMessage ConvertMessage(MimeMessage inmsg)
		{
			WriteLog(LogLevel.Info, "Info", "Converting to System.Net.Mail.MailMessage.");

			// we need to create a deep copy of the original message
			//    otherwise we run the risk of sending the original 
			//    MimeMessage instance we were given to us by the user_agent
			//    which would be very unwanted
			System.IO.Stream original_msg_stream = inmsg.ToStream();
			// The message is serialized to a stream and loaded into a fresh MimeMessage.
			// Everything below then changes the copy, never the caller's instance.
			System.IO.Stream stream = original_msg_stream;
			MimeMessage msg = new MimeMessage();
			// Headers are loaded without a length limit, so long raw values survive the round
			// trip.
			msg.Options = MimeOptions.UnlimitedHeaderLength;
			msg.Load(stream);
			Rebex.Net.Smtp.EYR(msg);

			System.Net.Mail.MailMessage mm = new System.Net.Mail.MailMessage();

			// headers
			WriteLog(LogLevel.Verbose, "Info", "Converting message headers.");

			// With no From header, the configured From is required. If it is null or empty,
			// conversion fails before any address is copied.
			if (msg.From.Count == 0) { 
				// in some cases the Message does not contain the From header
				// at all when it should be used From = null

				// we have to use the one specified in the SmtpConfiguration instead
				// we detect this case when the SmtpConfiguration.From is not empty
				string tmpfrom = configuration.From;
				if (string.IsNullOrEmpty(tmpfrom))
				{
					// we got a problem here
					// the user didn't provide the sender address on the Message, nor in the SmtpConfiguration
					// and we also don't have anywhere else to take it from
					throw new SmtpException("From must be specified when sending via SmtpDeliveryEngine.SystemSmtpClient.");
				}
			}

			// More than one From address is rejected because the system MailMessage holds a single
			// From.
			if (msg.From.Count > 1)
			{
				throw new SmtpException("From can be only one address when sending via SmtpDeliveryEngine.SystemSmtpClient.");
			}
			if (msg.From.Count == 1) {
				mm.From = GetSystemAddress(msg.From, 0);
			} else {
				// Reached only when the message had no From, and the check above has guaranteed a
				// non-empty configured value.
				mm.From = new System.Net.Mail.MailAddress(configuration.From);
			}

			for (int i = 0; i < msg.To.Count; i++)
			{
				// The "undisclosed recipients:;" group placeholder is skipped because it is not a
				// deliverable address. The same filter applies to CC, Bcc and Reply-To.
				if (!IsUndisclosedRecipients(msg.To[i]))
				{
					mm.To.Add(GetSystemAddress(msg.To, i));
				}
			}

			for (int i = 0; i < msg.CC.Count; i++)
			{
				if (!IsUndisclosedRecipients(msg.CC[i]))
				{
					mm.CC.Add(GetSystemAddress(msg.CC, i));
				}
			}

			for (int i = 0; i < msg.Bcc.Count; i++)
			{
				if (!IsUndisclosedRecipients(msg.Bcc[i]))
				{
					mm.Bcc.Add(GetSystemAddress(msg.Bcc, i));
				}
			}

			for (int i = 0; i < msg.ReplyTo.Count; i++)
			{
				if (!IsUndisclosedRecipients(msg.ReplyTo[i]))
				{
					mm.ReplyToList.Add(GetSystemAddress(msg.ReplyTo, i));
				}
			}

			if (msg.Sender != null)
			{
				mm.Sender = ToSystemAddress(msg.Sender);
			}

			if (msg.Subject != null)
			{
				mm.Subject = msg.Subject;
			}

			// Any priority other than Low, Normal or High leaves the system message at its own
			// default.
			switch (msg.Priority)
			{
				case MimePriority.Low:
					mm.Priority = System.Net.Mail.MailPriority.Low;
					break;
				case MimePriority.Normal:
					mm.Priority = System.Net.Mail.MailPriority.Normal;
					break;
				case MimePriority.High:
					mm.Priority = System.Net.Mail.MailPriority.High;
					break;
			}

			foreach (MimeHeader h in (msg.Headers))
			{
				// These headers are either rebuilt from typed properties above (addresses,
				// subject, priority) or produced by the system client for the body and envelope.
				// Copying them again would duplicate or contradict those values.
				if (!(
					(h.Name.Equals("from", StringComparison.OrdinalIgnoreCase))
					|| (h.Name.Equals("to", StringComparison.OrdinalIgnoreCase))
					|| (h.Name.Equals("cc", StringComparison.OrdinalIgnoreCase))
					|| (h.Name.Equals("bcc", StringComparison.OrdinalIgnoreCase))
					|| (h.Name.Equals("content-type", StringComparison.OrdinalIgnoreCase))
					|| (h.Name.Equals("content-transfer-encoding", StringComparison.OrdinalIgnoreCase))
					|| (h.Name.Equals("date", StringComparison.OrdinalIgnoreCase))
					|| (h.Name.Equals("mime-version", StringComparison.OrdinalIgnoreCase))
					|| (h.Name.Equals("importance", StringComparison.OrdinalIgnoreCase))
					|| (h.Name.Equals("reply-to", StringComparison.OrdinalIgnoreCase))
					|| (h.Name.Equals("sender", StringComparison.OrdinalIgnoreCase))
					|| (h.Name.Equals("subject", StringComparison.OrdinalIgnoreCase))
					|| (h.Name.Equals("x-priority", StringComparison.OrdinalIgnoreCase))
					|| (h.Name.Equals("priority", StringComparison.OrdinalIgnoreCase))
					))
				{
					// Besides the names skipped above, a header is copied only when DHS.L accepts
					// its name. It also needs a non-empty name and raw value, since these are
					// added verbatim to the system message.
					if (DHS.L(h.Name, false))
					{
						if (!(string.IsNullOrEmpty(h.Name)))
						{
							if (!(string.IsNullOrEmpty(h.Raw)))
							{
								mm.Headers.Add(h.Name, h.Raw);
							}
						}
					}
				}
			}

			// body
			WriteLog(LogLevel.Verbose, "Info", "Converting the message.");
			// The whole body becomes a single alternate view carrying the original Content-Type.
			// Multipart structure is passed through as the raw stream, not rebuilt.
			System.Net.Mail.AlternateView alternateView1;
			if (msg.Kind == MimeEntityKind.Body)
			{
				// body
				System.IO.Stream tmpstream = msg.GetContentStream();
				System.IO.Stream s = tmpstream;
				if (msg.Headers["Content-type"] != null)
				{
					System.IO.Stream stream1 = s;
					MimeHeader mimeHeader1 = msg.Headers["Content-type"];
					string raw = mimeHeader1.Raw;
					alternateView1 = new System.Net.Mail.AlternateView(stream1, raw);
				}
				else
				{
					// http://stackoverflow.com/questions/3291262/smtpclient-no-mailmessagecontenttype-specified#3292189
					// If you use one of the constructors where you don't specify 
					//   the media type then a default media type of plain/text;charset=us-ascii 
					//   will be used for the attachment.
					alternateView1 = new System.Net.Mail.AlternateView(s, "text/plain");
				}
			}
			else if (msg.Kind == MimeEntityKind.Enveloped)
			{
				// convert body to Stream
				EnvelopedData env = msg.EnvelopedContentInfo;
				System.IO.MemoryStream memorystream =
					new System.IO.MemoryStream(env.Encode());

				// Signed and enveloped bodies are re-encoded from their PKCS content info. Both
				// paths read the Content-Type header without a null check, so they require it to
				// be present.
				alternateView1 = new System.Net.Mail.AlternateView((System.IO.Stream)memorystream, msg.Headers["Content-type"].Raw);
			}
			else if (msg.Kind == MimeEntityKind.Signed)
			{
				// convert body to Stream
				SignedData sign = msg.SignedContentInfo;
				byte[] cont = sign.Encode();
				System.IO.MemoryStream memorystream =
					new System.IO.MemoryStream(cont);

				alternateView1 = new System.Net.Mail.AlternateView((System.IO.Stream)memorystream, msg.Headers["Content-type"].Raw);
			}
			else
			{
				// Only plain body, enveloped and signed kinds are convertible. Any other kind
				// fails conversion.
				throw new InvalidOperationException("Unexpected message kind.");
			}

			// This is a direct numeric cast, so it assumes the two transfer-encoding enums share
			// the same values.
			alternateView1.TransferEncoding = (System.Net.Mime.TransferEncoding)msg.TransferEncoding;
			mm.AlternateViews.Add(alternateView1);

			return mm;
		}

		private bool IsUndisclosedRecipients(Rebex.Mime.Headers.MailAddress pma)
		{
			return pma.Address.Equals("undisclosed recipients:;", StringComparison.OrdinalIgnoreCase);
		}

		private System.Net.Mail.MailAddress ToSystemAddress(Rebex.Mime.Headers.MailAddress pma)
		{
			string exmsg = "Error converting Rebex MailAddress to System MailAddress.";
			try
			{
				if (string.IsNullOrEmpty(pma.Address))
				{
                    // An entry with no address but a display name that looks like one (contains
                    // "." and "@") is taken as the address itself.
                    if (pma.DisplayName != null && (pma.DisplayName.Contains(".") && pma.DisplayName.Contains("@")))
					{
						return new System.Net.Mail.MailAddress(pma.DisplayName);
					}
				}

				if (!string.IsNullOrEmpty(pma.Address))
				{
					if (string.IsNullOrEmpty(pma.DisplayName))
					{
						return new System.Net.Mail.MailAddress(pma.Address);
					}
				}

                // If the address is empty and the display name does not look like an address, this
                // constructor throws. That error is reported as an SmtpException below.
                return new System.Net.Mail.MailAddress(pma.Address, pma.DisplayName);
            }
			catch (ArgumentNullException e)
			{
				exmsg += " Address or name is null.";
				throw new SmtpException(exmsg, e);
			}
			catch (FormatException e)
			{
				// The detail text is chosen by matching the framework's exception message. Under a
				// different message or localized text, only the generic prefix is reported.
				if (e.Message == "The specified string is not in the form required for an e-mail address.")
				{
					exmsg += " Invalid address format.";
				}
				else if (e.Message.StartsWith("An invalid character was found in the mail header"))
				{
					exmsg += " Address contains invalid character.";
				}

				throw new SmtpException(exmsg, e);
			}
			catch (System.ArgumentException e)
			{
				if (e.Message.StartsWith("The parameter 'address' cannot be an empty string."))
				{
					exmsg += " Address is empty.";
				}

				throw new SmtpException(exmsg, e);
			}
		}

		private System.Net.Mail.MailAddress GetSystemAddress(Rebex.Mime.Headers.MailAddressCollection pmac, int pindex)
		{
			return ToSystemAddress(pmac[pindex]);
		}
		#endregion

		#region sending

		internal void U()
		{
			try
			{
				WriteLog(LogLevel.Info, "Info", "Sending via SmtpDeliveryEngine.SystemSmtpClient.");
				SendMessage(message);
			}
			catch (System.Net.Mail.SmtpFailedRecipientException e)
			{
				// The system client reports either a single failed recipient or, via the plural
				// exception, a list of them. This path is not logged, unlike the other failures.
				SmtpRejectedRecipient[] rcpts;
				System.Net.Mail.SmtpFailedRecipientsException many = e as System.Net.Mail.SmtpFailedRecipientsException;
				if (many != null && many.InnerExceptions != null && many.InnerExceptions.Length > 0)
				{
					rcpts = new SmtpRejectedRecipient[many.InnerExceptions.Length];
					for (int i = 0; i < rcpts.Length; i++)
					{
						rcpts[i] = new SmtpRejectedRecipient(many.InnerExceptions[i].FailedRecipient, many.InnerExceptions[i]);
					}
				}
				else
				{
					rcpts = new SmtpRejectedRecipient[1] {
						new SmtpRejectedRecipient(e.FailedRecipient, e)};
				}

				throw new SmtpException(
					"One or more recipients rejected. Call SmtpException.GetRejectedRecipients() to get a collection of rejected email addresses.",
					SmtpExceptionStatus.OperationFailure,
					rcpts);
			}
			catch (System.Net.Mail.SmtpException e)
			{
				SmtpException remote_e = TransformException(e);
				LogException(remote_e);
				throw remote_e;
			}
			catch (Exception e)
			{
				LogException(e);
				throw;
			}
		}

		/// <summary>
		/// Sends a System.Net.Mail.MailMessage via a System.Net.Mail.SmtpClient.
		/// </summary>
		/// <param name="pmm">A System.Net.Mail.MailMessage to send.</param>
		private void SendMessage(System.Net.Mail.MailMessage pmm)
		{
			System.Net.Mail.SmtpClient client = null;
			try
			{
				client = new System.Net.Mail.SmtpClient();

				// Any delivery method other than Network is treated as pickup-directory delivery.
				if (configuration.DeliveryMethod == Rebex.Net.SmtpDeliveryMethod.Network)
				{
					client.Host = configuration.ServerName;
					client.Port = configuration.ServerPort;

					// .NET's SmtpClient has difference features/capabilities than Rebex.Net.SmtpClient
					if (configuration.AuthenticationMethod == SmtpAuthentication.GssApi)
					{
						throw new ArgumentException("System.Net.SmtpClient does not support GssApi authentication.");
					}
					if (configuration.AuthenticationMethod == SmtpAuthentication.CramMD5)
					{
						throw new ArgumentException("System.Net.SmtpClient does not support CramMD5 authentication.");
					}
					if (configuration.AuthenticationMethod == SmtpAuthentication.DigestMD5)
					{
						throw new ArgumentException("System.Net.SmtpClient does not support DigestMD5 authentication.");
					}

					// client certificates
					if (configuration.ClientCertificate != null)
					{
						foreach (Rebex.Security.Certificates.Certificate crt in configuration.ClientCertificate)
						{
							// This cast requires each configured certificate to be convertible to
							// X509Certificate2.
							client.ClientCertificates.Add((System.Security.Cryptography.X509Certificates.X509Certificate2)crt);
						}
					}

					// SSL (supported) - translate to it's corresponding System.Net.Mail.SmtpClient concept - EnableSsl
					if (configuration.SslMode == SslMode.Implicit)
					{
						throw new ArgumentException("System.Net.SmtpClient does not support implicit SmtpSecurity.");
					}
					// Any mode other than None and Implicit (already rejected) maps to EnableSsl,
					// which is STARTTLS on the system client.
					if (configuration.SslMode != SslMode.None)
					{
						client.EnableSsl = true;
					}

					if (configuration.UseDefaultCredentials)
					{
						client.UseDefaultCredentials = true;
					}
					else if ((configuration.UserName != null) && configuration.UserName.Length > 0)
					{
						// Credentials are set only when both a non-empty user name and a non-null
						// password exist. Otherwise the client sends without authentication.
						if (configuration.Password != null)
						{
							client.Credentials = new NetworkCredential(configuration.UserName, configuration.Password);
						}
					}
				}
				else
				{
					// hacks to make pickup work

					// the attribute will actually not work (because the mail server is null), but we need it to select the correct send method branch
					client.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.SpecifiedPickupDirectory;

					// specify the pickup location

					// the PickupDirectoryLocation is specified as an absolute path to the directory
					client.PickupDirectoryLocation = configuration.PickupDirectoryPath;

					// sometimes the client tries to use EnableSsl
					//   even if you set SmtpDeliveryMethod as a file deliverymethod
					//   it must be disabled
					client.EnableSsl = false;
				}

				// send it
				client.Send(pmm);
			}
			finally
			{
				// Runs even when construction or Send throws, so the client is always disposed. If
				// the SmtpClient constructor itself threw, client is still null here.
				client.Dispose();
				client = null;
			}
		}
		#endregion

		#region exceptions

		private void LogException(Exception ex)
		{
			WriteLog(LogLevel.Error, "Info", ex.ToString());
		}

		/// <summary>
		/// Transformes a System.Net.Mail.SmtpException to a Rebex.Net.SmtpException.
		/// </summary>
		/// <param name="pex">SmtpExpcetion to transform.</param>
		/// <returns>A transformed SmtpException.</returns>
		private Rebex.Net.SmtpException TransformException(System.Net.Mail.SmtpException pex)
		{
			string exMessage = "Failure sending via SystemSmtpClient.";
			Rebex.Net.SmtpExceptionStatus exStatus = Rebex.Net.SmtpExceptionStatus.UnclassifiableError;

			// Classification relies on the framework's English message text. Anything else, or a
			// missing WebException, stays UnclassifiableError with the generic message.
			if (pex.Message == "Failure sending mail.")
			{
				WebException ex = pex.InnerException as WebException;

				if ((pex.InnerException != null) && (ex != null))
				{
					// try to determine the exception

					// http://msdn.microsoft.com/en-us/library/system.net.webexceptionstatus(v=vs.100).aspx
					switch (ex.Status)
					{
						case WebExceptionStatus.ConnectFailure:
							exStatus = Rebex.Net.SmtpExceptionStatus.ConnectFailure;
							exMessage = "Not connected to the server.";
							break;
						case WebExceptionStatus.ConnectionClosed:
							exStatus = Rebex.Net.SmtpExceptionStatus.ConnectionClosed;
							exMessage = "The server has closed the connection.";
							break;
						case WebExceptionStatus.NameResolutionFailure:
							exStatus = Rebex.Net.SmtpExceptionStatus.NameResolutionFailure;
							exMessage = "Unable to resolve domain.";
							break;
						default:
							exStatus = Rebex.Net.SmtpExceptionStatus.UnclassifiableError;
							break;
					}
				}
			}

			// construct the exception
			Rebex.Net.SmtpException e =
				new Rebex.Net.SmtpException(exMessage, pex, exStatus);

			return e;
		}
		#endregion

		#region output

		private void WriteLog(LogLevel level, string category, string message, params object[] args)
		{
			if (Log != null)
			{
				// Messages are written only at or above the writer's configured level. For
				// example, with the writer at Info, Verbose conversion notes are dropped and Info
				// and Error are kept.
				if (Log.Level <= level)
				{
					string outputMsg;
					// Formatting is applied only when args are given, so messages containing
					// braces, such as exception text, are passed through unformatted.
					if (args == null || args.Length == 0)
					{
						outputMsg = message;
					}
					else
					{
						outputMsg = string.Format(message, args);
					}
					Log.Write(level, this.GetType(), 0, category, outputMsg);
				}
			}
		}

		#endregion
	}
}
