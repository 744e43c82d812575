/*
 * Converts Regex values to and from JSON strings; reading builds the pattern with no RegexOptions
 * and writing emits only the pattern text, so options do not round-trip.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace garrito
{
	public class RegexJsonConverter : JsonConverter<Regex>
	{
		public override Regex? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
		{
			string s = reader.GetString()!;

			if (s == null)
				return null;

			try
			{
				return new Regex(s);
			}
			catch
			{
				// Any construction failure becomes a JsonException.
				throw new JsonException($"Regex '{s}' could not be parsed.");
			}
		}

		public override void Write(Utf8JsonWriter writer, Regex? value, JsonSerializerOptions options)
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
