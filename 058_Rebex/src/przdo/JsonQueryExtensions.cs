/*
 * Runs a JMESPath expression over a JSON string using JsonCons and returns the result as compact
 * UTF-8 JSON text.
 */
namespace przdo;

using System.Text;
using System.Text.Json;
using JsonCons.JmesPath;

public static class JsonQueryExtensions
{
	public static string QueryJmesPath(this string jsonString, string jmespath)
	{
		// parse json
		JsonElement element = JsonDocument.Parse(jsonString).RootElement;
		JsonDocument queryResult = JsonTransformer.Transform(element, jmespath);

		using var memoryStream = new System.IO.MemoryStream();
		using (Utf8JsonWriter writer = new Utf8JsonWriter(memoryStream))
		{
			queryResult.RootElement.WriteTo(writer);
			writer.Flush();
		}

		// GetBuffer can be longer than the data written, so the Length limits decoding to the
		// written bytes.
		return Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
	}
}
