using System.Collections.Generic;
using System.Net;

namespace Rebex.Net
{
	/// <summary>
	/// A helper class that groups mail message collections together, which represents the result of
	/// <see href="https://learn.microsoft.com/en-us/graph/api/mailfolder-list-messages?view=graph-rest-1.0&amp;tabs=http">HTTP GET /me/mailFolders/{id}/messages</see>.
	/// </summary>
	/// <remarks>
	/// <para>This class is intentionally non-public as a simple type abstraction of Json response.</para>
	/// </remarks>
	class GraphApiMailFolders
	{
		/// <summary>
		/// Represents a collection of messages.
		/// </summary>
		/// <remarks>
		/// <para>This option is available by default.</para>
		/// <para>This option is available in Microsoft Graph v1.0 endpoint.</para>
		/// <para>This option is available in Microsoft Graph beta endpoint.</para>
		/// </remarks>
		public IList<GraphApiMessageResponse> Value { get; } = new List<GraphApiMessageResponse>();
	}

	/// <summary>
	/// A helper class for deserializing message collections.
	/// </summary>
	static class GraphApiMailFoldersJsonSerializer
	{
		public static GraphApiMailFolders Deserialize(string jsonValue, GraphMessageFields messageFields)
		{
			JsonObject json;
			try
			{
				// Parse failures are rewrapped as a protocol violation that keeps the raw response
				// for diagnostics.
				json = JsonObject.Parse(jsonValue);
			}
			catch (ProtocolViolationException ex)
			{
				throw GraphException.CreateProtocolViolation("Invalid Graph API response.", ex, jsonValue);
			}

			var result = new GraphApiMailFolders();
			// The reply must have a "value" member to enumerate; each message is parsed for the
			// requested fields only.
			foreach (JsonValue item in ((JsonValue)json)["value"])
			{
				result.Value.Add(GraphApiMessageResponseJsonSerializer.Deserialize(item, messageFields));
			}

			return result;
		}
	}
}
