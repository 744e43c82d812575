/*
 * Converts a Rebex MimeMessage into a System.Net.Mail.MailMessage when the object is built, and
 * later sends that message through System.Net.Mail.SmtpClient using the settings held in an
 * SmtpConfiguration. The constructor stores the configuration before converting, because
 * conversion logs through it and reads its From fallback. Conversion serializes and reloads the
 * message, copies addresses, subject, priority and the remaining headers, and then turns the body
 * into a single alternate view. Send chooses network or pickup-directory delivery and maps
 * SmtpClient exceptions to Rebex SmtpException. Exceptions are logged through OnError before being
 * rethrown, except for rejected recipients. Conversion errors surface from the constructor and
 * delivery errors surface from Send.
 */
using System;
using System.IO;
using RM = Rebex.Mime;
using RN = Rebex.Net;
using RR = Rebex.Mime.Headers;
using SM = System.Net.Mail;

namespace Rebex.Mail
{
  /// <summary>
  /// Converts the Rebex mime message to the System.Net.Mail message.
  /// </summary>
  internal class MessageConverter
  {
    /// <summary>
    /// Supplies the log writer, the fallback From address and every delivery setting, and is read
    /// both during conversion and in Send.
    /// </summary>
    private RN.SmtpConfiguration configuration;
    /// <summary>
    /// Built once in the constructor, and Send delivers this same instance.
    /// </summary>
    private SM.MailMessage netMessage;

    /// <summary>
    /// Converts the Rebex mime message to the System.Net.Mail message.
    /// </summary>
    /// <param name="smtpConfiguration">smtpConfiguration.</param>
    /// <param name="message">Message.</param>
    internal MessageConverter(RN.SmtpConfiguration smtpConfiguration, RM.MimeMessage message)
    {
      // Must be assigned before the conversion runs, because WriteToLog reaches the log writer
      // through this field.
      this.configuration = smtpConfiguration;

      this.netMessage = ConvertToNetMessage(message);
    }

    /// <summary>
    /// Logging.
    /// </summary>
    private ILogWriter LOG
    {
      // May return null, so WriteToLog checks it before each use.
      get { return this.configuration.LogWriter; }
    }

    #region ConvertToNetMessage

    /// <summary>
    /// ConvertToNetMessage().
    /// </summary>
    /// <param name="message">Message.</param>
    /// <returns>MailMessage.</returns>
    private SM.MailMessage ConvertToNetMessage(RM.MimeMessage message)
    {
      // Any conversion failure is logged, and `throw;` then rethrows the same exception with its
      // stack trace intact.
      try
      {
        return this.ConvertToNetMessageInternal(message);
      }
      catch (Exception x)
      {
        this.OnError(x);
        throw;
      }
    }

