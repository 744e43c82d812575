using System;

namespace Rebex.Net
{
	/// <summary>
	/// Error coming from JSON deserialization of Graph errors.
	/// </summary>
	/// <remarks>
	/// <para>This class is intentionally non-public as a simple type abstraction of ResponseError.</para>
	/// </remarks>
	class GraphApiError
	{
		public string Code { get; set; }
		public string Message { get; set; }
		public JsonObject InnerError { get; set; }
		public JsonArray Details { get; set; }
	}

	/// <summary>
	/// A helper class for serialize/deserialize Graph API errors.
	/// </summary>
	static class GraphApiErrorJsonSerializer
	{
		public static GraphApiError Deserialize(string jsonValue)
		{
			// Returns null when the body has no "error" member; input that is not valid JSON is
			// left to JsonObject.Parse to report.
			JsonValue value = ((JsonValue)JsonObject.Parse(jsonValue))["error"];
			if (value == null)
			{
				return null;
			}

			// structured Graph error
			var result = new GraphApiError();
			// An "error" that is not an object keeps its raw JSON text as the message, with no
			// code.
			if (value.JsonValueType == JsonValueType.Object)
			{
				result.Code = (string)value["code"];
				result.Message = (string)value["message"];
				result.InnerError = value["innererror"] as JsonObject;
				result.Details = value["details"] as JsonArray;
			}
			else
			{
				result.Message = jsonValue.Substring(value.TokenStart, value.TokenEnd - value.TokenStart);
			}
			return result;
		}
	}
}
