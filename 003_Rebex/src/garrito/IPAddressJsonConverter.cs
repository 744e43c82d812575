/*
 * Converts IPAddress values to and from JSON strings: reading parses the text with
 * IPAddress.TryParse, writing emits the address's ToString form, and null maps to JSON null in
 * both directions.
 */
using System;
using System.Net;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace garrito
{
	public class IPAddressJsonConverter : JsonConverter<IPAddress>
	{
		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(IPAddress);
		}

		public override IPAddress? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
		{
			string s = reader.GetString()!;

			if (s == null)
				return null;

			// Text that does not parse throws ArgumentException quoting the input.
			if (!IPAddress.TryParse(s, out IPAddress? address))
				throw new ArgumentException($"IP address '{s}' could not be parsed.");

			return address;
		}

		public override void Write(Utf8JsonWriter writer, IPAddress? value, JsonSerializerOptions options)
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