    /// <summary>
    /// ConvertToNetMessageInternal().
    /// </summary>
    /// <param name="message">Message.</param>
    /// <returns>MailMessage.</returns>
    private SM.MailMessage ConvertToNetMessageInternal(RM.MimeMessage message)
    {
      this.WriteToLog(LogLevel.Info, "Converting to System.Net.Mail.MailMessage.");

      // Save and reload message so the exact binary image of its properties are preserved.
      Stream msgStream = message.ToStream();
      Stream stmReadOnlyStream = msgStream;
      var message2 = new RM.MimeMessage();
      // The option is set before Load, so it already applies while the serialized copy is parsed.
      message2.Options = RM.MimeOptions.UndisclosedRecipients;
      message2.Load(stmReadOnlyStream);
      // Normalizes the reloaded copy, and from here on every read uses the copy instead of the
      // caller's object.
      RN.Smtp.NormalizeAddresses(message2);
      message = message2;

      SM.MailMessage netMailMessage = new SM.MailMessage();
      this.WriteToLog(LogLevel.Verbose, "Converting message headers.");

      // There has to be From for the System.MailMessage message.

      if (message.From.Count == 0)
      {
        // This only checks that the fallback exists; it is actually used further down when the
        // message has no From.
        string fromAddress = this.configuration.From;
        if (string.IsNullOrEmpty(fromAddress))
          throw new RN.SmtpException("From must be specified when sending via SmtpDeliveryEngine.SystemSmtpClient.");
      }

      // MailMessage.From holds a single address, so a message with two or more From addresses is
      // refused.
      if (message.From.Count > 1)
        throw new RN.SmtpException("From can be only one address when sending via SmtpDeliveryEngine.SystemSmtpClient.");

      // One From address is converted directly, while zero falls back to the configured From that
      // was already checked as non-empty.
      if (message.From.Count == 1)
        netMailMessage.From = this.ConvertToNetMailAddress(message.From, 0);
      else
        netMailMessage.From = new SM.MailAddress(this.configuration.From);

      // To
      for (int i = 0; i < message.To.Count; i++)
      {
        // Do not add sender if sending mail to undisclosed recipients.
        if (this.IsMailAddressUndisclosedRecipients(message.To[i]))
          continue;
        netMailMessage.To.Add(this.ConvertToNetMailAddress(message.To, i));
      }

      // CC
      for (int i = 0; i < message.CC.Count; i++)
      {
        // CC, BCC and Reply-To use the same skip rule as To.
        if (this.IsMailAddressUndisclosedRecipients(message.CC[i]))
          continue;
        netMailMessage.CC.Add(this.ConvertToNetMailAddress(message.CC, i));
      }

      // BCC
      for (int i = 0; i < message.Bcc.Count; i++)
      {
        if (this.IsMailAddressUndisclosedRecipients(message.Bcc[i]))
          continue;
        netMailMessage.Bcc.Add(this.ConvertToNetMailAddress(message.Bcc, i));
      }

      // ReplyTo
      for (int i = 0; i < message.ReplyTo.Count; i++)
      {
        if (this.IsMailAddressUndisclosedRecipients(message.ReplyTo[i]))
          continue;
        netMailMessage.ReplyToList.Add(this.ConvertToNetMailAddress(message.ReplyTo, i));
      }

      // Sender
      if (message.Sender != null)
        netMailMessage.Sender = ToSerSystemNetworkMailMailAddress(message.Sender);

      // Subject
      if (message.Subject != null)
        netMailMessage.Subject = message.Subject;

      // Priority
      switch (message.Priority)
      {
        // The three Rebex priorities map to Low, Normal and High, and any other value leaves the
        // MailMessage default untouched.
        case RM.MimePriority.NonUrgent:
          netMailMessage.Priority = SM.MailPriority.Low;
          break;

        case RM.MimePriority.Normal:
          netMailMessage.Priority = SM.MailPriority.Normal;
          break;

        case RM.MimePriority.Urgent:
          netMailMessage.Priority = SM.MailPriority.High;
          break;
      }

      // Other headers
      foreach (RM.MimeHeader header in message.Headers)
      {
        // The match ignores case, and these headers are skipped because the typed properties above
        // or the alternate view below already carry them, which keeps them from appearing twice.
        if (header.Name.Equals("from", StringComparison.OrdinalIgnoreCase) ||
            header.Name.Equals("to", StringComparison.OrdinalIgnoreCase) ||
            header.Name.Equals("cc", StringComparison.OrdinalIgnoreCase) ||
            header.Name.Equals("bcc", StringComparison.OrdinalIgnoreCase) ||
            header.Name.Equals("content-type", StringComparison.OrdinalIgnoreCase) ||
            header.Name.Equals("content-transfer-encoding", StringComparison.OrdinalIgnoreCase) ||
            header.Name.Equals("date", StringComparison.OrdinalIgnoreCase) ||
            header.Name.Equals("mime-version", StringComparison.OrdinalIgnoreCase) ||
            header.Name.Equals("importance", StringComparison.OrdinalIgnoreCase) ||
            header.Name.Equals("reply-to", StringComparison.OrdinalIgnoreCase) ||
            header.Name.Equals("sender", StringComparison.OrdinalIgnoreCase) ||
            header.Name.Equals("subject", StringComparison.OrdinalIgnoreCase) ||
            header.Name.Equals("x-priority", StringComparison.OrdinalIgnoreCase) ||
            header.Name.Equals("priority", StringComparison.OrdinalIgnoreCase))
        {
          // do not add these headers again
          continue;
        }

        // Header names that fail the Rebex check are dropped without any error.
        if (!MimeHelper.IsValidHeaderName(header.Name, false))
          continue;

        if (string.IsNullOrEmpty(header.Name))
          continue;
        // Headers with an empty raw value are not copied.
        if (string.IsNullOrEmpty(header.Raw))
          continue;

        // The raw header text is copied, not a decoded value.
        netMailMessage.Headers.Add(header.Name, header.Raw);
      }

      this.WriteToLog(LogLevel.Verbose, "Converting the message.");

      Stream alternateStream;
      SM.AlternateView alternateView;

      // The whole body becomes one alternate view, and any kind other than these three throws.
      switch (message.Kind)
      {
        case RM.MimeEntityKind.Simple:

          alternateStream = message.GetContentStream();

          // The Content-type header's raw value becomes the view's content type, and text/plain is
          // used when the header is absent.
          if (message.Headers["Content-type"] != null)
          {
            alternateView = new SM.AlternateView(alternateStream, message.Headers["Content-type"].Raw);
          }
          else
          {
            alternateView = new SM.AlternateView(alternateStream, "text/plain");
          }

          break;

        case RM.MimeEntityKind.Enveloped:
          // The CMS enveloped content is encoded to bytes and wrapped in a memory stream that
          // serves as the view body.
          byte[] envelopedData = message.EnvelopedContentInfo.Encode();
          MemoryStream envelopedStream = new MemoryStream(envelopedData);
          alternateView = new SM.AlternateView(envelopedStream, message.Headers["Content-type"].Raw);
          break;

        case RM.MimeEntityKind.Signed:
          // Signed content is handled the same way, by encoding the signed data into an in-memory
          // view body.
          Rebex.Security.Cryptography.Pkcs.SignedData signedData = message.SignedContentInfo;
          byte[] signedData1 = signedData.Encode();
          MemoryStream signedStream = new MemoryStream(signedData1);
          alternateView = new SM.AlternateView(signedStream, message.Headers["Content-type"].Raw);
          break;

        default:
          throw new InvalidOperationException("Unexpected message kind.");
      }

      // The message's transfer encoding is copied so the view is written out with the same
      // encoding.
      alternateView.TransferEncoding = message.TransferEncoding;
      netMailMessage.AlternateViews.Add(alternateView);

      return netMailMessage;
    }

