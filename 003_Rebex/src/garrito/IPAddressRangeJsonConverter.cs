/*
 * Converts NetTools IPAddressRange values to and from JSON strings, parsing with
 * IPAddressRange.TryParse on read and writing the range's ToString text, with null passed through
 * as JSON null.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using NetTools;

namespace garrito
{
	public class IPAddressRangeJsonConverter : JsonConverter<IPAddressRange>
	{
		public override IPAddressRange? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
		{
			string s = reader.GetString()!;

			if (s == null)
				return null;

			// Invalid range text throws JsonException.
			if (!IPAddressRange.TryParse(s, out IPAddressRange? range))
				throw new JsonException($"IP address '{s}' could not be parsed.");

			return range;
		}

		public override void Write(Utf8JsonWriter writer, IPAddressRange? value, JsonSerializerOptions options)
		{
			if (value == null)
			{
				writer.WriteNullValue();
				return;
			}

			writer.WriteStringValue(value.ToString());
		}
	}
}
