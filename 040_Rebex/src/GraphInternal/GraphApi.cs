/*
 * Gathers fixed string literals in one static class: resource and action names, the four HTTP
 * verbs, the Content-Type and Authorization header names, the Bearer scheme and two media types.
 * Being const, each value is copied into calling code at compile time.
 */
namespace GraphInternal
{
    internal static class GraphApi
    {
        public const string Me = "me";
        public const string Id = "id";
        public const string Users = "users";
        public const string Send = "send";
        public const string SendMail = "sendMail";
        public const string MailFolders = "mailFolders";
        public const string ChildFolders = "childFolders";
        public const string Messages = "messages";
        public const string Move = "move";
        public const string MethodGet = "GET";
        public const string MethodPost = "POST";
        public const string MethodPatch = "PATCH";
        public const string MethodDelete = "DELETE";
        public const string ContentTypeHeader = "Content-Type";
        public const string AuthorizationHeader = "Authorization";
        /// <summary>
        /// Holds only the scheme word with no trailing space, so any separator before a token has
        /// to be added where the header is built.
        /// </summary>
        public const string BearerScheme = "Bearer";
        public const string JsonContentType = "application/json";
        public const string TextPlainContentType = "text/plain";
    }
}