    /// <summary>
    /// Checks whether mailaddress is Recipients List.
    /// </summary>
    /// <param name="mailAddress">MailAddress.</param>
    /// <returns>Bool.</returns>
    private bool IsMailAddressUndisclosedRecipients(RR.MailAddress mailAddress)
    {
      // Matches the group placeholder text exactly, ignoring case, and any other address,
      // including a plain empty one, returns false.
      return mailAddress.Address.Equals("undisclosed recipients:;", StringComparison.OrdinalIgnoreCase);
    }

    #region ToSerSystemNetworkMailMailAddress

    /// <summary>
    /// Converts the rebex mailaddress to the netmail.MailAddress.
    /// </summary>
    /// <param name="mailAddress">MailAddress.</param>
    /// <returns>MailAddress.</returns>
    private SM.MailAddress ToSerSystemNetworkMailMailAddress(RR.MailAddress mailAddress)
    {
      // Each catch block below can append detail to this base text before wrapping the exception.
      string errorMessage = "Error converting Rebex MailAddress to System MailAddress.";
      try
      {
        // possible display name sans address being passed
        if (string.IsNullOrEmpty(mailAddress.Address))
        {
          if (!string.IsNullOrEmpty(mailAddress.DisplayName) && mailAddress.DisplayName.Contains("@") && mailAddress.DisplayName.Contains("."))
          {
            return new SM.MailAddress(mailAddress.DisplayName);
          }
        }

        if (!string.IsNullOrEmpty(mailAddress.Address) && string.IsNullOrEmpty(mailAddress.DisplayName))
        {
          // With no display name, the single-argument constructor parses the address string by
          // itself.
          return new SM.MailAddress(mailAddress.Address);
        }

        // If the address is still empty at this point, the framework throws and the
        // ArgumentException branch below handles it.
        return new SM.MailAddress(mailAddress.Address, mailAddress.DisplayName);
      }
      catch (ArgumentNullException x)
      {
        // This catch comes before the ArgumentException catch because ArgumentNullException
        // derives from ArgumentException and would otherwise be unreachable.
        errorMessage += " Address or name is null.";
        throw new RN.SmtpException(errorMessage, x);
      }
      catch (FormatException x)
      {
        // Extra detail is added only when the framework's message text matches exactly, so for
        // other texts only the base message is used.
        if (x.Message == "The specified string is not in the form required for an e-mail address.")
        {
          errorMessage += " Invalid address format.";
        }
        else if (x.Message.StartsWith("An invalid character was found in the mail header"))
        {
          errorMessage += " Address contains invalid character.";
        }

        throw new RN.SmtpException(errorMessage, x);
      }
      catch (ArgumentException x)
      {
        // The detail again depends on the framework's message wording, and a mismatch still wraps
        // the exception with the base text.
        if (x.Message.StartsWith("The parameter 'address' cannot be an empty string."))
        {
          errorMessage += " Address is empty.";
        }

        throw new RN.SmtpException(errorMessage, x);
      }
    }

