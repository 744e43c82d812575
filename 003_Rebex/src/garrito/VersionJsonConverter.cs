/*
 * Converts System.Version values to and from JSON strings, using Version.TryParse on read and
 * ToString on write, with null as JSON null.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace garrito
{
	public class VersionJsonConverter : JsonConverter<Version>
	{
		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(Version);
		}

		public override Version? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
		{
			string s = reader.GetString()!;

			if (s == null)
				return null;

			// Version.TryParse needs two to four numeric components, so text such as "1" fails and
			// throws ArgumentException.
			if (!Version.TryParse(s, out Version? version))
				throw new ArgumentException($"Version '{s}' could not be parsed.");

			return version;
		}

		public override void Write(Utf8JsonWriter writer, Version? value, JsonSerializerOptions options)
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
