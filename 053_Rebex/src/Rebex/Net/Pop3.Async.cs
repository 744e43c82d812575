using System;
using System.Reflection;
using System.IO;

using Rebex.Mail;
using Rebex.Mime;
using asyncFunctions = RebexTools.Pop3Methods;

namespace Rebex.Net
{
	/// <summary>
	/// POP3 client component, asynchronous pattern methods.
	/// </summary>
	public partial class Pop3 : NetworkSession, IDisposable
	{
		/// <summary>
		/// Begins an asynchronous operation that connects to a POP3 server.
		/// </summary>
		/// <param name="serverName">
		/// The <see cref="T:System.String" /> containing POP3 server hostname or IP address.
		/// </param>
		/// <param name="serverPort">
		/// The port to be used for connection. Must be in range between 1 and 65535.
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate. Can be <c>null</c>.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> that represents the asynchronous operation, which could still be pending.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// serverName is null or has zero length.
		/// </exception>
		public IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state)
		{
			// Only argument checks run here; host validity is checked later on the worker, inside
			// Connect.
			if (serverName == null)
				throw new ArgumentNullException("serverName");
			if (serverName.Trim().Length == 0)
				throw new ArgumentException("Hostname cannot be empty.", "serverName");
			if (serverPort < 1 || serverPort > 65535)
				throw new ArgumentOutOfRangeException("serverPort", serverPort, "Port is out of range of valid values.");
			// The worker calls this method through reflection with p as the argument list, so the
			// array's size and order must match the target overload.
			MethodInfo api = asyncFunctions.ConnectBasic;
			object[] p = new object[2];
			p[0] = serverName;
			p[1] = serverPort;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous connection attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginConnect(System.String,System.Int32,System.AsyncCallback,System.Object)" /> containing the server response.
		/// </param>
		/// <returns>
		/// Server response.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginConnect" />
		/// method on this class.
		/// </exception>
		public string EndConnect(IAsyncResult asyncResult)
		{
			return (string)EndInvoke(asyncResult, asyncFunctions.ConnectBasic);
		}

		/// <summary>
		/// Begins an asynchronous authentication process using the specified authentication method.
		/// </summary>
		/// <param name="method">
		/// The authentication method (see <see cref="M:Rebex.Net.Pop3.Login(Rebex.Net.Pop3Authentication)" />).
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous authentication process, which could still be pending.
		/// </returns>
		/// <exception cref="T:Rebex.Net.Pop3Exception">
		/// The specified <i>method</i> requires user name and password.
		/// </exception>
		public IAsyncResult BeginLogin(Pop3Authentication method, AsyncCallback callback, object state)
		{
			// Fails early on the calling thread for methods that need credentials, as the sync
			// overload also does.
			switch (method)
			{
				case Pop3Authentication.Auto:
				case Pop3Authentication.Ntlm:
				case Pop3Authentication.GssApi:
					break;

				default:
					throw new Pop3Exception(
						String.Format("You have to specify username and password for '{0}' authentication method.", method),
						Pop3ExceptionStatus.OperationFailure);
			}

			MethodInfo api = asyncFunctions.Login1;
			object[] p = new object[1];
			p[0] = method;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Begins an asynchronous NTLM/GSSAPI authentication process using the specified authentication provider.
		/// </summary>
		/// <param name="provider">
		/// The NTLM or GSSAPI authentication provider.
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous authentication process, which could still be pending.
		/// </returns>
		/// <exception cref="T:System.ArgumentNullException">
		/// <i>provider</i> is <c>null</c>.
		/// </exception>
		public IAsyncResult BeginLogin(GssApiProvider provider, AsyncCallback callback, object state)
		{
			if (provider == null)
				throw new ArgumentNullException("provider");

			MethodInfo api = asyncFunctions.Login2;
			object[] p = new object[1];
			p[0] = provider;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Begins an asynchronous authentication process using the specified authentication method.
		/// </summary>
		/// <param name="userName">
		/// The <see cref="T:System.String" /> containing POP3 user name.
		/// </param>
		/// <param name="password">
		/// The <see cref="T:System.String" /> containing POP3 password.
		/// </param>
		/// <param name="method">
		/// The authentication method (see <see cref="M:Rebex.Net.Pop3.Login(System.String,System.String,Rebex.Net.Pop3Authentication)" />).
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous authentication process, which could still be pending.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// userName or password is <c>null</c> or has zero length.
		/// </exception>
		public IAsyncResult BeginLogin(
			string userName, string password, Pop3Authentication method, AsyncCallback callback, object state
			)
		{
			if (userName == null)
				throw new ArgumentNullException("userName");
			if (userName.Trim().Length == 0)
				throw new ArgumentException("String cannot have zero length.", "userName");
			if (password == null)
				throw new ArgumentNullException("password");
			if (password.Trim().Length == 0)
				throw new ArgumentException("String cannot have zero length.", "password");
			MethodInfo api = asyncFunctions.Login;
			object[] p = new object[3];
			p[0] = userName;
			p[1] = password;
			p[2] = method;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous POP3 login attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginLogin(Rebex.Net.Pop3Authentication,System.AsyncCallback,System.Object)" />, <see cref="M:Rebex.Net.Pop3.BeginLogin(System.String,System.String,Rebex.Net.Pop3Authentication,System.AsyncCallback,System.Object)" />
		///  or <see cref="M:Rebex.Net.Pop3.BeginLogin(Rebex.Net.GssApiProvider,System.AsyncCallback,System.Object)" /> method containing the login process response.
		/// </param>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginLogin" />
		/// method on this class.
		/// </exception>
		public void EndLogin(IAsyncResult asyncResult)
		{
			// Ends every BeginLogin overload through the Login entry, which works because
			// EndInvoke only compares the result object with the pending operation.
			EndInvoke(asyncResult, asyncFunctions.Login);
		}

		/// <summary>
		/// Begins an asynchronous operation that closes a POP3 session.
		/// </summary>
		/// <param name="rollbackChanges">
		/// True means that applied changes (e.g. message deleting) will be undone before session ending, false means that applied changes will be applied.
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous disconnect process, which could still be pending.
		/// </returns>
		public IAsyncResult BeginDisconnect(bool rollbackChanges, AsyncCallback callback, object state)
		{
			MethodInfo api = asyncFunctions.Disconnect;
			object[] p = new object[1];
			p[0] = rollbackChanges;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous POP3 disconnect attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginDisconnect(System.Boolean,System.AsyncCallback,System.Object)" /> containing the disconnect process response.
		/// </param>
		/// <returns>
		/// Disconnect server response.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginDisconnect" />
		/// method on this class.
		/// </exception>
		public string EndDisconnect(IAsyncResult asyncResult)
		{
			return (string)EndInvoke(asyncResult, asyncFunctions.Disconnect);
		}

		/// <summary>
		/// Begins an asynchronous operation that deletes the message from server.
		/// </summary>
		/// <param name="sequenceNumber">
		/// Sequence number of the message to be deleted.
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous delete process, which could still be pending.
		/// </returns>
		public IAsyncResult BeginDelete(int sequenceNumber, AsyncCallback callback, object state)
		{
			// Checked on the caller's thread so bad input throws at once instead of surfacing in
			// End.
			if (sequenceNumber <= 0)
				throw new ArgumentOutOfRangeException("sequenceNumber", sequenceNumber, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");

			MethodInfo api = asyncFunctions.Delete;
			object[] p = new object[1];
			p[0] = sequenceNumber;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous POP3 delete attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginDelete(System.Int32,System.AsyncCallback,System.Object)" /> containing the delete process response.
		/// </param>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginDelete" />
		/// method on this class.
		/// </exception>
		public void EndDelete(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult, asyncFunctions.Delete);
		}

		/// <summary>
		/// Begins an asynchronous operation that undeletes marked messages.
		/// </summary>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous undelete process, which could still be pending.
		/// </returns>
		public IAsyncResult BeginUndelete(AsyncCallback callback, object state)
		{
			MethodInfo api = asyncFunctions.Undelete;
			// An empty array, not null, so BeginInvoke does not substitute a one-element null
			// argument.
			object[] p = new object[0];
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous POP3 undelete attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginUndelete(System.AsyncCallback,System.Object)" /> containing the undelete process response.
		/// </param>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginUndelete" />
		/// method on this class.
		/// </exception>
		public void EndUndelete(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult, asyncFunctions.Undelete);
		}

		/// <summary>
		/// Begins an asynchronous operation that sends an user-defined command to the POP3 server.
		/// </summary>
		/// <param name="command">
		/// The command to be sent.
		/// </param>
		/// <param name="multiline">
		/// Indicates if the server response will be multiline.
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous send command operation, which could still be pending.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// Command is null or has zero length.
		/// </exception>
		public IAsyncResult BeginSendCommand(string command, bool multiline, AsyncCallback callback, object state)
		{
			if (command == null)
				throw new ArgumentNullException("command");

			if (command.Length == 0)
				throw new ArgumentException("Command has zero length.", "command");
			// The multiline flag is set by SendCommand on the worker; read the reply with
			// ReadResponse or BeginReadResponse afterwards.
			MethodInfo api = asyncFunctions.SendCommand;
			object[] p = new object[2];
			p[0] = command;
			p[1] = multiline;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous send command attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginSendCommand(System.String,System.Boolean,System.AsyncCallback,System.Object)" /> containing the send command response.
		/// </param>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginSendCommand" />
		/// method on this class.
		/// </exception>
		public void EndSendCommand(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult, asyncFunctions.SendCommand);
		}

		/// <summary>
		/// Begins an asynchronous operation that gets the count of messages.
		/// </summary>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous operation, which could still be pending.
		/// </returns>
		public IAsyncResult BeginGetMessageCount(AsyncCallback callback, object state)
		{
			MethodInfo api = asyncFunctions.GetMessageCount;
			object[] p = new object[0];
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous get message count attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginGetMessageCount(System.AsyncCallback,System.Object)" /> containing the get message count response.
		/// </param>
		/// <returns>
		/// Count of messages.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginGetMessageCount" />
		/// method on this class.
		/// </exception>
		public int EndGetMessageCount(IAsyncResult asyncResult)
		{
			return (int)EndInvoke(asyncResult, asyncFunctions.GetMessageCount);
		}

		/// <summary>
		/// Begins an asynchronous operation that gets the size of the mailbox.
		/// </summary>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous operation, which could still be pending.
		/// </returns>
		public IAsyncResult BeginGetMailboxSize(AsyncCallback callback, object state)
		{
			MethodInfo api = asyncFunctions.GetMailboxSize;
			object[] p = new object[0];
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous get mailbox size attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginGetMailboxSize(System.AsyncCallback,System.Object)" /> containing the get mailbox size response.
		/// </param>
		/// <returns>
		/// Mailbox size.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginGetMailboxSize" />
		/// method on this class.
		/// </exception>
		public long EndGetMailboxSize(IAsyncResult asyncResult)
		{
			return (long)EndInvoke(asyncResult, asyncFunctions.GetMailboxSize);
		}

		/// <summary>
		/// Begins an asynchronous operation that reads a response from the server.
		/// </summary>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous operation, which could still be pending.
		/// </returns>
		public IAsyncResult BeginReadResponse(AsyncCallback callback, object state)
		{
			MethodInfo api = asyncFunctions.ReadResponse;
			object[] p = new object[0];
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous read response attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginReadResponse(System.AsyncCallback,System.Object)" /> containing the read response response.
		/// </param>
		/// <returns>
		/// The server response.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginReadResponse" />
		/// method on this class.
		/// </exception>
		public string EndReadResponse(IAsyncResult asyncResult)
		{
			return (string)EndInvoke(asyncResult, asyncFunctions.ReadResponse);
		}

		/// <summary>
		/// Begins an asynchronous operation that gets the message list.
		/// </summary>
		/// <param name="fields">
		/// Specifies the fields to be requested from the server.
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous operation, which could still be pending.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// No fields specified.
		/// </exception>
		public IAsyncResult BeginGetMessageList(Pop3ListFields fields, AsyncCallback callback, object state)
		{
			if (fields == Pop3ListFields.None)
				throw new ArgumentException("No fields specified.", "fields");
			MethodInfo api = asyncFunctions.GetMessageList;
			object[] p = new object[1];
			p[0] = fields;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous get message list attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginGetMessageList(Rebex.Net.Pop3ListFields,System.AsyncCallback,System.Object)" /> containing the list of e-mail messages on the server.
		/// </param>
		/// <returns>
		/// A <see cref="T:Rebex.Net.Pop3MessageCollection" /> containing information about the messages.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginGetMessageList" />
		/// method on this class.
		/// </exception>
		public Pop3MessageCollection EndGetMessageList(IAsyncResult asyncResult)
		{
			return (Pop3MessageCollection)EndInvoke(asyncResult, asyncFunctions.GetMessageList);
		}

		/// <summary>
		/// Begins an asynchronous operation that gets an e-mail message.
		/// </summary>
		/// <param name="sequenceNumber">
		/// The message sequence number.
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous get e-mail message operation, which could still be pending.
		/// </returns>
		public IAsyncResult BeginGetMimeMessage(int sequenceNumber, AsyncCallback callback, object state)
		{
			if (sequenceNumber <= 0)
				throw new ArgumentOutOfRangeException("sequenceNumber", sequenceNumber, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");
			MethodInfo api = asyncFunctions.GetMimeMessage;
			object[] p = new object[1];
			p[0] = sequenceNumber;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous get e-mail message attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginGetMimeMessage(System.Int32,System.AsyncCallback,System.Object)" /> containing the get e-mail message response.
		/// </param>
		/// <returns>
		/// A <see cref="T:Rebex.Mime.MimeMessage" /> object containing the e-mail message.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginGetMimeMessage" />
		/// method on this class.
		/// </exception>
		public MimeMessage EndGetMimeMessage(IAsyncResult asyncResult)
		{
			return (MimeMessage)EndInvoke(asyncResult, asyncFunctions.GetMimeMessage);
		}

		/// <summary>
		/// Begins an asynchronous operation that gets e-mail message.
		/// </summary>
		/// <param name="sequenceNumber">
		/// The message sequence number.
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous get e-mail message operation, which could still be pending.
		/// </returns>
		public IAsyncResult BeginGetMailMessage(int sequenceNumber, AsyncCallback callback, object state)
		{
			if (sequenceNumber <= 0)
				throw new ArgumentOutOfRangeException("sequenceNumber", sequenceNumber, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");
			MethodInfo api = asyncFunctions.GetMailMessage;
			object[] p = new object[1];
			p[0] = sequenceNumber;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous get e-mail message attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginGetMailMessage(System.Int32,System.AsyncCallback,System.Object)" /> containing the get e-mail message response.
		/// </param>
		/// <returns>
		/// A <see cref="T:Rebex.Mail.MailMessage" /> object containing the e-mail message.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginGetMailMessage" />
		/// method on this class.
		/// </exception>
		public MailMessage EndGetMailMessage(IAsyncResult asyncResult)
		{
			return (MailMessage)EndInvoke(asyncResult, asyncFunctions.GetMailMessage);
		}

		/// <summary>
		/// Begins an asynchronous operation that gets a specific e-mail message from the POP3 server and creates a file for the e-mail message.
		/// </summary>
		/// <param name="sequenceNumber">
		/// The message sequence number.
		/// </param>
		/// <param name="fileName">
		/// The local path to which the message is stored.
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous get message operation, which could still be pending.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// fileName is null or has zero length.
		/// </exception>
		public IAsyncResult BeginGetMessage(int sequenceNumber, string fileName, AsyncCallback callback, object state)
		{
			if (sequenceNumber <= 0)
				throw new ArgumentOutOfRangeException("sequenceNumber", sequenceNumber, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");

			if (fileName == null)
				throw new ArgumentNullException("fileName");

			// Unlike the sync overload, no parameter name is given.
			if (fileName.Length == 0)
				throw new ArgumentException("Path cannot be empty.");

			// Path and stream downloads map to different entries but share EndGetMessage, which
			// passes the stream entry.
			MethodInfo api = asyncFunctions.GetMessagePath;
			object[] p = new object[2];
			p[0] = sequenceNumber;
			p[1] = fileName;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Begins an asynchronous operation that gets a specific e-mail message from the POP3 server and saves it to the stream.
		/// </summary>
		/// <param name="sequenceNumber">
		/// The message sequence number.
		/// </param>
		/// <param name="output">
		/// A <see cref="T:System.IO.Stream" /> where message will be stored.
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous get message operation, which could still be pending.
		/// </returns>
		public IAsyncResult BeginGetMessage(int sequenceNumber, Stream output, AsyncCallback callback, object state)
		{
			if (sequenceNumber <= 0)
				throw new ArgumentOutOfRangeException("sequenceNumber", sequenceNumber, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");
			if (output == null)
				throw new ArgumentNullException("output");
			if (!output.CanWrite)
				throw new IOException("Stream is not writable.");
			MethodInfo api = asyncFunctions.GetMessageStream;
			object[] p = new object[2];
			p[0] = sequenceNumber;
			p[1] = output;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous get message attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginGetMessage(System.Int32,System.String,System.AsyncCallback,System.Object)" /> or <see cref="M:Rebex.Net.Pop3.BeginGetMessage(System.Int32,System.IO.Stream,System.AsyncCallback,System.Object)" /> containing the get message response.
		/// </param>
		/// <returns>
		/// Count of saved bytes.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginGetMessage" />
		/// method on this class.
		/// </exception>
		public long EndGetMessage(IAsyncResult asyncResult)
		{
			// Also ends BeginGetMessage with a file name; EndInvoke checks only that the result is
			// the pending operation.
			return (long)EndInvoke(asyncResult, asyncFunctions.GetMessageStream);
		}

		/// <summary>
		/// Begins an asynchronous operation that gets e-mail message information.
		/// </summary>
		/// <param name="sequenceNumber">
		/// The message sequence number.
		/// </param>
		/// <param name="fields">
		/// Specifies the fields to be requested from the server.
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous get message info operation, which could still be pending.
		/// </returns>
		public IAsyncResult BeginGetMessageInfo(int sequenceNumber, Pop3ListFields fields, AsyncCallback callback, object state)
		{
			// Fields are checked before the sequence number, the reverse of the sync method, so
			// which exception comes first differs.
			if (fields == Pop3ListFields.None)
				throw new ArgumentException("No fields specified.", "fields");
			if (sequenceNumber <= 0)
				throw new ArgumentOutOfRangeException("sequenceNumber", sequenceNumber, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");
			MethodInfo api = asyncFunctions.GetMessageInfo;
			object[] p = new object[2];
			p[0] = sequenceNumber;
			p[1] = fields;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous get message info attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginGetMessageInfo(System.Int32,Rebex.Net.Pop3ListFields,System.AsyncCallback,System.Object)" /> containing the get message info response.
		/// </param>
		/// <returns>
		/// A <see cref="T:Rebex.Net.Pop3MessageInfo" /> object containing specified information.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginGetMessageInfo" />
		/// method on this class.
		/// </exception>
		public Pop3MessageInfo EndGetMessageInfo(IAsyncResult asyncResult)
		{
			return (Pop3MessageInfo)EndInvoke(asyncResult, asyncFunctions.GetMessageInfo);
		}

		/// <summary>
		/// Begins an asynchronous operation that gets e-mail message headers.
		/// </summary>
		/// <param name="sequenceNumber">
		/// The message sequence number.
		/// </param>
		/// <param name="output">
		/// A <see cref="T:System.IO.Stream" /> to store headers.
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous get headers operation, which could still be pending.
		/// </returns>
		public IAsyncResult BeginGetMessageHeaders(int sequenceNumber, Stream output, AsyncCallback callback, object state)
		{
			if (sequenceNumber <= 0)
				throw new ArgumentOutOfRangeException("sequenceNumber", sequenceNumber, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");
			if (output == null)
				throw new ArgumentNullException("output");
			if (!output.CanWrite)
				throw new IOException("Stream is not writable.");
			MethodInfo api = asyncFunctions.GetMessageHeaders;
			object[] p = new object[2];
			p[0] = sequenceNumber;
			p[1] = output;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous get message headers attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginGetMessageHeaders(System.Int32,System.IO.Stream,System.AsyncCallback,System.Object)" /> containing the get message headers response.
		/// </param>
		/// <returns>
		/// Count of saved bytes.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginGetMessageHeaders" />
		/// method on this class.
		/// </exception>
		public long EndGetMessageHeaders(IAsyncResult asyncResult)
		{
			return (long)EndInvoke(asyncResult, asyncFunctions.GetMessageHeaders);
		}

		/// <summary>
		/// Begins an asynchronous operation that gets the message sequence number of specific message.
		/// </summary>
		/// <param name="uniqueId">
		/// The message unique identifier.
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous getting message sequence number operation, which could still be pending.
		/// </returns>
		public IAsyncResult BeginGetMessageSequenceNumber(string uniqueId, AsyncCallback callback, object state)
		{
			MethodInfo api = asyncFunctions.GetMessageSequenceNumber;
			object[] p = new object[1];
			// A null id is passed through and simply matches no message, giving a result with no
			// value.
			p[0] = uniqueId;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous get message sequence number attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginGetMessageSequenceNumber(System.String,System.AsyncCallback,System.Object)" /> containing the get message sequence number response.
		/// </param>
		/// <returns>
		/// A <see cref="Nullable{T}" /> containing the sequence number of the message with specific unique identifier.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginGetMessageSequenceNumber" />
		/// method on this class.
		/// </exception>
		public int? EndGetMessageSequenceNumber(IAsyncResult asyncResult)
		{
			return (int?)EndInvoke(asyncResult, asyncFunctions.GetMessageSequenceNumber);
		}

		/// <summary>
		/// Begins an asynchronous operation that connects to a POP3 server.
		/// </summary>
		/// <param name="serverName">
		/// The <see cref="T:System.String" /> containing POP3 server hostname or IP address.
		/// </param>
		/// <param name="serverPort">
		/// The port to be used for connection. Must be in range between 1 and 65535.
		/// </param>
		/// <param name="parameters">
		/// The <see cref="T:Rebex.Net.TlsParameters" /> object that is used to inform SSL/TLS subsystem about preferred features of an SSL connection.
		/// </param>
		/// <param name="security">
		/// If set to <see cref="F:Rebex.Net.Pop3Security.Explicit" />,
		/// TLS/SSL session will be negotiated via STLS command. If set to <see cref="F:Rebex.Net.Pop3Security.Implicit" />,
		/// TLS/SSL session will be negotiated immediately after TCP connection through socket with TLS support (<see cref="T:Rebex.Net.TlsSocket" />). If set to
		/// <see cref="F:Rebex.Net.Pop3Security.Unsecure" />, no TLS/SSL will be used.
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> that represents the asynchronous operation, which could still be pending.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// serverName is null or has zero length.
		/// </exception>
		public IAsyncResult BeginConnect(string serverName, int serverPort, TlsParameters parameters, Pop3Security security, AsyncCallback callback, object state)
		{
			if (serverName == null)
				throw new ArgumentNullException("serverName");
			if (serverName.Trim().Length == 0)
				throw new ArgumentException("Hostname cannot be empty.", "serverName");
			if (serverPort < 1 || serverPort > 65535)
				throw new ArgumentOutOfRangeException("serverPort", serverPort, "Port is out of range of valid values.");

			// Implicit TLS, STLS and the CAPA requery all run on the worker thread inside the sync
			// Connect.
			MethodInfo api = asyncFunctions.ConnectSecure;
			object[] p = new object[4];
			p[0] = serverName;
			p[1] = serverPort;
			p[2] = parameters;
			p[3] = security;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Begins an asynchronous operation that secures the already connected POP3 session using STLS negotiation.
		/// </summary>
		/// <param name="parameters">
		/// The <see cref="T:Rebex.Net.TlsParameters" /> object that is used to inform SSL/TLS subsystem about preferred features of an SSL connection.
		/// </param>
		/// <param name="callback">
		/// The optional asynchronous callback delegate.
		/// </param>
		/// <param name="state">
		/// A user-defined state object passed to the callback procedure. Can be a null reference.
		/// </param>
		/// <returns>
		/// An <see cref="!:IAsyncResult" /> object that represents the asynchronous secure operation, which could still be pending.
		/// </returns>
		public IAsyncResult BeginSecure(TlsParameters parameters, AsyncCallback callback, object state)
		{
			// Fails on the worker if not connected; the error shows up in EndSecure.
			MethodInfo api = asyncFunctions.Secure;
			object[] p = new object[1];
			p[0] = parameters;
			return BeginInvoke(callback, state, api, p);
		}

		/// <summary>
		/// Ends a pending asynchronous secure attempt.
		/// </summary>
		/// <param name="asyncResult">
		/// An <see cref="!:IAsyncResult" /> object returned by a call
		///  to <see cref="M:Rebex.Net.Pop3.BeginSecure(Rebex.Net.TlsParameters,System.AsyncCallback,System.Object)" /> containing the secure response.
		/// </param>
		/// <exception cref="T:System.ArgumentException">
		/// <i>asyncResult</i> was not returned from corresponding <see cref="Overload:Rebex.Net.Pop3.BeginSecure" />
		/// method on this class.
		/// </exception>
		public void EndSecure(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult, asyncFunctions.Secure);
		}
	}
}
