/*
 * Connects to a Microsoft Graph server, logs in with an OAuth token and reads or creates mail
 * folders. ConnectCoreAsync opens the channel and sends one probe request, turning transport
 * errors and unexpected status codes into GraphException; CompleteConnectAsync then tidies the
 * channel. HandleOAuth2Async stores the bearer header and, unless validation is turned off, tries
 * up to three GET requests to confirm the token before setting UserName and IsAuthenticated. The
 * folder methods reuse the instance's urlBuilder, rawRequestBuffer and httpClient headers: each
 * rebuilds its URL from InitializeUser, prepares the request, calls DoRequestAsync and parses the
 * JSON reply.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Rebex.Net
{
    /// <summary>
    /// Represents a Microsoft Graph client.
    /// </summary>
    public partial class GraphClient : NetworkSession
    {
        /// <summary>
        /// Socket, proxy and TLS authentication failures while connecting all become
        /// ConnectFailure. The secure flag is used only to explain a redirect to https.
        /// </summary>
        private async Task ConnectCoreAsync(IHttpChannel channel, bool secure)
        {
            try
            {
                await channel.ConnectAsync().ConfigureAwait(false);
            }
            catch (SocketException e)
            {
                throw new GraphException(e.Message, e, GraphExceptionStatus.ConnectFailure);
            }
            catch (ProxySocketException e)
            {
                throw new GraphException(e.Message, e, GraphExceptionStatus.ConnectFailure);
            }
            catch (System.Security.Authentication.AuthenticationException e)
            {
                throw new GraphException(e.Message, e, GraphExceptionStatus.ConnectFailure);
            }

            RawHttpResponse response;

            try
            {
                // The probe asks for the same user resource that token validation uses later, but
                // only the status code and headers are judged here.
                channel.SetRequestUri((string)this.urlBuilder.InitializeUser());

                response = await channel.GetResponseAsync().ConfigureAwait(false);
            }
            catch (System.Net.Http.HttpRequestException e)
            {
                throw new GraphException(e.Message, e, GraphExceptionStatus.OperationFailure);
            }
            catch (WebException e)
            {
                throw new GraphException(e.Message, e, GraphExceptionStatus.OperationFailure);
            }

            // 200, 401 and 403 all let the connect finish, so a missing or rejected token does not
            // fail at this stage. 429, 503 and 504 become ApplicationThrottled, and every other
            // status throws UnexpectedResponse; the default label sitting before the OK cases does
            // not change which case matches.
            switch (response.StatusCode)
            {
                case HttpStatusCode.TooManyRequests:
                case HttpStatusCode.ServiceUnavailable:
                case HttpStatusCode.GatewayTimeout:
                    {
                        //429/503/504: Too many request/Timeout - a client application might back off and try again
                        throw GraphException.Create("Application has been throttled.", response, GraphExceptionStatus.ApplicationThrottled, null, null);
                    }
                default:
                    {
                        int statusCode = (int)response.StatusCode;

                        if (statusCode >= 300 && statusCode <= 309)
                        {
                            //If 3xx, check for redirect to secure location
                            string location = response.Headers["Location"];

                            if (!secure && location != null && location.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                            {
                                throw new GraphException("Server requires secure connection.", GraphExceptionStatus.OperationFailure);
                            }
                        }

                        //If any other code, we cannot retry
                        var exceptionText = "An unexpected server response received.";

                        // A reply without the x-ms-ags-diagnostic header gets an extra hint that
                        // the server may not be Graph.
                        if (response.Headers["x-ms-ags-diagnostic"] == null)
                        {
                            exceptionText += " Make sure you are connecting to a Microsoft Graph server.";
                        }

                        throw GraphException.Create(exceptionText, response, GraphExceptionStatus.UnexpectedResponse, null, null);
                    }
                case HttpStatusCode.OK:
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                    {
                        //Continue analyze the response
                        break;
                    }
            }

            // The body is read and then the response is closed; its content is not inspected.
            await response.ReadContentAsync().ConfigureAwait(false);
            await response.CloseAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// IsCompletedSuccessfully is false for a faulted, canceled or still-running task, so in
        /// all those cases the channel is disposed. connectingChannel is cleared whether or not
        /// disposal happened, unless DisposeAsync throws.
        /// </summary>
        private async Task CompleteConnectAsync(Task connectTask, IHttpChannel channel)
        {
            if (!connectTask.IsCompletedSuccessfully)
            {
                await channel.DisposeAsync().ConfigureAwait(false);
            }

            this.connectingChannel = null;
        }

        private async Task<object> HandleOAuth2Async(string accessToken)
        {
            // The header is set before any check, so the validation requests below already send
            // the token.
            this.authorization = "Bearer " + accessToken;

            if (!this.Settings.ValidateOAuthToken)
            {
                // Without validation the server is not contacted, IsAuthenticated becomes true and
                // UserName is left unchanged.
                this.WriteLog(LogLevel.Info, "Graph", "Skipping OAuth token validation.");
                this.IsAuthenticated = true;
                return GraphClient.NoResult;
            }

            this.WriteLog(LogLevel.Info, "Graph", "Authenticating to server using OAuth 2.0.");
            {
                // GET /me: If the caller is a user: https://docs.microsoft.com/en-us/graph/api/user-get
                // GET /users/{id | userPrincipalName}: If the caller is an app: https://docs.microsoft.com/en-us/graph/api/user-get

                // NOTE: Routinely, one of the following request will succeed. However, we try all three
                // requests before giving up in order to be more resilient to possible changes in Graph API.

                bool authenticated = false;
                // user is filled only when the first request succeeds; the later attempts confirm
                // access but return no profile.
                UserInfo user = null;

                {
                    try
                    {
                        this.PrepareGetRequest((string)this.urlBuilder.InitializeUser());
                        string response = await this.DoRequestAsync(null).ConfigureAwait(false);
                        user = UserInfoParser.Parse(response);

                        authenticated = true;
                    }
                    catch (GraphException ex)
                    {
                        // Errors with no protocol error kind, or an InvalidAuthenticationToken
                        // code, end login at once. Any other protocol error lets the next attempt
                        // run.
                        if (ex.ProtocolErrorKind == GraphProtocolErrorKind.None || string.Equals(ex.ProtocolCode, "InvalidAuthenticationToken"))
                        {
                            throw;
                        }

                        // A BadRequest about the delegated flow with no Impersonation configured
                        // is rethrown with a message pointing at that setting, keeping the
                        // original code and message.
                        if (string.Equals(ex.ProtocolCode, "BadRequest") && this.Settings.Impersonation == null && ex.ProtocolMessage.Contains("is only valid with delegated authentication flow", StringComparison.Ordinal))
                        {
                            throw new GraphException("Login failed. If using OAuth in unattended (app-only) mode, please ensure the Graph Impersonation is configured.", ex, GraphExceptionStatus.OperationFailure, ex.ProtocolCode, ex.ProtocolMessage);
                        }
                    }
                }

                if (!authenticated)
                {
                    // We download just "Id" of the inbox folder.

                    try
                    {
                        // The second attempt reads only the Id of the inbox folder.
                        this.PrepareGetRequest((string)this.urlBuilder.InitializeUser().Resource("mailFolders", GraphFolderId.Inbox.Id, null).FilteringMessageFields(GraphMessageFields.Id));
                        await this.DoRequestAsync(null)
                            .ConfigureAwait(false);

                        authenticated = true;
                    }
                    catch (GraphException ex)
                    {
                        if (ex.ProtocolErrorKind == GraphProtocolErrorKind.None || string.Equals(ex.ProtocolCode, "InvalidAuthenticationToken"))
                        {
                            throw;
                        }
                    }
                }

                if (!authenticated)
                {
                    // We download just "Id" of a single message.

                    try
                    {
                        // The third attempt reads the Id of at most one message.
                        this.PrepareGetRequest((string)this.urlBuilder.InitializeUser().Resource("messages", null, null).FilteringMessageFields(GraphMessageFields.Id).PageView(GraphPageView.SingleItem));
                        await this.DoRequestAsync(null)
                            .ConfigureAwait(false);

                        authenticated = true;
                    }
                    catch (GraphException ex)
                    {
                        if (ex.ProtocolErrorKind == GraphProtocolErrorKind.None || string.Equals(ex.ProtocolCode, "InvalidAuthenticationToken"))
                        {
                            throw;
                        }

                        // This is the last attempt, so access-denied codes become a message naming
                        // the needed permissions and every other error is rethrown.
                        if (string.Equals(ex.ProtocolCode, "ErrorAccessDenied") || string.Equals(ex.ProtocolCode, "Authorization_RequestDenied"))
                        {
                            throw new GraphException("Login failed. The User.Read or Mail.Read permission is required. To skip the OAuth token check, disable the ValidateOAuthToken option.", ex, GraphExceptionStatus.OperationFailure, ex.ProtocolCode, ex.ProtocolMessage);
                        }

                        throw;
                    }
                }

                // When the second or third request succeeded, an empty UserInfo stands in so the
                // name and log code below need no null checks.
                user = user ?? new UserInfo();

                // Mail is preferred; UserPrincipalName is used when Mail is null or empty.
                this.UserName = string.IsNullOrEmpty(user.Mail) ? user.UserPrincipalName : user.Mail;

                // The logged name falls back to the Impersonation setting, then to "<unknown>".
                string from = this.UserName ?? this.Settings.Impersonation ?? "<unknown>";

                if (string.IsNullOrEmpty(user.DisplayName))
                {
                    this.WriteLogFormat(LogLevel.Info, "Graph", "Authenticated as {0}.", from);
                }
                else
                {
                    this.WriteLogFormat(LogLevel.Info, "Graph", "Authenticated as {0} ({1}).", from, user.DisplayName);
                }

                this.IsAuthenticated = true;
                return GraphClient.NoResult;
            }
        }

        /// <summary>
        /// Requests mailFolders/{id} for the current user; folderId must not be null because its Id
        /// is read directly.
        /// </summary>
        private async Task<GraphFolderInfo> GetFolderInfoCoreAsync(GraphFolderId folderId)
        {
            this.urlBuilder.InitializeUser().Resource("mailFolders", folderId.Id, null);
            this.PrepareGetRequest((string)this.urlBuilder);

            var response = await this.DoRequestAsync(null)
                .ConfigureAwait(false);

            return new GraphFolderInfo(FolderInfoParser.Parse(response));
        }

        private async Task<GraphFolderCollection> GetFoldersCoreAsync(GraphFolderId folderId, GraphPageView pageView)
        {
            // A null folderId lists top-level folders; otherwise the URL becomes the childFolders
            // of that folder.
            this.urlBuilder.InitializeUser().Resource("mailFolders", null, null);

            if (folderId != null)
            {
                this.urlBuilder.Resource(folderId.Id, "childFolders", null);
            }

            // Hidden folders are included, and GraphPageView.Default applies when pageView is
            // null.
            this.urlBuilder.Parameter("includeHiddenFolders=true", null, null).PageView(pageView ?? GraphPageView.Default);
            this.PrepareGetRequest((string)this.urlBuilder);

            var response = await this.DoRequestAsync(null)
                .ConfigureAwait(false);

            var folders = FolderListParser.Parse(response);

            var res = new GraphFolderCollection();

            // Only the entries in this one response's Value are returned, in the order the server
            // sent them.
            foreach (var folder in folders.Value)
            {
                res.AddFolder(new GraphFolderInfo(folder));
            }

            return res;
        }

        /// <summary>
        /// POSTs a JSON body {"displayName":"..."} to the top-level folder list, or to the
        /// childFolders of parentFolderId when one is given.
        /// </summary>
        private async Task<GraphFolderInfo> CreateFolderCoreAsync(GraphFolderId parentFolderId, string displayName)
        {
            this.urlBuilder.InitializeUser().Resource("mailFolders", null, null);

            if (parentFolderId != null)
            {
                this.urlBuilder.Resource(parentFolderId.Id, "childFolders", null);
            }

            this.PreparePostRequest((string)this.urlBuilder);

            this.httpClient.Headers["Content-Type"] = "application/json";

            // The request buffer is shared, so it is cleared before the body is built.
            this.rawRequestBuffer.Clear();
            this.rawRequestBuffer.Append("{\"displayName\":\"");

            // displayName must not be null, because its Length is read.
            for (int i = 0; i < displayName.Length; i++)
            {
                char c = displayName[i];
                int code = c;

                if (code < ' ' || code >= 127 || c == '"' || c == '\\')
                {
                    this.rawRequestBuffer.AppendFormat(CultureInfo.InvariantCulture, "\\u{0:x4}", code);
                }
                else
                {
                    this.rawRequestBuffer.Append(c);
                }
            }

            this.rawRequestBuffer.Append("\"}");

            string jsonBody = this.rawRequestBuffer.ToString();

            // dump request to the log, if needed
            this.WriteLog(LogLevel.Debug, "Graph", "Payload: {0}", jsonBody);

            RequestBody dataToSend = new RequestBody();
            RequestBodyWriter.WriteString(dataToSend, jsonBody);

            var response = await this.DoRequestAsync(dataToSend)
                .ConfigureAwait(false);

            // The server's reply describing the new folder is parsed the same way as in
            // GetFolderInfoCoreAsync.
            return new GraphFolderInfo(FolderInfoParser.Parse(response));
        }
    }
}