    /// <summary>
    /// Converts the address at the given index of the collection.
    /// </summary>
    /// <param name="collection">Rebex.Mime.Headers.MailAddressCollection.</param>
    /// <param name="index">Index.</param>
    /// <returns>System.Net.Mail.MailAddress.</returns>
    private SM.MailAddress ConvertToNetMailAddress(RR.MailAddressCollection collection, int index)
    {
      // Indexes the Rebex collection and converts that single entry.
      return this.ToSerSystemNetworkMailMailAddress(collection[index]);
    }

    #endregion

    #endregion

    #region SMTP Methods

    #region Send

    /// <summary>
    /// Send.
    /// </summary>
    internal void Send()
    {
      try
      {
        this.WriteToLog(LogLevel.Info, "Sending via SmtpDeliveryEngine.SystemSmtpClient.");
        // Sends the MailMessage that was converted in the constructor.
        this.SendMessageBySystemSmtpClient(this.netMessage);
      }
      catch (SM.SmtpFailedRecipientException ex1)
      {
        // one or more - but not all - recipients have rejected the message
        RN.SmtpRejectedRecipient[] rejectedRecipient = { new RN.SmtpRejectedRecipient(ex1.FailedRecipient, ex1) };
        // SmtpFailedRecipientsException derives from SmtpFailedRecipientException, so the plural
        // form is caught here as well and then detected with this cast.
        SM.SmtpFailedRecipientsException exAll = ex1 as SM.SmtpFailedRecipientsException;
        if (exAll != null && exAll.InnerExceptions != null && exAll.InnerExceptions.Length > 0)
        {
          // For example, three inner exceptions replace the single-entry array with three entries,
          // one per failed address.
          rejectedRecipient = new RN.SmtpRejectedRecipient[exAll.InnerExceptions.Length];
          for (int i = 0; i < exAll.InnerExceptions.Length; i++)
            rejectedRecipient[i] = new RN.SmtpRejectedRecipient(exAll.InnerExceptions[i].FailedRecipient, exAll.InnerExceptions[i]);
        }

        // When SmtpClient reports several failed recipients, each of them is listed; otherwise
        // the rejected list holds the single reported address. This path returns without calling OnError.
        throw new RN.SmtpException("One or more recipients rejected. Call SmtpException.GetRejectedRecipients() to get a collection of rejected email addresses.", RN.SmtpExceptionStatus.OperationFailure, rejectedRecipient);
      }
      catch (SM.SmtpException x)
      {
        // Other SmtpClient errors are converted first, so the logged exception and the thrown
        // exception are the same Rebex object, with the original kept as the inner exception.
        RN.SmtpException newException = this.ConvertToRebexSmtpException(x);
        this.OnError(newException);
        throw newException;
      }
      catch (Exception x)
      {
        // Anything else is logged and rethrown unchanged, including the ArgumentException raised
        // for unsupported configuration settings.
        this.OnError(x);
        throw;
      }
    }

    #endregion

    #region SendMessageBySystemSmtpClient

    /// <summary>
    /// SendMessageBySystemSmtpClient().
    /// </summary>
    /// <param name="message">Message.</param>
    private void SendMessageBySystemSmtpClient(SM.MailMessage message)
    {
      SM.SmtpClient client = null;

      try
      {
        client = new SM.SmtpClient();

        // Only Network uses the server settings, and every other delivery method goes to the
        // pickup directory.
        if (this.configuration.DeliveryMethod == RN.SmtpDeliveryMethod.Network)
        {
          client.Host = this.configuration.ServerName;
          client.Port = this.configuration.ServerPort;
          // These authentication methods are refused with ArgumentException before any connection
          // is made, and Send's general catch logs it.
          if (this.configuration.AuthenticationMethod == RN.SmtpAuthentication.GssApi)
          {
            throw new ArgumentException("System.Net.SmtpClient does not support GssApi authentication.");
          }

          if (this.configuration.AuthenticationMethod == RN.SmtpAuthentication.CramMD5)
          {
            throw new ArgumentException("System.Net.SmtpClient does not support CramMD5 authentication.");
          }

          if (this.configuration.AuthenticationMethod == RN.SmtpAuthentication.DigestMD5)
          {
            throw new ArgumentException("System.Net.SmtpClient does not support DigestMD5 authentication.");
          }

          if (this.configuration.ClientCertificate != null)
          {
            foreach (Rebex.Security.Certificates.Certificate clientCertificate in this.configuration.ClientCertificate)
            {
              // Each configured certificate is cast to X509Certificate2 and handed to SmtpClient.
              client.ClientCertificates.Add((System.Security.Cryptography.X509Certificates.X509Certificate2)clientCertificate);
            }
          }

          // Implicit mode is refused, and every other mode except None turns on SmtpClient's
          // EnableSsl.
          if (this.configuration.SslMode == RN.SslMode.Implicit)
          {
            throw new ArgumentException("System.Net.SmtpClient does not support implicit SmtpSecurity.");
          }

          if (this.configuration.SslMode != RN.SslMode.None)
          {
            client.EnableSsl = true;
          }

          // Default credentials take precedence, and explicit credentials are set only for a
          // non-empty user name with a non-null password; otherwise no credentials are set.
          if (this.configuration.UseDefaultCredentials)
          {
            client.UseDefaultCredentials = true;
          }
          else if (this.configuration.UserName != null)
          {
            if (this.configuration.UserName.Length != 0 && this.configuration.Password != null)
            {
              client.Credentials = new System.Net.NetworkCredential(this.configuration.UserName, this.configuration.Password);
            }
          }
        }
        else
        {
          // In pickup mode the message is written as a file to the configured directory, so SSL
          // does not apply.
          client.DeliveryMethod = global::System.Net.Mail.SmtpDeliveryMethod.SpecifiedPickupDirectory;

          client.PickupDirectoryLocation = this.configuration.PickupDirectoryPath;

          client.EnableSsl = false;
        }

        // send message
        client.Send(message);
      }
      finally
      {
        // The client is disposed whether or not the send succeeds.
        client.Dispose();
        client = null;
      }
    }

