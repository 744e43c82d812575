/*
 * Holds the fixed strings the Graph code shares. GraphMessages has the message texts and GraphApi
 * has the request pieces: path segment names, HTTP verbs, content types and header names. All of
 * them are const, so their values are compiled into every place that uses them.
 */
namespace Rebex.Net
{
	internal static class GraphMessages
	{
		public const string Unspecified = "<unspecified>";
		public const string Unknown = "<unknown>";
		public const string ObjectDisposed = "Graph object was disposed.";
		public const string NoSearchParameter = "At least one search parameter must be specified.";
		public const string InvalidRange = "Lower bound is greater that upper bound.";
		public const string LoginFailedImpersonation = "Login failed. If using OAuth in unattended (app-only) mode, please ensure the Graph Impersonation is configured.";
		public const string LoginFailedPermission = "Login failed. The User.Read or Mail.Read permission is required. To skip the OAuth token check, disable the ValidateOAuthToken option.";
		/// <summary>
		/// These four are composite format strings for String.Format. MethodFailed needs two
		/// arguments ({0} and {1}), and the other three need one each.
		/// </summary>
		public const string MethodFailed = "{0} failed: {1}";
		public const string ExecutingMethod = "Executing {0} method.";
		public const string MethodSucceeded = "{0} succeeded.";
		public const string NotTokenBased = "Authentication method '{0}' is not token-based.";
	}

	internal static class GraphApi
	{
		/// <summary>
		/// Path and action names are mixed case, such as sendMail and mailFolders, and are kept
		/// exactly as written.
		/// </summary>
		public const string Me = "me";
		public const string Id = "id";
		public const string Users = "users";
		public const string Send = "send";
		public const string SendMail = "sendMail";
		public const string MailFolders = "mailFolders";
		public const string ChildFolders = "childFolders";
		public const string Messages = "messages";
		public const string Attachments = "attachments";
		public const string Move = "move";
		public const string PermanentDelete = "permanentDelete";
		/// <summary>
		/// HTTP method tokens, in upper case.
		/// </summary>
		public const string MethodGet = "GET";
		public const string MethodPost = "POST";
		public const string MethodPatch = "PATCH";
		public const string MethodDelete = "DELETE";
		/// <summary>
		/// Bearer is the scheme name written before an OAuth access token in an Authorization
		/// header.
		/// </summary>
		public const string BearerScheme = "Bearer";
		public const string JsonContentType = "application/json";
		public const string TextContentType = "text/plain";
		public const string BodyContentTypeHeader = "outlook.body-content-type";
		public const string RequestIdHeader = "request-id";
		public const string ClientRequestIdHeader = "client-request-id";
		public const string DiagnosticHeader = "x-ms-ags-diagnostic";
	}
}
