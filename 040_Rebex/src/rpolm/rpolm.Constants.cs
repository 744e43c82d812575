/*
 * Gathers internal constants: bit values that widen the public message-field flags, lowercase body
 * type names, user-facing error and log texts, and the path segments, HTTP verbs, media types and
 * header names of Graph requests.
 */
namespace rpolm {
using System;

#region InternalFlags
internal enum InternalFlags {
Flag10000 = 0x10000,
}
#endregion
#region BodyContentTypeNames
internal static class BodyContentTypeNames {

#region Constants (2)

/// <summary>
/// Lowercase names for the Text and Html members of GraphBodyContentType; Default has no name here.
/// </summary>
public const string Text = "text";
public const string Html = "html";
#endregion
}
#endregion
#region MessageFieldBits

internal static class MessageFieldBits {
#region fields (3)
#region Flags (3)

/// <summary>
/// These bits lie far above the public values 1 to 8, so they never collide with them; Envelope is
/// 0x10000000 | 1 | 2 = 0x10000003, distinct from Id | Subject = 3, and Info adds 0x20000000 and
/// 0x40000000 to give 0x70000003.
/// </summary>
public const Rebex.Net.GraphMessageFields EnvelopeBit = (Rebex.Net.GraphMessageFields)0x10000000;
public const Rebex.Net.GraphMessageFields InfoBit1 = (Rebex.Net.GraphMessageFields)0x20000000;
public const Rebex.Net.GraphMessageFields InfoBit2 = (Rebex.Net.GraphMessageFields)0x40000000;
#endregion
#endregion
}
#endregion
#region InternalCode

internal enum InternalCode {
Code0 = 0,
Code1 = 1,
Code2 = 2,
Code3 = 3,
Code4 = 4,
Code5 = 5,
Code6 = 6,
Code7 = 7,
Code8 = 8,
Code9 = 9,
Code10 = 10,
}
#endregion
#region Messages
/// <summary>
/// Texts shown to users; those with {0} and {1} are composite format strings, so MethodFailed with
/// "Send" and "timeout" yields "Send failed: timeout".
/// </summary>
internal static class Messages {
public const string Unspecified = "<unspecified>";
public const string Unknown = "<unknown>";
public const string ObjectDisposed = "Graph object was disposed.";
public const string NoSearchParameter = "At least one search parameter must be specified.";
public const string InvalidBounds = "Lower bound is greater that upper bound.";

public const string LoginFailedImpersonation = "Login failed. If using OAuth in unattended (app-only) mode, please ensure the Graph Impersonation is configured.";
public const string LoginFailedPermission = "Login failed. The User.Read or Mail.Read permission is required. To skip the OAuth token check, disable the ValidateOAuthToken option.";

public const string MethodFailed = "{0} failed: {1}";
public const string ExecutingMethod = "Executing {0} method.";
public const string MethodSucceeded = "{0} succeeded.";

public const string NotTokenBased = "Authentication method '{0}' is not token-based.";
}
#endregion
#region ApiNames
internal static class ApiNames {
#region Constants (22)

/// <summary>
/// Path segments and verbs; Get, Post, PATCH and Delete hold uppercase HTTP method names, Bearer is
/// the authorization scheme, and Json and PlainText are media types.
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
public const string Get = "GET";
public const string Post = "POST";
public const string PATCH = "PATCH";
public const string Delete = "DELETE";
public const string Bearer = "Bearer";
public const string Json = "application/json";
public const string PlainText = "text/plain";
public const string BodyContentType = "outlook.body-content-type";
public const string RequestId = "request-id";
public const string ClientRequestId = "client-request-id";
public const string Diagnostic = "x-ms-ags-diagnostic";
#endregion
}
#endregion
}