    #endregion

    /// <summary>
    /// OnError().
    /// </summary>
    /// <param name="x">Arg.</param>
    private void OnError(Exception x)
    {
      // Logs the full exception text, including the stack trace, at Error level.
      this.WriteToLog(LogLevel.Error, x.ToString());
    }

    /// <summary>
    /// ConvertToRebexSmtpException().
    /// </summary>
    /// <param name="x">Ex.</param>
    /// <returns>SmtpEx.</returns>
    private RN.SmtpException ConvertToRebexSmtpException(SM.SmtpException x)
    {
      // messages are based on SmtpClient.Send().
      string message = "Failure sending via SystemSmtpClient.";
      // Stays unclassifiable unless the checks below find a known network cause.
      RN.SmtpExceptionStatus status = RN.SmtpExceptionStatus.UnclassifiableError;

      // Only this exact message text with a WebException inside is examined further; for example,
      // an inner NameResolutionFailure yields status NameResolutionFailure with the text "Unable
      // to resolve domain."
      if (x.Message == "Failure sending mail.")
      {
        if (x.InnerException != null &&
            x.InnerException is System.Net.WebException)
        {
          switch (((System.Net.WebException)x.InnerException).Status)
          {
            case System.Net.WebExceptionStatus.ConnectFailure:
              status = RN.SmtpExceptionStatus.ConnectFailure;
              message = "Not connected to the server.";
              return new RN.SmtpException(message, x, status);

            case System.Net.WebExceptionStatus.ConnectionClosed:
              status = RN.SmtpExceptionStatus.ConnectionClosed;
              message = "The server has closed the connection.";
              return new RN.SmtpException(message, x, status);

            case System.Net.WebExceptionStatus.NameResolutionFailure:
              status = RN.SmtpExceptionStatus.NameResolutionFailure;
              message = "Unable to resolve domain.";
              return new RN.SmtpException(message, x, status);
          }

          // Any other WebException status keeps the generic classification.
          status = RN.SmtpExceptionStatus.UnclassifiableError;
        }
      }

      // This reached line keeps the generic message and status while still wrapping the original
      // exception.
      return new RN.SmtpException(message, x, status);
    }

    #endregion

    /// <summary>
    /// WriteToLog().
    /// </summary>
    /// <param name="level">Arg.</param>
    /// <param name="format">Arg.</param>
    /// <param name="args">Arg.</param>
    private void WriteToLog(LogLevel level, string format, params object[] args)
    {
      if (this.LOG != null)
      {
        // The configured log level is compared against the entry's level to decide whether the
        // entry is written.
        if (this.LOG.Level <= level)
        {
          string message;

          // Without arguments the text is used as is, so braces inside exception text passed by
          // OnError are never parsed as format items.
          if (args == null || args.Length == 0)
            message = format;
          else
            message = string.Format(format, args);

          // Every entry is written with id 0 and the fixed label "Info", whatever its level.
          this.LOG.Write(level, this.GetType(), 0, "Info", message);
        }
      }
    }
  }
}
