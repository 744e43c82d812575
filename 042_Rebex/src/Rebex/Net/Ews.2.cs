/*
 * Private helpers of the EWS client that build and send FindItem and GetItem requests, run public
 * operations through a wrapper that logs and classifies errors, probe whether a server is
 * Exchange, open and close the HTTP channel, and pass task outcomes to completion sources.
 * VerifyServerAsync stores m_httpChannel and m_serviceClient. The request methods and ExecuteAsync
 * then use them, and CloseChannelAsync clears them. Requests take their item shape from field
 * groups, and the properties they ask for depend on the detected server version. Each reply is
 * unwrapped by GetResponseMessage before its contents are checked.
 */
using System;
using System.Net;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

using Rebex.IO;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Implements the client side of the Exchange Web Services (EWS) protocol.
	/// </summary>
	public partial class Ews : NetworkSession, IEwsServiceClient, IDisposable, IEwsSession
	{
		/// <summary>
		/// Finds items in the specified folder and returns the root folder element of the response.
		/// </summary>
		private async Task<FindItemParent> FindItemsCoreAsync(EwsFolderId folderId, EwsItemFields fields, EwsListView view, EwsSearchParameter searchParameter, string queryString)
		{
			ItemShapeInfo shape = GetItemShape(fields, false);

			FindItemRequest request = new FindItemRequest();
			request.ParentFolderIds = CreateFolderIds(folderId);
			request.ItemShape = new ItemResponseShape();
			request.ItemShape.BaseShape = GetBaseShape(shape);
			// The property list depends on m_serverInfo.Version, so the same fields can produce
			// different requests on different server versions.
			request.ItemShape.AdditionalProperties = shape.GetProperties(m_serverInfo.Version).ToArray();
			request.Traversal = ItemQueryTraversal.Shallow;
			request.SortOrder = CreateSortOrder(view.SortParameters);

			EwsPageView pageView = view.PageView;
			// Before Exchange 2013 a Paging element is always sent. A null view becomes the
			// default view, and an effective page size of, say, 5000 is passed through
			// EwsPageView.Limit because it is above 1000. On newer servers a null view sends no
			// Paging element.
			if (m_serverInfo.Version < ExchangeVersion.Exchange2013)
			{
				if (pageView == null)
				{
					pageView = EwsPageView.DefaultView;
				}
				else if (pageView.EffectivePageSize > 1000)
				{
					pageView = EwsPageView.Limit(pageView);
				}
			}

			if (pageView != null)
			{
				request.Paging = pageView.ToPagingElement();
			}

			if (searchParameter != null)
			{
				// Prepare runs with the session time zone before Expression is read, so the
				// restriction reflects that time zone.
				searchParameter.Prepare(m_settings.TimeZone);
				request.Restriction = new Restriction();
				request.Restriction.Item = searchParameter.Expression;
			}

			if (queryString != null)
			{
				QueryString query = new QueryString();
				query.Value = queryString;
				request.QueryString = query;
			}

			FindItemResponseMessage message = GetResponseMessage<FindItemResponseMessage>(await m_serviceClient.FindItemAsync(request).ConfigureAwait(false));
			if (message.RootFolder == null)
			{
				throw new EwsException("Folder missing in response.", EwsExceptionStatus.UnexpectedResponse);
			}

			// Responses whose Items is null or not an ArrayOfRealItems are rejected. The caller
			// receives the whole root folder, not this cast array.
			ArrayOfRealItems items = message.RootFolder.Items as ArrayOfRealItems;
			if (items == null)
			{
				throw new EwsException("Items missing in response.", EwsExceptionStatus.UnexpectedResponse);
			}

			return message.RootFolder;
		}

		/// <summary>
		/// Retrieves an item and converts it to the item info object.
		/// </summary>
		private async Task<TItemInfo> GetItemInfoAsync<TItemType, TItemInfo>(EwsItemId id, ItemShapeInfo shape, ItemInfoLoader<TItemInfo> loader, ItemInfoFactory<TItemType, TItemInfo> factory)
			where TItemType : ItemBase
			where TItemInfo : EwsItemInfo
		{
			// With no shape, the loader performs the whole retrieval and the factory is not
			// called.
			if (shape == null)
			{
				return await loader(id).ConfigureAwait(false);
			}

			PropertyPath[] properties = shape.GetProperties(m_serverInfo.Version).ToArray();

			TItemType item;
			// When the only field group is Id or Minimal, the request uses IdOnly and sends no
			// additional properties. Every other combination uses the derived base shape plus the
			// version-specific properties.
			if (shape.FieldGroups.Count == 1 && (shape.FieldGroups[0] == ItemFieldGroup.Id || shape.FieldGroups[0] == ItemFieldGroup.Minimal))
			{
				item = await GetItemCoreAsync<TItemType>(id, BaseShape.IdOnly, false, null).ConfigureAwait(false);
			}
			else
			{
				item = await GetItemCoreAsync<TItemType>(id, GetBaseShape(shape), false, properties).ConfigureAwait(false);
			}

			return factory(item);
		}

		/// <summary>
		/// Retrieves a single item from the server.
		/// </summary>
		private async Task<TItem> GetItemCoreAsync<TItem>(EwsItemId id, BaseShape baseShape, bool includeMimeContent, PropertyPath[] additionalProperties)
			where TItem : ItemBase
		{
			ItemIdElement itemId = CreateItemId(id);

			ItemResponseShape shape = new ItemResponseShape();
			shape.IncludeMimeContent = includeMimeContent;
			// The Specified flag is set so that IncludeMimeContent is sent even when it is false.
			shape.IncludeMimeContentSpecified = true;
			shape.BaseShape = baseShape;
			shape.AdditionalProperties = additionalProperties;

			GetItemRequest request = new GetItemRequest();
			request.ItemIds = new BaseItemId[] { itemId };
			request.ItemShape = shape;

			ItemInfoResponseMessage message = GetResponseMessage<ItemInfoResponseMessage>(await m_serviceClient.GetItemAsync(request).ConfigureAwait(false));
			return GetSingleItem<TItem>(message.Items);
		}

		/// <summary>
		/// Executes an operation with logging and error classification.
		/// </summary>
		private async Task<T> ExecuteAsync<T>(string methodName, Func<Task<T>> operation, OperationType operationType)
		{
			WriteLog(LogLevel.Info, "EWS", "Executing {0} method.", methodName);
			// The flag becomes true only after the operation returns, so the finally block logs
			// success only then. Failures are logged in the catch block instead.
			bool succeeded = false;
			try
			{
				try
				{
					using (IDisposable scope = EnterOperation(operationType))
					{
						// The client field is read once into a local. When no client exists,
						// settings are skipped but the operation still runs.
						ServiceClient client = m_serviceClient;
						if (client != null)
						{
							ApplyClientSettings(client, m_settings);
							ApplyRequestSettings(client, m_settings);
						}

						T result = await operation().ConfigureAwait(false);
						succeeded = true;
						return result;
					}
				}
				catch (ObjectDisposedException)
				{
					// ObjectDisposedException propagates unchanged, without logging or wrapping.
					throw;
				}
				catch (Exception ex)
				{
					// Exceptions other than EwsException are always logged and wrapped with
					// UnclassifiableError status. An EwsException is rethrown as is and logged
					// only when ShouldBeLogged returns true.
					EwsException ewsException = ex as EwsException;
					if (ewsException == null)
					{
						WriteLog(LogLevel.Error, "EWS", "{0} failed: {1}", methodName, ex);
						throw new EwsException(ex.Message, ex, EwsExceptionStatus.UnclassifiableError);
					}

					if (ewsException.ShouldBeLogged())
					{
						WriteLog(LogLevel.Error, "EWS", "{0} failed: {1}", methodName, ex);
					}
					throw;
				}
			}
			finally
			{
				if (succeeded)
				{
					WriteLog(LogLevel.Info, "EWS", "{0} succeeded.", methodName);
				}
			}
		}

		/// <summary>
		/// Retrieves the root folder; an unauthorized protocol error is tolerated.
		/// </summary>
		private async Task CheckRootFolderAccessAsync()
		{
			try
			{
				await GetFolderCoreAsync(EwsFolderId.Root, BaseShape.IdOnly).ConfigureAwait(false);
			}
			catch (EwsException ex)
			{
				WebException webException = ex.InnerException as WebException;
				// The error is tolerated only when its inner exception is a WebException with
				// ProtocolError status and the HTTP status is 401. Any other EwsException,
				// including one with no inner exception, is rethrown.
				if (webException == null || webException.Status != WebExceptionStatus.ProtocolError || (int)ex.HttpStatus != 401)
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Closes the current channel and releases the service client.
		/// </summary>
		private async Task CloseChannelAsync()
		{
			// The connected flag and client are cleared before the await. If CloseAsync throws,
			// m_httpChannel still holds the channel.
			m_isConnected = false;
			m_serviceClient = null;

			HttpChannel channel = m_httpChannel;
			if (channel != null)
			{
				await channel.CloseAsync().ConfigureAwait(false);
			}

			m_httpChannel = null;
		}

		/// <summary>
		/// Verifies if connected service is EWS.
		/// </summary>
		/// <exception cref="EwsException"> When the server is not EWS / MS Exchange.</exception>
		private async Task VerifyServerAsync(Uri serverUri, HttpChannel channel)
		{
			await channel.OpenAsync().ConfigureAwait(false);

			// A leaf certificate with common name outlook.com marks a cloud server. That path
			// skips the HEAD probe and version detection and forces OAuth.
			bool isCloudServer = channel.TlsSocket != null && channel.TlsSocket.ServerCertificate.LeafCertificate.GetCommonName() == "outlook.com";
			if (isCloudServer)
			{
				m_httpChannel = channel;
				m_serviceClient = CreateServiceClient(channel, ServiceEndpointKind.Cloud);
				m_oauthEnabled = true;
				m_authenticationMethod = AuthenticationMethod.OAuth;
				return;
			}

			// The leading slash makes the path replace any path already in serverUri.
			Uri service = new Uri(serverUri, "/EWS/Services.wsdl");
			channel.SetPath(service.AbsolutePath);
			channel.Method = "HEAD";

			HttpChannelResponse response;
			try
			{
				response = await channel.GetResponseAsync().ConfigureAwait(false);
			}
			catch (WebException ex)
			{
				// When the probe fails, the channel and client are not stored.
				throw new EwsException(ex.Message, ex, EwsExceptionStatus.OperationFailure);
			}

			// The channel and client are stored before the status is checked, so they stay set
			// even when the default branch throws.
			m_httpChannel = channel;
			m_serviceClient = CreateServiceClient(channel, ServiceEndpointKind.OnPremises);

			switch (response.StatusCode)
			{
				// A 401 reply still counts as Exchange, but the server version is not detected.
				// For 200 and 403, DetectServerVersionAsync runs after m_serviceClient has been
				// set just above.
				case HttpStatusCode.Unauthorized:
					m_authenticationMethod = channel.AuthenticationMethod;
					break;
				case HttpStatusCode.OK:
				case HttpStatusCode.Forbidden:
					await DetectServerVersionAsync().ConfigureAwait(false);
					m_authenticationMethod = channel.AuthenticationMethod;
					break;
				default:
					throw new EwsException("Not an Exchange server.", EwsExceptionStatus.OperationFailure);
			}

			// The header is compared case-insensitively. A missing header gives false.
			m_oauthEnabled = string.Equals(response.Headers["X-OAuth-Enabled"], "True", StringComparison.OrdinalIgnoreCase);
			WriteLog(LogLevel.Info, "EWS", "Server supports OAuth 2.0: {0}", m_oauthEnabled);
		}

		/// <summary>
		/// Passes the outcome of a finished task to a completion source.
		/// </summary>
		private static void CompleteFrom<T>(TaskCompletionSource<T> completion, Task<T> task)
		{
			switch (task.Status)
			{
				case TaskStatus.Canceled:
					completion.SetCanceled();
					break;
				case TaskStatus.Faulted:
					// The AggregateException is unwrapped to its first inner exception so awaiters
					// of the completion see the original error.
					if (task.Exception.InnerException != null)
					{
						completion.SetException(task.Exception.InnerException);
					}
					else
					{
						completion.SetException(task.Exception);
					}
					break;
				case TaskStatus.RanToCompletion:
					completion.SetResult(task.Result);
					break;
				// A task that has not finished yet leads to an InvalidOperationException on the
				// completion, so callers must pass only completed tasks.
				default:
					completion.SetException(new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Unexpected task state '{0}'.", task.Status)));
					break;
			}
		}

		/// <summary>
		/// Passes the outcome of a finished task without result to a completion source.
		/// </summary>
		private static void CompleteFrom(TaskCompletionSource<object> completion, Task task)
		{
			switch (task.Status)
			{
				case TaskStatus.Canceled:
					completion.SetCanceled();
					return;
				case TaskStatus.Faulted:
					if (task.Exception.InnerException != null)
					{
						completion.SetException(task.Exception.InnerException);
						return;
					}
					completion.SetException(task.Exception);
					return;
				case TaskStatus.RanToCompletion:
					// A task without a result completes the source with null.
					completion.SetResult(null);
					return;
				default:
					completion.SetException(new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Unexpected task state '{0}'.", task.Status)));
					return;
			}
		}

		/// <summary>
		/// Wraps a typed callback into a callback accepting an object.
		/// </summary>
		private static Action<object> ToObjectAction<T>(Action<T> action)
		{
			// The cast throws InvalidCastException when state is not a T. A null state reaches the
			// action as null for reference types, but throws NullReferenceException when T is a
			// value type.
			return delegate (object state)
			{
				action((T)state);
			};
		}
	}
}
