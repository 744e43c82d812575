/*
 * Converts a Version to and from a JSON string such as "1.2.3", parsed with Version.TryParse and
 * written with ToString, which gives back "1.2.3"; JSON null maps to null.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Rebex.SftpServer.AdminWeb.Controllers.Api.Converters {
	public class VersionJsonConverter : JsonConverter<Version> {
		public override bool CanConvert(Type objectType) {
			return objectType == typeof(Version);
		}

		public override Version Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) {
			var stringValue = reader.GetString();
			if (stringValue == null) return null;
			if (!Version.TryParse(stringValue, out var version))
				throw new ArgumentException($"'{stringValue}' is not a valid '{nameof(Version)}' value.");
			return version;
		}

		public override void Write(Utf8JsonWriter writer, Version value, JsonSerializerOptions options) {
			if (value == null) {
				writer.WriteNullValue();
				return;
			}
			writer.WriteStringValue(value.ToString());
		}
	}
}
