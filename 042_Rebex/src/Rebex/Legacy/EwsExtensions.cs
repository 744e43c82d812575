using System;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Mime.Headers;
using Rebex.Mime;

namespace Rebex.Legacy
{
	/// <summary>
	/// Provides Asynchronous launchers (BeginXXX) and aggregators (EndXXX) for the methods 
	/// included in the extended Rebex Ews class. 
	/// </summary>
	public static class EwsExtensions
	{
		/// <summary>
		/// Begins an asynchronous attempt to connect the client with the specified server.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="serverName">Address of an Ews server to connect to (e.g. "outlook.office365.com").</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.Connect(string)"/>
		public static IAsyncResult BeginConnect(this Ews instance, string serverName, AsyncCallback callback, object state)
		{
			// SynchronizationContext.Current is read here, on the thread that calls BeginConnect,
			// and passed to the connect task. A call from a UI thread therefore hands that
			// thread's context to the client, while a call from a pool thread usually passes null.
			// Moving this read into the task would change which context the client receives.
			var task = instance.ConnectAsync(serverName, SynchronizationContext.Current);
			// The connect task has already been started by the line above, so the operation is
			// under way before the IAsyncResult reaches the caller. The callback and state are
			// tied to that running task, and the state is returned to the caller through
			// IAsyncResult.AsyncState.
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginConnect. Method HAS to be called
		/// when an asynchronous send is performed using the BeginConnect method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginConnect call.</param>
		/// <seealso cref="Rebex.Net.Ews.Connect(string)"/>
		public static void EndConnect(this Ews instance, IAsyncResult asyncResult)
		{
			// Every BeginConnect overload ends here, because none of them produces a result value.
			// The caller must pass the IAsyncResult returned by one of those overloads, and any
			// failure of the connect task is raised from this call.
			asyncResult.WaitAndRethrow();
		}

		/// <summary>
		/// Begins an asynchronous attempt to connect the client with the specified server.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="serverName">Address of an Ews server to connect to (e.g. \"outlook.office365.com\").</param>
		/// <param name="mode">SslMode of the connection (may be Explicit or Implicit).</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.Connect(string, SslMode)"/>
		public static IAsyncResult BeginConnect(this Ews instance, string serverName, SslMode mode, AsyncCallback callback, object state)
		{
			// As in the first overload, the current SynchronizationContext is captured at the
			// moment Begin is called. Only the three connect overloads pass a context; no other
			// operation in this class does.
			var task = instance.ConnectAsync(serverName, mode, SynchronizationContext.Current);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous attempt to connect the client with the specified server.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="serverName">Address of an Ews server to connect to (e.g. \"outlook.office365.com\").</param>
		/// <param name="serverPort">Port to connect to.</param>
		/// <param name="mode">SslMode of the connection (may be Explicit or Implicit).</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.Connect(string, SslMode)"/>
		public static IAsyncResult BeginConnect(this Ews instance, string serverName, int serverPort, SslMode mode, AsyncCallback callback, object state)
		{
			// No port is chosen here; serverPort is passed through unchanged. The ConnectAsync
			// overload that receives it decides how the value is checked.
			var task = instance.ConnectAsync(serverName, serverPort, mode, SynchronizationContext.Current);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous attempt to disconnect the client from the server.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.Disconnect()"/>
		public static IAsyncResult BeginDisconnect(this Ews instance, AsyncCallback callback, object state)
		{
			// Unlike the connect overloads, no SynchronizationContext is passed here.
			var task = instance.DisconnectAsync();
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginDisconnect. Method HAS to be called
		/// when an asynchronous send is performed using the BeginDisconnect method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginDisconnect call.</param>
		/// <seealso cref="Rebex.Net.Ews.Disconnect()"/>
		public static void EndDisconnect(this Ews instance, IAsyncResult asyncResult)
		{
			// This waits for the disconnect task and raises its failure, if any, to the caller of
			// EndDisconnect.
			asyncResult.WaitAndRethrow();
		}

		/// <summary>
		/// Begins an asynchronous attempt to login using the specified authentication method.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="method">Method to log in.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.Login(EwsAuthentication)"/>
		public static IAsyncResult BeginLogin(this Ews instance, EwsAuthentication method, AsyncCallback callback, object state)
		{
			// All four BeginLogin overloads, including the token and user name forms, finish
			// through the single EndLogin below. Login returns no value, so that End method only
			// waits for the task and rethrows its failure.
			var task = instance.LoginAsync(method);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginLogin. Method HAS to be called
		/// when an asynchronous send is performed using the BeginLogin method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginLogin call.</param>
		/// <seealso cref="Rebex.Net.Ews.Login(EwsAuthentication)"/>
		public static void EndLogin(this Ews instance, IAsyncResult asyncResult)
		{
			// This is shared by every BeginLogin overload. It returns nothing, so the only outcome
			// the caller sees is success or an exception.
			asyncResult.WaitAndRethrow();
		}

		/// <summary>
		/// Begins an asynchronous attempt to login with an access token.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="token">Access token.</param>
		/// <param name="method">Method to log in.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.Login(string, EwsAuthentication)"/>
		public static IAsyncResult BeginLogin(this Ews instance, string token, EwsAuthentication method, AsyncCallback callback, object state)
		{
			// The token overload has no End method of its own and is completed with EndLogin.
			var task = instance.LoginAsync(token, method);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous attempt to login with a user name and password.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="userName">User name.</param>
		/// <param name="password">Password.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.Login(string, string)"/>
		public static IAsyncResult BeginLogin(this Ews instance, string userName, string password, AsyncCallback callback, object state)
		{
			// This overload is completed with EndLogin. The user name and password are passed
			// through unchanged.
			var task = instance.LoginAsync(userName, password);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous attempt to login using the specified authentication method.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="userName">User name.</param>
		/// <param name="password">Password.</param>
		/// <param name="method">Method to log in.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.Login(string, string, EwsAuthentication)"/>
		public static IAsyncResult BeginLogin(this Ews instance, string userName, string password, EwsAuthentication method, AsyncCallback callback, object state)
		{
			// This overload is completed with EndLogin.
			var task = instance.LoginAsync(userName, password, method);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous ItemExists call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item ID to check for existence.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.ItemExists(EwsItemId)"/>
		public static IAsyncResult BeginItemExists(this Ews instance, EwsItemId itemId, AsyncCallback callback, object state)
		{
			// This task yields a bool, which EndItemExists reads out.
			var task = instance.ItemExistsAsync(itemId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginItemExists. Method HAS to be called
		/// when an asynchronous send is performed using the BeginItemExists method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginItemExists call.</param>
		public static bool EndItemExists(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must match the result type of the task started by BeginItemExists.
			// Passing an IAsyncResult from a different Begin method means this call asks for a
			// result of the wrong type.
			return asyncResult.Value<bool>();
		}

		/// <summary>
		/// Begins an asynchronous GetItemInfo call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item ID to retrieve the item information for.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetItemInfo(EwsItemId)"/>
		public static IAsyncResult BeginGetItemInfo(this Ews instance, EwsItemId itemId, AsyncCallback callback, object state)
		{
			// Both BeginGetItemInfo overloads produce an EwsItemInfo result, so both are completed
			// by EndGetItemInfo.
			var task = instance.GetItemInfoAsync(itemId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginGetItemInfo. Method HAS to be called
		/// when an asynchronous send is performed using the BeginGetItemInfo method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginGetItemInfo call.</param>
		public static EwsItemInfo EndGetItemInfo(this Ews instance, IAsyncResult asyncResult)
		{
			// This End method is shared by both BeginGetItemInfo overloads, with or without
			// fields.
			return asyncResult.Value<EwsItemInfo>();
		}

		/// <summary>
		/// Begins an asynchronous GetItemInfo call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item ID to retrieve the item information for.</param>
		/// <param name="fields">The fields to retrieve.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetItemInfo(EwsItemId, EwsItemFields)"/>
		public static IAsyncResult BeginGetItemInfo(this Ews instance, EwsItemId itemId, EwsItemFields fields, AsyncCallback callback, object state)
		{
			// This overload is completed with EndGetItemInfo.
			var task = instance.GetItemInfoAsync(itemId, fields);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous GetMessageInfo call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item ID to retrieve the message information for.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetMessageInfo(EwsItemId)"/>
		public static IAsyncResult BeginGetMessageInfo(this Ews instance, EwsItemId itemId, AsyncCallback callback, object state)
		{
			// Both BeginGetMessageInfo overloads are completed by EndGetMessageInfo.
			var task = instance.GetMessageInfoAsync(itemId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginGetMessageInfo. Method HAS to be called
		/// when an asynchronous send is performed using the BeginGetMessageInfo method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginGetMessageInfo call.</param>
		public static EwsMessageInfo EndGetMessageInfo(this Ews instance, IAsyncResult asyncResult)
		{
			// This End method is shared by both BeginGetMessageInfo overloads.
			return asyncResult.Value<EwsMessageInfo>();
		}

		/// <summary>
		/// Begins an asynchronous GetMessageInfo call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item ID to retrieve the message information for.</param>
		/// <param name="fields">The fields to retrieve.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetMessageInfo(EwsItemId, EwsItemFields)"/>
		public static IAsyncResult BeginGetMessageInfo(this Ews instance, EwsItemId itemId, EwsItemFields fields, AsyncCallback callback, object state)
		{
			// This overload is completed with EndGetMessageInfo.
			var task = instance.GetMessageInfoAsync(itemId, fields);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous GetUpdatedItems call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder ID to get changed items for.</param>
		/// <param name="fields">The fields to retrieve for new items.</param>
		/// <param name="maxChangesCount">Limit for the number of changes to be retrieved (-1 for no limit).</param>
		/// <param name="checkpoint">The synchronization state.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetUpdatedItems(EwsFolderId, EwsItemFields, int, string)"/>
		public static IAsyncResult BeginGetUpdatedItems(this Ews instance, EwsFolderId folderId, EwsItemFields fields, int maxChangesCount, string checkpoint, AsyncCallback callback, object state)
		{
			// maxChangesCount and checkpoint are forwarded unchanged. The doc comment gives -1 as
			// the value for no limit, but that meaning is decided by the callee, not by this
			// wrapper.
			var task = instance.GetUpdatedItemsAsync(folderId, fields, maxChangesCount, checkpoint);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginGetUpdatedItems. Method HAS to be called
		/// when an asynchronous send is performed using the BeginGetUpdatedItems method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginGetUpdatedItems call.</param>
		public static EwsUpdatedItemsInfo EndGetUpdatedItems(this Ews instance, IAsyncResult asyncResult)
		{
			// The result is read as EwsUpdatedItemsInfo, which matches the task started by
			// BeginGetUpdatedItems.
			return asyncResult.Value<EwsUpdatedItemsInfo>();
		}

		/// <summary>
		/// Begins an asynchronous GetItem call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item ID to retrieve the message for.</param>
		/// <param name="filePath">A path to the file to store the retrieved item into.</param>
		/// <param name="format">The format of the retrieved item.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetItem(EwsItemId, string, EwsItemFormat)"/>
		public static IAsyncResult BeginGetItem(this Ews instance, EwsItemId itemId, string filePath, EwsItemFormat format, AsyncCallback callback, object state)
		{
			// Both BeginGetItem overloads, the file path form and the stream form, finish through
			// EndGetItem. The item data goes to the target the caller supplied, not into a return
			// value.
			var task = instance.GetItemAsync(itemId, filePath, format);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginGetItem. Method HAS to be called
		/// when an asynchronous send is performed using the BeginGetItem method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginGetItem call.</param>
		public static void EndGetItem(this Ews instance, IAsyncResult asyncResult)
		{
			// This waits for either BeginGetItem overload. No value is returned because the data
			// was written to the file or stream.
			asyncResult.WaitAndRethrow();
		}

		/// <summary>
		/// Begins an asynchronous GetItem call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item ID to retrieve the item for.</param>
		/// <param name="output">The stream to store the retrieved item into.</param>
		/// <param name="format">The format of the retrieved item.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetItem(EwsItemId, Stream, EwsItemFormat)"/>
		public static IAsyncResult BeginGetItem(this Ews instance, EwsItemId itemId, Stream output, EwsItemFormat format, AsyncCallback callback, object state)
		{
			// The output stream is used by the running task after this method returns. The caller
			// must keep the stream open until EndGetItem has completed.
			var task = instance.GetItemAsync(itemId, output, format);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous GetMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item ID to retrieve the message for.</param>
		/// <param name="filePath">A path to the file to store the retrieved message into.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetMessage(EwsItemId, string)"/>
		public static IAsyncResult BeginGetMessage(this Ews instance, EwsItemId itemId, string filePath, AsyncCallback callback, object state)
		{
			// Both BeginGetMessage overloads finish through EndGetMessage.
			var task = instance.GetMessageAsync(itemId, filePath);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginGetMessage. Method HAS to be called
		/// when an asynchronous send is performed using the BeginGetMessage method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginGetMessage call.</param>
		public static void EndGetMessage(this Ews instance, IAsyncResult asyncResult)
		{
			// This is shared by the file and stream forms of BeginGetMessage.
			asyncResult.WaitAndRethrow();
		}

		/// <summary>
		/// Begins an asynchronous GetMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item ID to retrieve the message for.</param>
		/// <param name="output">The stream to store the retrieved message into.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetMessage(EwsItemId, Stream)"/>
		public static IAsyncResult BeginGetMessage(this Ews instance, EwsItemId itemId, Stream output, AsyncCallback callback, object state)
		{
			// The output stream is written in the background. It must stay open until
			// EndGetMessage returns.
			var task = instance.GetMessageAsync(itemId, output);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous GetMailMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item ID to retrieve the message for.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetMailMessage(EwsItemId)"/>
		public static IAsyncResult BeginGetMailMessage(this Ews instance, EwsItemId itemId, AsyncCallback callback, object state)
		{
			// The MailMessage produced by this task is returned by EndGetMailMessage.
			var task = instance.GetMailMessageAsync(itemId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginGetMailMessage. Method HAS to be called
		/// when an asynchronous send is performed using the BeginGetMailMessage method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginGetMailMessage call.</param>
		public static MailMessage EndGetMailMessage(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be MailMessage, to match the task started by
			// BeginGetMailMessage.
			return asyncResult.Value<MailMessage>();
		}

		/// <summary>
		/// Begins an asynchronous GetMimeMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item ID to retrieve the message for.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetMimeMessage(EwsItemId)"/>
		public static IAsyncResult BeginGetMimeMessage(this Ews instance, EwsItemId itemId, AsyncCallback callback, object state)
		{
			// The MimeMessage produced by this task is returned by EndGetMimeMessage.
			var task = instance.GetMimeMessageAsync(itemId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginGetMimeMessage. Method HAS to be called
		/// when an asynchronous send is performed using the BeginGetMimeMessage method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginGetMimeMessage call.</param>
		public static MimeMessage EndGetMimeMessage(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be MimeMessage, to match the task started by
			// BeginGetMimeMessage.
			return asyncResult.Value<MimeMessage>();
		}

		/// <summary>
		/// Begins an asynchronous GetItemList call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to get item list from.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetItemList(EwsFolderId)"/>
		public static IAsyncResult BeginGetItemList(this Ews instance, EwsFolderId folderId, AsyncCallback callback, object state)
		{
			// All five BeginGetItemList overloads, covering fields, page view and list view,
			// produce an EwsItemCollection and are completed by EndGetItemList.
			var task = instance.GetItemListAsync(folderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginGetItemList. Method HAS to be called
		/// when an asynchronous send is performed using the BeginGetItemList method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginGetItemList call.</param>
		public static EwsItemCollection EndGetItemList(this Ews instance, IAsyncResult asyncResult)
		{
			// This End method is shared by every BeginGetItemList overload.
			return asyncResult.Value<EwsItemCollection>();
		}

		/// <summary>
		/// Begins an asynchronous GetItemList call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to get item list from.</param>
		/// <param name="fields">The fields to retrieve for items.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetItemList(EwsFolderId, EwsItemFields)"/>
		public static IAsyncResult BeginGetItemList(this Ews instance, EwsFolderId folderId, EwsItemFields fields, AsyncCallback callback, object state)
		{
			// This overload is completed with EndGetItemList.
			var task = instance.GetItemListAsync(folderId, fields);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous GetItemList call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to get item list from.</param>
		/// <param name="pageView">Paging configuration.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetItemList(EwsFolderId, EwsPageView)"/>
		public static IAsyncResult BeginGetItemList(this Ews instance, EwsFolderId folderId, EwsPageView pageView, AsyncCallback callback, object state)
		{
			// This overload is completed with EndGetItemList.
			var task = instance.GetItemListAsync(folderId, pageView);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous GetItemList call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to get item list from.</param>
		/// <param name="fields">The fields to retrieve for items.</param>
		/// <param name="pageView">Paging configuration.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetItemList(EwsFolderId, EwsItemFields, EwsPageView)"/>
		public static IAsyncResult BeginGetItemList(this Ews instance, EwsFolderId folderId, EwsItemFields fields, EwsPageView pageView, AsyncCallback callback, object state)
		{
			// This overload is completed with EndGetItemList.
			var task = instance.GetItemListAsync(folderId, fields, pageView);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous GetItemList call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to get item list from.</param>
		/// <param name="fields">The fields to retrieve for items.</param>
		/// <param name="listView">List view configuration.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetItemList(EwsFolderId, EwsItemFields, EwsListView)"/>
		public static IAsyncResult BeginGetItemList(this Ews instance, EwsFolderId folderId, EwsItemFields fields, EwsListView listView, AsyncCallback callback, object state)
		{
			// This overload is completed with EndGetItemList.
			var task = instance.GetItemListAsync(folderId, fields, listView);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous GetMessageList call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to get message list from.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetMessageList(EwsFolderId)"/>
		public static IAsyncResult BeginGetMessageList(this Ews instance, EwsFolderId folderId, AsyncCallback callback, object state)
		{
			// All five BeginGetMessageList overloads produce an EwsMessageCollection and are
			// completed by EndGetMessageList.
			var task = instance.GetMessageListAsync(folderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginGetMessageList. Method HAS to be called
		/// when an asynchronous send is performed using the BeginGetMessageList method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginGetMessageList call.</param>
		public static EwsMessageCollection EndGetMessageList(this Ews instance, IAsyncResult asyncResult)
		{
			// This End method is shared by every BeginGetMessageList overload.
			return asyncResult.Value<EwsMessageCollection>();
		}

		/// <summary>
		/// Begins an asynchronous GetMessageList call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to get message list from.</param>
		/// <param name="fields">The fields to retrieve for items.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetMessageList(EwsFolderId, EwsItemFields)"/>
		public static IAsyncResult BeginGetMessageList(this Ews instance, EwsFolderId folderId, EwsItemFields fields, AsyncCallback callback, object state)
		{
			// This overload is completed with EndGetMessageList.
			var task = instance.GetMessageListAsync(folderId, fields);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous GetMessageList call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to get message list from.</param>
		/// <param name="pageView">Paging configuration.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetMessageList(EwsFolderId, EwsPageView)"/>
		public static IAsyncResult BeginGetMessageList(this Ews instance, EwsFolderId folderId, EwsPageView pageView, AsyncCallback callback, object state)
		{
			// This overload is completed with EndGetMessageList.
			var task = instance.GetMessageListAsync(folderId, pageView);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous GetMessageList call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to get message list from.</param>
		/// <param name="fields">The fields to retrieve for items.</param>
		/// <param name="pageView">Paging configuration.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetMessageList(EwsFolderId, EwsItemFields, EwsPageView)"/>
		public static IAsyncResult BeginGetMessageList(this Ews instance, EwsFolderId folderId, EwsItemFields fields, EwsPageView pageView, AsyncCallback callback, object state)
		{
			// This overload is completed with EndGetMessageList.
			var task = instance.GetMessageListAsync(folderId, fields, pageView);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous GetMessageList call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to get message list from.</param>
		/// <param name="fields">The fields to retrieve for items.</param>
		/// <param name="listView">List view configuration.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetMessageList(EwsFolderId, EwsItemFields, EwsListView)"/>
		public static IAsyncResult BeginGetMessageList(this Ews instance, EwsFolderId folderId, EwsItemFields fields, EwsListView listView, AsyncCallback callback, object state)
		{
			// This overload is completed with EndGetMessageList.
			var task = instance.GetMessageListAsync(folderId, fields, listView);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SearchItems call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to search messages in.</param>
		/// <param name="condition">Search conditions.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SearchItems(EwsFolderId, EwsSearchParameter[])"/>
		public static IAsyncResult BeginSearchItems(this Ews instance, EwsFolderId folderId, EwsSearchParameter[] condition, AsyncCallback callback, object state)
		{
			// Every BeginSearchItems overload, including the query string form, yields an
			// EwsItemCollection and ends in EndSearchItems. The condition array is passed on as
			// given.
			var task = instance.SearchItemsAsync(folderId, condition);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginSearchItems. Method HAS to be called
		/// when an asynchronous send is performed using the BeginSearchItems method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginSearchItems call.</param>
		public static EwsItemCollection EndSearchItems(this Ews instance, IAsyncResult asyncResult)
		{
			// This End method is shared by all six BeginSearchItems overloads. The type here
			// differs from EndSearch, which returns an EwsMessageCollection.
			return asyncResult.Value<EwsItemCollection>();
		}

		/// <summary>
		/// Begins an asynchronous SearchItems call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to search messages in.</param>
		/// <param name="pageView">Paging configuration.</param>
		/// <param name="condition">Search conditions.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SearchItems(EwsFolderId, EwsPageView, EwsSearchParameter[])"/>
		public static IAsyncResult BeginSearchItems(this Ews instance, EwsFolderId folderId, EwsPageView pageView, EwsSearchParameter[] condition, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSearchItems.
			var task = instance.SearchItemsAsync(folderId, pageView, condition);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SearchItems call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to search messages in.</param>
		/// <param name="fields">The fields to retrieve for matching item.</param>
		/// <param name="condition">Search conditions.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SearchItems(EwsFolderId, EwsItemFields, EwsSearchParameter[])"/>
		public static IAsyncResult BeginSearchItems(this Ews instance, EwsFolderId folderId, EwsItemFields fields, EwsSearchParameter[] condition, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSearchItems.
			var task = instance.SearchItemsAsync(folderId, fields, condition);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SearchItems call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to search messages in.</param>
		/// <param name="fields">The fields to retrieve for matching item.</param>
		/// <param name="pageView">Paging configuration.</param>
		/// <param name="condition">Search conditions.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SearchItems(EwsFolderId, EwsItemFields, EwsPageView, EwsSearchParameter[])"/>
		public static IAsyncResult BeginSearchItems(this Ews instance, EwsFolderId folderId, EwsItemFields fields, EwsPageView pageView, EwsSearchParameter[] condition, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSearchItems.
			var task = instance.SearchItemsAsync(folderId, fields, pageView, condition);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SearchItems call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to search messages in.</param>
		/// <param name="fields">The fields to retrieve for matching item.</param>
		/// <param name="listView">List view configuration.</param>
		/// <param name="condition">Search conditions.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SearchItems(EwsFolderId, EwsItemFields, EwsListView, EwsSearchParameter[])"/>
		public static IAsyncResult BeginSearchItems(this Ews instance, EwsFolderId folderId, EwsItemFields fields, EwsListView listView, EwsSearchParameter[] condition, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSearchItems.
			var task = instance.SearchItemsAsync(folderId, fields, listView, condition);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SearchItems call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to search messages in.</param>
		/// <param name="fields">The fields to retrieve for matching item.</param>
		/// <param name="listView">List view configuration.</param>
		/// <param name="queryString">Query string compatible with Exchange Query Language 1.0.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SearchItems(EwsFolderId, EwsItemFields, EwsListView, string)"/>
		public static IAsyncResult BeginSearchItems(this Ews instance, EwsFolderId folderId, EwsItemFields fields, EwsListView listView, string queryString, AsyncCallback callback, object state)
		{
			// The query string is forwarded without any checking here. This overload is completed
			// with EndSearchItems.
			var task = instance.SearchItemsAsync(folderId, fields, listView, queryString);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous Search call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to search messages in.</param>
		/// <param name="condition">Search conditions.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.Search(EwsFolderId, EwsSearchParameter[])"/>
		public static IAsyncResult BeginSearch(this Ews instance, EwsFolderId folderId, EwsSearchParameter[] condition, AsyncCallback callback, object state)
		{
			// Every BeginSearch overload yields an EwsMessageCollection and ends in EndSearch, not
			// in EndSearchItems.
			var task = instance.SearchAsync(folderId, condition);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginSearch. Method HAS to be called
		/// when an asynchronous send is performed using the BeginSearch method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginSearch call.</param>
		public static EwsMessageCollection EndSearch(this Ews instance, IAsyncResult asyncResult)
		{
			// This End method is shared by all six BeginSearch overloads.
			return asyncResult.Value<EwsMessageCollection>();
		}

		/// <summary>
		/// Begins an asynchronous Search call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to search messages in.</param>
		/// <param name="pageView">Paging configuration.</param>
		/// <param name="condition">Search conditions.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.Search(EwsFolderId, EwsPageView, EwsSearchParameter[])"/>
		public static IAsyncResult BeginSearch(this Ews instance, EwsFolderId folderId, EwsPageView pageView, EwsSearchParameter[] condition, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSearch.
			var task = instance.SearchAsync(folderId, pageView, condition);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous Search call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to search messages in.</param>
		/// <param name="fields">The fields to retrieve for matching messages.</param>
		/// <param name="condition">Search conditions.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.Search(EwsFolderId, EwsItemFields, EwsSearchParameter[])"/>
		public static IAsyncResult BeginSearch(this Ews instance, EwsFolderId folderId, EwsItemFields fields, EwsSearchParameter[] condition, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSearch.
			var task = instance.SearchAsync(folderId, fields, condition);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous Search call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to search messages in.</param>
		/// <param name="fields">The fields to retrieve for matching messages.</param>
		/// <param name="pageView">Paging configuration.</param>
		/// <param name="condition">Search conditions.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.Search(EwsFolderId, EwsItemFields, EwsPageView, EwsSearchParameter[])"/>
		public static IAsyncResult BeginSearch(this Ews instance, EwsFolderId folderId, EwsItemFields fields, EwsPageView pageView, EwsSearchParameter[] condition, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSearch.
			var task = instance.SearchAsync(folderId, fields, pageView, condition);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous Search call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to search messages in.</param>
		/// <param name="fields">The fields to retrieve for matching messages.</param>
		/// <param name="listView">List view configuration.</param>
		/// <param name="condition">Search conditions.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.Search(EwsFolderId, EwsItemFields, EwsListView, EwsSearchParameter[])"/>
		public static IAsyncResult BeginSearch(this Ews instance, EwsFolderId folderId, EwsItemFields fields, EwsListView listView, EwsSearchParameter[] condition, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSearch.
			var task = instance.SearchAsync(folderId, fields, listView, condition);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous Search call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to search messages in.</param>
		/// <param name="fields">The fields to retrieve for matching messages.</param>
		/// <param name="listView">List view configuration.</param>
		/// <param name="queryString">Query string compatible with Exchange Query Language 1.0.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.Search(EwsFolderId, EwsItemFields, EwsListView, string)"/>
		public static IAsyncResult BeginSearch(this Ews instance, EwsFolderId folderId, EwsItemFields fields, EwsListView listView, string queryString, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSearch.
			var task = instance.SearchAsync(folderId, fields, listView, queryString);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous FolderExists call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="parentId">The parent folder ID.</param>
		/// <param name="name">The folder name to test for existence.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.FolderExists(EwsFolderId, string)"/>
		public static IAsyncResult BeginFolderExists(this Ews instance, EwsFolderId parentId, string name, AsyncCallback callback, object state)
		{
			// Both BeginFolderExists overloads, by parent and name or by ID, yield a bool and are
			// completed by EndFolderExists.
			var task = instance.FolderExistsAsync(parentId, name);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginFolderExists. Method HAS to be called
		/// when an asynchronous send is performed using the BeginFolderExists method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginFolderExists call.</param>
		public static bool EndFolderExists(this Ews instance, IAsyncResult asyncResult)
		{
			// This End method is shared by both BeginFolderExists overloads.
			return asyncResult.Value<bool>();
		}

		/// <summary>
		/// Begins an asynchronous FolderExists call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="id">The ID of the folder to test for existence.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.FolderExists(EwsFolderId)"/>
		public static IAsyncResult BeginFolderExists(this Ews instance, EwsFolderId id, AsyncCallback callback, object state)
		{
			// This overload is completed with EndFolderExists.
			var task = instance.FolderExistsAsync(id);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous FindFolder call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="parentId">The parent folder ID.</param>
		/// <param name="name">The folder name.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.FindFolder(EwsFolderId, string)"/>
		public static IAsyncResult BeginFindFolder(this Ews instance, EwsFolderId parentId, string name, AsyncCallback callback, object state)
		{
			// The EwsFolderInfo produced by this task is returned by EndFindFolder.
			var task = instance.FindFolderAsync(parentId, name);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginFindFolder. Method HAS to be called
		/// when an asynchronous send is performed using the BeginFindFolder method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginFindFolder call.</param>
		public static EwsFolderInfo EndFindFolder(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be EwsFolderInfo, to match the task started by
			// BeginFindFolder.
			return asyncResult.Value<EwsFolderInfo>();
		}

		/// <summary>
		/// Begins an asynchronous GetFolderInfo call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder ID.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetFolderInfo(EwsFolderId)"/>
		public static IAsyncResult BeginGetFolderInfo(this Ews instance, EwsFolderId folderId, AsyncCallback callback, object state)
		{
			// The EwsFolderInfo produced by this task is returned by EndGetFolderInfo.
			var task = instance.GetFolderInfoAsync(folderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginGetFolderInfo. Method HAS to be called
		/// when an asynchronous send is performed using the BeginGetFolderInfo method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginGetFolderInfo call.</param>
		public static EwsFolderInfo EndGetFolderInfo(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be EwsFolderInfo, to match the task started by
			// BeginGetFolderInfo.
			return asyncResult.Value<EwsFolderInfo>();
		}

		/// <summary>
		/// Begins an asynchronous GetUpdatedFolders call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder ID to scan for changes.</param>
		/// <param name="checkpoint">The synchronization state.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetUpdatedFolders(EwsFolderId, string)"/>
		public static IAsyncResult BeginGetUpdatedFolders(this Ews instance, EwsFolderId folderId, string checkpoint, AsyncCallback callback, object state)
		{
			// The checkpoint is forwarded unchanged. The EwsUpdatedFoldersInfo result is read by
			// EndGetUpdatedFolders.
			var task = instance.GetUpdatedFoldersAsync(folderId, checkpoint);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginGetUpdatedFolders. Method HAS to be called
		/// when an asynchronous send is performed using the BeginGetUpdatedFolders method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginGetUpdatedFolders call.</param>
		public static EwsUpdatedFoldersInfo EndGetUpdatedFolders(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be EwsUpdatedFoldersInfo, to match the task started by
			// BeginGetUpdatedFolders.
			return asyncResult.Value<EwsUpdatedFoldersInfo>();
		}

		/// <summary>
		/// Begins an asynchronous GetFolderList call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetFolderList()"/>
		public static IAsyncResult BeginGetFolderList(this Ews instance, AsyncCallback callback, object state)
		{
			// All three BeginGetFolderList overloads produce an IList of EwsFolderInfo and are
			// completed by EndGetFolderList.
			var task = instance.GetFolderListAsync();
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginGetFolderList. Method HAS to be called
		/// when an asynchronous send is performed using the BeginGetFolderList method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginGetFolderList call.</param>
		public static IList<EwsFolderInfo> EndGetFolderList(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument is the interface IList of EwsFolderInfo. It must stay identical to
			// the result type of GetFolderListAsync.
			return asyncResult.Value<IList<EwsFolderInfo>>();
		}

		/// <summary>
		/// Begins an asynchronous GetFolderList call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The parent folder id to get child folder infos from.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetFolderList(EwsFolderId)"/>
		public static IAsyncResult BeginGetFolderList(this Ews instance, EwsFolderId folderId, AsyncCallback callback, object state)
		{
			// This overload is completed with EndGetFolderList.
			var task = instance.GetFolderListAsync(folderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous GetFolderList call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The parent folder id to get child folder infos from.</param>
		/// <param name="traversingMode">Shallow or Deep folder traversing.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetFolderList(EwsFolderId, EwsTraversalScope)"/>
		public static IAsyncResult BeginGetFolderList(this Ews instance, EwsFolderId folderId, EwsTraversalScope traversingMode, AsyncCallback callback, object state)
		{
			// This overload is completed with EndGetFolderList.
			var task = instance.GetFolderListAsync(folderId, traversingMode);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous GetFolderId call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folder">The type of the special folder to retrieve an ID for.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetFolderId(EwsSpecialFolder)"/>
		public static IAsyncResult BeginGetFolderId(this Ews instance, EwsSpecialFolder folder, AsyncCallback callback, object state)
		{
			// Both BeginGetFolderId overloads, by special folder or by folder ID, are completed by
			// EndGetFolderId.
			var task = instance.GetFolderIdAsync(folder);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginGetFolderId. Method HAS to be called
		/// when an asynchronous send is performed using the BeginGetFolderId method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginGetFolderId call.</param>
		public static EwsFolderId EndGetFolderId(this Ews instance, IAsyncResult asyncResult)
		{
			// This End method is shared by both BeginGetFolderId overloads.
			return asyncResult.Value<EwsFolderId>();
		}

		/// <summary>
		/// Begins an asynchronous GetFolderId call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">ID of an arbitrary folder.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetFolderId(EwsFolderId)"/>
		public static IAsyncResult BeginGetFolderId(this Ews instance, EwsFolderId folderId, AsyncCallback callback, object state)
		{
			// This overload is completed with EndGetFolderId.
			var task = instance.GetFolderIdAsync(folderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous StoreItem call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The destination folder id.</param>
		/// <param name="item">The item to store.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.StoreItem(EwsFolderId, EwsItemInfo)"/>
		public static IAsyncResult BeginStoreItem(this Ews instance, EwsFolderId folderId, EwsItemInfo item, AsyncCallback callback, object state)
		{
			// The EwsItemId of the stored item is returned by EndStoreItem.
			var task = instance.StoreItemAsync(folderId, item);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginStoreItem. Method HAS to be called
		/// when an asynchronous send is performed using the BeginStoreItem method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginStoreItem call.</param>
		public static EwsItemId EndStoreItem(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be EwsItemId, to match the task started by BeginStoreItem.
			return asyncResult.Value<EwsItemId>();
		}

		/// <summary>
		/// Begins an asynchronous StoreMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The destination folder id.</param>
		/// <param name="message">The e-mail message to store.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.StoreMessage(EwsFolderId, MailMessage)"/>
		public static IAsyncResult BeginStoreMessage(this Ews instance, EwsFolderId folderId, MailMessage message, AsyncCallback callback, object state)
		{
			// The MailMessage and MimeMessage overloads both yield an EwsItemId and end in
			// EndStoreMessage.
			var task = instance.StoreMessageAsync(folderId, message);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginStoreMessage. Method HAS to be called
		/// when an asynchronous send is performed using the BeginStoreMessage method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginStoreMessage call.</param>
		public static EwsItemId EndStoreMessage(this Ews instance, IAsyncResult asyncResult)
		{
			// This End method is shared by both BeginStoreMessage overloads.
			return asyncResult.Value<EwsItemId>();
		}

		/// <summary>
		/// Begins an asynchronous StoreMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The destination folder id.</param>
		/// <param name="message">The e-mail message to store.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.StoreMessage(EwsFolderId, MimeMessage)"/>
		public static IAsyncResult BeginStoreMessage(this Ews instance, EwsFolderId folderId, MimeMessage message, AsyncCallback callback, object state)
		{
			// This overload is completed with EndStoreMessage.
			var task = instance.StoreMessageAsync(folderId, message);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous ProvisionHeaders call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="headers">The headers names to provision.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.ProvisionHeaders(string[])"/>
		public static IAsyncResult BeginProvisionHeaders(this Ews instance, string[] headers, AsyncCallback callback, object state)
		{
			// The headers array is passed on as given. Completion carries no value.
			var task = instance.ProvisionHeadersAsync(headers);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginProvisionHeaders. Method HAS to be called
		/// when an asynchronous send is performed using the BeginProvisionHeaders method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginProvisionHeaders call.</param>
		public static void EndProvisionHeaders(this Ews instance, IAsyncResult asyncResult)
		{
			// This waits for the task started by BeginProvisionHeaders and rethrows its failure,
			// if any.
			asyncResult.WaitAndRethrow();
		}

		/// <summary>
		/// Begins an asynchronous SendMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="message">The e-mail message to send.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SendMessage(MailMessage)"/>
		public static IAsyncResult BeginSendMessage(this Ews instance, MailMessage message, AsyncCallback callback, object state)
		{
			// Every BeginSendMessage overload, whether it takes a MailMessage, a MimeMessage,
			// strings or an item ID, finishes through the single EndSendMessage. None of them
			// returns a value.
			var task = instance.SendMessageAsync(message);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginSendMessage. Method HAS to be called
		/// when an asynchronous send is performed using the BeginSendMessage method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginSendMessage call.</param>
		public static void EndSendMessage(this Ews instance, IAsyncResult asyncResult)
		{
			// This End method is shared by all fourteen BeginSendMessage overloads.
			asyncResult.WaitAndRethrow();
		}

		/// <summary>
		/// Begins an asynchronous SendMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="message">The e-mail message to send.</param>
		/// <param name="saveFolderId">Required folder to save a copy of the sent message (specify null to not save).</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SendMessage(MailMessage, EwsFolderId)"/>
		public static IAsyncResult BeginSendMessage(this Ews instance, MailMessage message, EwsFolderId saveFolderId, AsyncCallback callback, object state)
		{
			// saveFolderId is forwarded unchanged, so a null value reaches SendMessageAsync as
			// null. This overload is completed with EndSendMessage.
			var task = instance.SendMessageAsync(message, saveFolderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SendMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="message">The e-mail message to send.</param>
		/// <param name="saveFolderId">Required folder to save a copy of the sent message (specify null to not save).</param>
		/// <param name="sendTime">The desired time of the message to be sent.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SendMessage(MailMessage, EwsFolderId, Nullable&lt;DateTime&gt;)"/>
		public static IAsyncResult BeginSendMessage(this Ews instance, MailMessage message, EwsFolderId saveFolderId, DateTime? sendTime, AsyncCallback callback, object state)
		{
			// sendTime is a nullable DateTime and is passed as given. This overload is completed
			// with EndSendMessage.
			var task = instance.SendMessageAsync(message, saveFolderId, sendTime);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SendMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="message">The e-mail message to send.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SendMessage(MimeMessage)"/>
		public static IAsyncResult BeginSendMessage(this Ews instance, MimeMessage message, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSendMessage.
			var task = instance.SendMessageAsync(message);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SendMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="message">The e-mail message to send.</param>
		/// <param name="saveFolderId">Required folder to save a copy of the sent message (specify null to not save).</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SendMessage(MimeMessage, EwsFolderId)"/>
		public static IAsyncResult BeginSendMessage(this Ews instance, MimeMessage message, EwsFolderId saveFolderId, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSendMessage.
			var task = instance.SendMessageAsync(message, saveFolderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SendMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="message">The e-mail message to send.</param>
		/// <param name="saveFolderId">Required folder to save a copy of the sent message (specify null to not save).</param>
		/// <param name="sendTime">The desired time of the message to be sent.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SendMessage(MimeMessage, EwsFolderId, Nullable&lt;DateTime&gt;)"/>
		public static IAsyncResult BeginSendMessage(this Ews instance, MimeMessage message, EwsFolderId saveFolderId, DateTime? sendTime, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSendMessage.
			var task = instance.SendMessageAsync(message, saveFolderId, sendTime);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SendMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="to">Recipient e-mail address.</param>
		/// <param name="subject">Mail subject.</param>
		/// <param name="body">Message body text content.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SendMessage(string, string, string)"/>
		public static IAsyncResult BeginSendMessage(this Ews instance, string to, string subject, string body, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSendMessage.
			var task = instance.SendMessageAsync(to, subject, body);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SendMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="to">Recipient e-mail address.</param>
		/// <param name="subject">Mail subject.</param>
		/// <param name="body">Message body content.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SendMessage(string, string, EwsMessageBody)"/>
		public static IAsyncResult BeginSendMessage(this Ews instance, string to, string subject, EwsMessageBody body, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSendMessage.
			var task = instance.SendMessageAsync(to, subject, body);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SendMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="to">Recipient e-mail address.</param>
		/// <param name="subject">Mail subject.</param>
		/// <param name="body">Message body text content.</param>
		/// <param name="folderId">Required folder to save a copy of the sent message.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SendMessage(string, string, string, EwsFolderId)"/>
		public static IAsyncResult BeginSendMessage(this Ews instance, string to, string subject, string body, EwsFolderId folderId, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSendMessage.
			var task = instance.SendMessageAsync(to, subject, body, folderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SendMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="to">Recipient e-mail address.</param>
		/// <param name="subject">Mail subject.</param>
		/// <param name="body">Message body content.</param>
		/// <param name="folderId">Required folder to save a copy of the sent message.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SendMessage(string, string, EwsMessageBody, EwsFolderId)"/>
		public static IAsyncResult BeginSendMessage(this Ews instance, string to, string subject, EwsMessageBody body, EwsFolderId folderId, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSendMessage.
			var task = instance.SendMessageAsync(to, subject, body, folderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SendMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="from">Sender e-mail address.</param>
		/// <param name="to">Recipient e-mail address.</param>
		/// <param name="subject">Mail subject.</param>
		/// <param name="body">Message body text content.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SendMessage(string, string, string, string)"/>
		public static IAsyncResult BeginSendMessage(this Ews instance, string from, string to, string subject, string body, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSendMessage.
			var task = instance.SendMessageAsync(from, to, subject, body);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SendMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="from">Sender e-mail address.</param>
		/// <param name="to">Recipient e-mail address.</param>
		/// <param name="subject">Mail subject.</param>
		/// <param name="body">Message body content.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SendMessage(string, string, string, EwsMessageBody)"/>
		public static IAsyncResult BeginSendMessage(this Ews instance, string from, string to, string subject, EwsMessageBody body, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSendMessage.
			var task = instance.SendMessageAsync(from, to, subject, body);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SendMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="from">Sender e-mail address.</param>
		/// <param name="to">Recipient e-mail address.</param>
		/// <param name="subject">Mail subject.</param>
		/// <param name="body">Message body text content.</param>
		/// <param name="folderId">Required folder to save a copy of the sent message.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SendMessage(string, string, string, string, EwsFolderId)"/>
		public static IAsyncResult BeginSendMessage(this Ews instance, string from, string to, string subject, string body, EwsFolderId folderId, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSendMessage.
			var task = instance.SendMessageAsync(from, to, subject, body, folderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SendMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="from">Sender e-mail address.</param>
		/// <param name="to">Recipient e-mail address.</param>
		/// <param name="subject">Mail subject.</param>
		/// <param name="body">Message body content.</param>
		/// <param name="folderId">Required folder to save a copy of the sent message.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SendMessage(string, string, string, EwsMessageBody, EwsFolderId)"/>
		public static IAsyncResult BeginSendMessage(this Ews instance, string from, string to, string subject, EwsMessageBody body, EwsFolderId folderId, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSendMessage.
			var task = instance.SendMessageAsync(from, to, subject, body, folderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SendMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The message ID to send.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SendMessage(EwsItemId)"/>
		public static IAsyncResult BeginSendMessage(this Ews instance, EwsItemId itemId, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSendMessage.
			var task = instance.SendMessageAsync(itemId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous SendMessage call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The message ID to send.</param>
		/// <param name="saveFolderId">Save a copy of sent message in the specific folder.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.SendMessage(EwsItemId, EwsFolderId)"/>
		public static IAsyncResult BeginSendMessage(this Ews instance, EwsItemId itemId, EwsFolderId saveFolderId, AsyncCallback callback, object state)
		{
			// This overload is completed with EndSendMessage.
			var task = instance.SendMessageAsync(itemId, saveFolderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous DeleteItem call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item ID to delete.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.DeleteItem(EwsItemId)"/>
		public static IAsyncResult BeginDeleteItem(this Ews instance, EwsItemId itemId, AsyncCallback callback, object state)
		{
			// Both BeginDeleteItem overloads, with or without a delete mode, are completed by
			// EndDeleteItem.
			var task = instance.DeleteItemAsync(itemId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginDeleteItem. Method HAS to be called
		/// when an asynchronous send is performed using the BeginDeleteItem method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginDeleteItem call.</param>
		public static void EndDeleteItem(this Ews instance, IAsyncResult asyncResult)
		{
			// This End method is shared by both BeginDeleteItem overloads.
			asyncResult.WaitAndRethrow();
		}

		/// <summary>
		/// Begins an asynchronous DeleteItem call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item ID to delete.</param>
		/// <param name="deleteMode">One of <see cref="Rebex.Net.EwsDeleteMode" /> values.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.DeleteItem(EwsItemId, EwsDeleteMode)"/>
		public static IAsyncResult BeginDeleteItem(this Ews instance, EwsItemId itemId, EwsDeleteMode deleteMode, AsyncCallback callback, object state)
		{
			// This overload is completed with EndDeleteItem.
			var task = instance.DeleteItemAsync(itemId, deleteMode);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous CopyItem call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item id to copy.</param>
		/// <param name="folderId">The destination folder id.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.CopyItem(EwsItemId, EwsFolderId)"/>
		public static IAsyncResult BeginCopyItem(this Ews instance, EwsItemId itemId, EwsFolderId folderId, AsyncCallback callback, object state)
		{
			// The EwsItemId returned by EndCopyItem refers to the copy, which is a separate item
			// from the one identified by itemId.
			var task = instance.CopyItemAsync(itemId, folderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginCopyItem. Method HAS to be called
		/// when an asynchronous send is performed using the BeginCopyItem method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginCopyItem call.</param>
		public static EwsItemId EndCopyItem(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be EwsItemId, to match the task started by BeginCopyItem.
			return asyncResult.Value<EwsItemId>();
		}

		/// <summary>
		/// Begins an asynchronous MoveItem call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item id to move.</param>
		/// <param name="folderId">The destination folder id.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.MoveItem(EwsItemId, EwsFolderId)"/>
		public static IAsyncResult BeginMoveItem(this Ews instance, EwsItemId itemId, EwsFolderId folderId, AsyncCallback callback, object state)
		{
			// The move yields an EwsItemId, which is returned by EndMoveItem.
			var task = instance.MoveItemAsync(itemId, folderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginMoveItem. Method HAS to be called
		/// when an asynchronous send is performed using the BeginMoveItem method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginMoveItem call.</param>
		public static EwsItemId EndMoveItem(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be EwsItemId, to match the task started by BeginMoveItem.
			return asyncResult.Value<EwsItemId>();
		}

		/// <summary>
		/// Begins an asynchronous ExportItem call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item ID to export.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.ExportItem(EwsItemId)"/>
		public static IAsyncResult BeginExportItem(this Ews instance, EwsItemId itemId, AsyncCallback callback, object state)
		{
			// The exported item comes back as a byte array from EndExportItem.
			var task = instance.ExportItemAsync(itemId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginExportItem. Method HAS to be called
		/// when an asynchronous send is performed using the BeginExportItem method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginExportItem call.</param>
		public static byte[] EndExportItem(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be a byte array, to match the task started by
			// BeginExportItem.
			return asyncResult.Value<byte[]>();
		}

		/// <summary>
		/// Begins an asynchronous ImportItem call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder ID to import the item into.</param>
		/// <param name="itemData">Data of the item to import.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.ImportItem(EwsFolderId, byte[])"/>
		public static IAsyncResult BeginImportItem(this Ews instance, EwsFolderId folderId, byte[] itemData, AsyncCallback callback, object state)
		{
			// The itemData array is handed to the task, which runs after this method returns. The
			// array should not be modified until EndImportItem has completed.
			var task = instance.ImportItemAsync(folderId, itemData);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginImportItem. Method HAS to be called
		/// when an asynchronous send is performed using the BeginImportItem method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginImportItem call.</param>
		public static EwsItemId EndImportItem(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be EwsItemId, to match the task started by BeginImportItem.
			return asyncResult.Value<EwsItemId>();
		}

		/// <summary>
		/// Begins an asynchronous CopyFolder call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to copy.</param>
		/// <param name="targetFolderId">The destination folder id.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.CopyFolder(EwsFolderId, EwsFolderId)"/>
		public static IAsyncResult BeginCopyFolder(this Ews instance, EwsFolderId folderId, EwsFolderId targetFolderId, AsyncCallback callback, object state)
		{
			// The EwsFolderId of the copied folder is returned by EndCopyFolder.
			var task = instance.CopyFolderAsync(folderId, targetFolderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginCopyFolder. Method HAS to be called
		/// when an asynchronous send is performed using the BeginCopyFolder method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginCopyFolder call.</param>
		public static EwsFolderId EndCopyFolder(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be EwsFolderId, to match the task started by BeginCopyFolder.
			return asyncResult.Value<EwsFolderId>();
		}

		/// <summary>
		/// Begins an asynchronous CreateFolder call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="parentId">The parent folder ID where a new subfolder should be created.</param>
		/// <param name="folderName">The name of the new subfolder to create.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.CreateFolder(EwsFolderId, string)"/>
		public static IAsyncResult BeginCreateFolder(this Ews instance, EwsFolderId parentId, string folderName, AsyncCallback callback, object state)
		{
			// The EwsFolderId of the new folder is returned by EndCreateFolder.
			var task = instance.CreateFolderAsync(parentId, folderName);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginCreateFolder. Method HAS to be called
		/// when an asynchronous send is performed using the BeginCreateFolder method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginCreateFolder call.</param>
		public static EwsFolderId EndCreateFolder(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be EwsFolderId, to match the task started by
			// BeginCreateFolder.
			return asyncResult.Value<EwsFolderId>();
		}

		/// <summary>
		/// Begins an asynchronous DeleteFolder call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder ID to delete.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <seealso cref="Rebex.Net.Ews.DeleteFolder(EwsFolderId)"/>
		public static IAsyncResult BeginDeleteFolder(this Ews instance, EwsFolderId folderId, AsyncCallback callback, object state)
		{
			// Completion carries no value.
			var task = instance.DeleteFolderAsync(folderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginDeleteFolder. Method HAS to be called
		/// when an asynchronous send is performed using the BeginDeleteFolder method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginDeleteFolder call.</param>
		public static void EndDeleteFolder(this Ews instance, IAsyncResult asyncResult)
		{
			// This waits for the task started by BeginDeleteFolder and rethrows its failure, if
			// any.
			asyncResult.WaitAndRethrow();
		}

		/// <summary>
		/// Begins an asynchronous DeleteFolderContent call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder id to clear.</param>
		/// <param name="deleteSubfolders">Specify how subfolders should be processed.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <seealso cref="Rebex.Net.Ews.DeleteFolderContent(EwsFolderId, EwsDeleteScope)"/>
		public static IAsyncResult BeginDeleteFolderContent(this Ews instance, EwsFolderId folderId, EwsDeleteScope deleteSubfolders, AsyncCallback callback, object state)
		{
			// The deleteSubfolders argument is forwarded unchanged. Completion carries no value.
			var task = instance.DeleteFolderContentAsync(folderId, deleteSubfolders);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginDeleteFolderContent. Method HAS to be called
		/// when an asynchronous send is performed using the BeginDeleteFolderContent method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginDeleteFolderContent call.</param>
		public static void EndDeleteFolderContent(this Ews instance, IAsyncResult asyncResult)
		{
			// This waits for the task started by BeginDeleteFolderContent and rethrows its
			// failure, if any.
			asyncResult.WaitAndRethrow();
		}

		/// <summary>
		/// Begins an asynchronous MoveFolder call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder ID to move.</param>
		/// <param name="targetFolderId">Destination folder of the move operation.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.MoveFolder(EwsFolderId, EwsFolderId)"/>
		public static IAsyncResult BeginMoveFolder(this Ews instance, EwsFolderId folderId, EwsFolderId targetFolderId, AsyncCallback callback, object state)
		{
			// The folder ID returned by EndMoveFolder comes from the move task.
			var task = instance.MoveFolderAsync(folderId, targetFolderId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginMoveFolder. Method HAS to be called
		/// when an asynchronous send is performed using the BeginMoveFolder method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginMoveFolder call.</param>
		public static EwsFolderId EndMoveFolder(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be EwsFolderId, to match the task started by BeginMoveFolder.
			return asyncResult.Value<EwsFolderId>();
		}

		/// <summary>
		/// Begins an asynchronous AddAttachment call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item id to add attachment to.</param>
		/// <param name="filePath">A path to the file to be attached.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.AddAttachment(EwsItemId, string)"/>
		public static IAsyncResult BeginAddAttachment(this Ews instance, EwsItemId itemId, string filePath, AsyncCallback callback, object state)
		{
			// All seven BeginAddAttachment overloads yield an EwsAttachmentId and end in
			// EndAddAttachment.
			var task = instance.AddAttachmentAsync(itemId, filePath);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginAddAttachment. Method HAS to be called
		/// when an asynchronous send is performed using the BeginAddAttachment method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginAddAttachment call.</param>
		public static EwsAttachmentId EndAddAttachment(this Ews instance, IAsyncResult asyncResult)
		{
			// This End method is shared by every BeginAddAttachment overload.
			return asyncResult.Value<EwsAttachmentId>();
		}

		/// <summary>
		/// Begins an asynchronous AddAttachment call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item id to add attachment to.</param>
		/// <param name="filePath">A path to the file to be attached.</param>
		/// <param name="contentType">The content type of the attachment.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.AddAttachment(EwsItemId, string, string)"/>
		public static IAsyncResult BeginAddAttachment(this Ews instance, EwsItemId itemId, string filePath, string contentType, AsyncCallback callback, object state)
		{
			// This overload is completed with EndAddAttachment.
			var task = instance.AddAttachmentAsync(itemId, filePath, contentType);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous AddAttachment call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item id to add attachment to.</param>
		/// <param name="name">Name of the attachment.</param>
		/// <param name="input">The stream to retrieve the attachment content from.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.AddAttachment(EwsItemId, string, Stream)"/>
		public static IAsyncResult BeginAddAttachment(this Ews instance, EwsItemId itemId, string name, Stream input, AsyncCallback callback, object state)
		{
			// The input stream is read by the running task. It must stay open until
			// EndAddAttachment returns.
			var task = instance.AddAttachmentAsync(itemId, name, input);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous AddAttachment call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item id to add attachment to.</param>
		/// <param name="name">Name of the attachment.</param>
		/// <param name="input">The stream to retrieve the attachment content from.</param>
		/// <param name="contentType">Content type of the file.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.AddAttachment(EwsItemId, string, Stream, string)"/>
		public static IAsyncResult BeginAddAttachment(this Ews instance, EwsItemId itemId, string name, Stream input, string contentType, AsyncCallback callback, object state)
		{
			// The input stream must stay open until EndAddAttachment returns. This overload is
			// completed with EndAddAttachment.
			var task = instance.AddAttachmentAsync(itemId, name, input, contentType);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous AddAttachment call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item id to add attachment to.</param>
		/// <param name="message">The <see cref="Rebex.Mime.MimeMessage"/> to attach.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.AddAttachment(EwsItemId, MimeMessage)"/>
		public static IAsyncResult BeginAddAttachment(this Ews instance, EwsItemId itemId, MimeMessage message, AsyncCallback callback, object state)
		{
			// This overload is completed with EndAddAttachment.
			var task = instance.AddAttachmentAsync(itemId, message);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous AddAttachment call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item id to add attachment to.</param>
		/// <param name="mail">The <see cref="Rebex.Mail.MailMessage"/> to attach.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.AddAttachment(EwsItemId, MailMessage)"/>
		public static IAsyncResult BeginAddAttachment(this Ews instance, EwsItemId itemId, MailMessage mail, AsyncCallback callback, object state)
		{
			// This overload is completed with EndAddAttachment.
			var task = instance.AddAttachmentAsync(itemId, mail);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous AddAttachment call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item id to add attachment to.</param>
		/// <param name="name">Attachment file name.</param>
		/// <param name="mimeContent">Attachment content (as MIME data)</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.AddAttachment(EwsItemId, string, byte[])"/>
		public static IAsyncResult BeginAddAttachment(this Ews instance, EwsItemId itemId, string name, byte[] mimeContent, AsyncCallback callback, object state)
		{
			// The mimeContent array is used after this method returns. It should not be modified
			// before EndAddAttachment has completed.
			var task = instance.AddAttachmentAsync(itemId, name, mimeContent);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Begins an asynchronous GetAttachment call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="attachmentId">The attachment ID.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.GetAttachment(EwsAttachmentId)"/>
		public static IAsyncResult BeginGetAttachment(this Ews instance, EwsAttachmentId attachmentId, AsyncCallback callback, object state)
		{
			// The Attachment produced by this task is returned by EndGetAttachment.
			var task = instance.GetAttachmentAsync(attachmentId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginGetAttachment. Method HAS to be called
		/// when an asynchronous send is performed using the BeginGetAttachment method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginGetAttachment call.</param>
		public static Attachment EndGetAttachment(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be Attachment, to match the task started by
			// BeginGetAttachment.
			return asyncResult.Value<Attachment>();
		}

		/// <summary>
		/// Begins an asynchronous DeleteAttachment call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="attachmentId">The ID of the attachment to delete.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <seealso cref="Rebex.Net.Ews.DeleteAttachment(EwsAttachmentId)"/>
		public static IAsyncResult BeginDeleteAttachment(this Ews instance, EwsAttachmentId attachmentId, AsyncCallback callback, object state)
		{
			// Completion carries no value.
			var task = instance.DeleteAttachmentAsync(attachmentId);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginDeleteAttachment. Method HAS to be called
		/// when an asynchronous send is performed using the BeginDeleteAttachment method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginDeleteAttachment call.</param>
		public static void EndDeleteAttachment(this Ews instance, IAsyncResult asyncResult)
		{
			// This waits for the task started by BeginDeleteAttachment and rethrows its failure,
			// if any.
			asyncResult.WaitAndRethrow();
		}

		/// <summary>
		/// Begins an asynchronous ResolveNames call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="name">Email address or alias that should be resolved to list of matching contacts.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.ResolveNames(string)"/>
		public static IAsyncResult BeginResolveNames(this Ews instance, string name, AsyncCallback callback, object state)
		{
			// The result is a list of resolved names, which may hold more than one match.
			var task = instance.ResolveNamesAsync(name);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginResolveNames. Method HAS to be called
		/// when an asynchronous send is performed using the BeginResolveNames method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginResolveNames call.</param>
		public static IList<EwsResolvedName> EndResolveNames(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be IList of EwsResolvedName, to match the task started by
			// BeginResolveNames.
			return asyncResult.Value<IList<EwsResolvedName>>();
		}

		/// <summary>
		/// Begins an asynchronous RenameFolder call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="folderId">The folder ID to rename.</param>
		/// <param name="newName">New name of the folder.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.RenameFolder(EwsFolderId, string)"/>
		public static IAsyncResult BeginRenameFolder(this Ews instance, EwsFolderId folderId, string newName, AsyncCallback callback, object state)
		{
			// The EwsFolderId returned by EndRenameFolder comes from the rename task.
			var task = instance.RenameFolderAsync(folderId, newName);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginRenameFolder. Method HAS to be called
		/// when an asynchronous send is performed using the BeginRenameFolder method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginRenameFolder call.</param>
		public static EwsFolderId EndRenameFolder(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be EwsFolderId, to match the task started by
			// BeginRenameFolder.
			return asyncResult.Value<EwsFolderId>();
		}

		/// <summary>
		/// Begins an asynchronous UpdateItem call.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="itemId">The item ID to update.</param>
		/// <param name="metadata">The new metadata values.</param>
		/// <param name="callback">Completion callback.</param>
		/// <param name="state">Additional state information.</param>
		/// <returns>IAsyncResult instance.</returns>
		/// <seealso cref="Rebex.Net.Ews.UpdateItem(EwsItemId, EwsItemMetadata)"/>
		public static IAsyncResult BeginUpdateItem(this Ews instance, EwsItemId itemId, EwsItemMetadata metadata, AsyncCallback callback, object state)
		{
			// The EwsItemId returned by EndUpdateItem comes from the update task.
			var task = instance.UpdateItemAsync(itemId, metadata);
			return task.AsAsyncResult(callback, state);
		}

		/// <summary>
		/// Processes an asynchronous reply sent in asynchronous response to BeginUpdateItem. Method HAS to be called
		/// when an asynchronous send is performed using the BeginUpdateItem method, otherwise the resources will not be freed.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="asyncResult">IAsyncResult instance returned by BeginUpdateItem call.</param>
		public static EwsItemId EndUpdateItem(this Ews instance, IAsyncResult asyncResult)
		{
			// The type argument must be EwsItemId, to match the task started by BeginUpdateItem.
			return asyncResult.Value<EwsItemId>();
		}
	}
}
