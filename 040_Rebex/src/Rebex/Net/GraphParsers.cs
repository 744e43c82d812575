using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

// The response parsers that GraphClient calls, on System.Text.Json (the first commit's parsers in alvodor stand on
// the hidden-name JSON reader aiojf, which stands nowhere).
namespace Rebex.Net
{
	internal static class GraphJson
	{
		public static JsonObject ParseObject(string content)
		{
			try
			{
				return JsonNode.Parse(content) as JsonObject ?? throw new GraphException("The server's response is no JSON object.", GraphExceptionStatus.ParsingError);
			}
			catch (JsonException e)
			{
				throw new GraphException("The server's response could not be parsed: " + e.Message, e, GraphExceptionStatus.ParsingError);
			}
		}

		public static List<JsonObject> ParseList(string content)
		{
			var list = ParseObject(content)["value"] as JsonArray ?? throw new GraphException("The server's response holds no list.", GraphExceptionStatus.ParsingError);
			return list.Select(item => item.AsObject()).ToList();
		}
	}

	internal sealed class UserInfo
	{
		public string Mail { get; set; }
		public string UserPrincipalName { get; set; }
		public string DisplayName { get; set; }
	}

	internal static class UserInfoParser
	{
		public static UserInfo Parse(string content)
		{
			var json = GraphJson.ParseObject(content);
			return new UserInfo { Mail = (string)json["mail"], UserPrincipalName = (string)json["userPrincipalName"], DisplayName = (string)json["displayName"] };
		}
	}

	internal static class FolderInfoParser
	{
		public static JsonObject Parse(string content) => GraphJson.ParseObject(content);
	}

	internal sealed class FolderList
	{
		public List<JsonObject> Value { get; set; }
	}

	internal static class FolderListParser
	{
		public static FolderList Parse(string content) => new FolderList { Value = GraphJson.ParseList(content) };
	}

	internal static class GraphMessageParser
	{
		public static JsonObject Parse(string content, GraphMessageFields fields) => GraphJson.ParseObject(content);
	}

	internal sealed class GraphMessageList
	{
		public List<JsonObject> Messages { get; set; }
	}

	internal static class GraphMessageListParser
	{
		public static GraphMessageList Parse(string content, GraphMessageFields fields) => new GraphMessageList { Messages = GraphJson.ParseList(content) };
	}

	internal sealed class GraphAttachmentData
	{
		public string ODataType { get; set; }
		public string Id { get; set; }
		public string Name { get; set; }
		public string ContentType { get; set; }
		public string ContentId { get; set; }
		public string ContentLocation { get; set; }
		public string ContentBytes { get; set; }
	}

	internal static class GraphAttachmentParser
	{
		public static GraphAttachmentData Parse(string content)
		{
			var json = GraphJson.ParseObject(content);
			return new GraphAttachmentData
			{
				ODataType = (string)json["@odata.type"],
				Id = (string)json["id"],
				Name = (string)json["name"],
				ContentType = (string)json["contentType"],
				ContentId = (string)json["contentId"],
				ContentLocation = (string)json["contentLocation"],
				ContentBytes = (string)json["contentBytes"],
			};
		}
	}
}
