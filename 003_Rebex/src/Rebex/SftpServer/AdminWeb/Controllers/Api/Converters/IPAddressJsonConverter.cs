/*
 * Writes an IPAddress as its text form and reads it back with IPAddress.TryParse, which takes IPv4
 * or IPv6 text; JSON null maps to null in both directions.
 */
using System;
using System.Net;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Rebex.SftpServer.AdminWeb.Controllers.Api.Converters {
	public class IPAddressJsonConverter : JsonConverter<IPAddress> {
		/// <summary>
		/// Matches only the exact IPAddress type, not derived types.
		/// </summary>
		public override bool CanConvert(Type objectType) {
			return objectType == typeof(IPAddress);
		}

		public override IPAddress Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) {
			var stringValue = reader.GetString();
			if (stringValue == null) return null;
			if (!IPAddress.TryParse(stringValue, out var ipAddress))
				throw new ArgumentException($"'{stringValue}' is not a valid '{nameof(IPAddress)}' value.");
			return ipAddress;
		}

		public override void Write(Utf8JsonWriter writer, IPAddress value, JsonSerializerOptions options) {
			if (value == null) {
				writer.WriteNullValue();
				return;
			}
			writer.WriteStringValue(value.ToString());
		}
	}
}
