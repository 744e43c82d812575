/*
 * Maps a ConditionalClientManagementCommand to and from one JSON string: reading parses the text
 * with TryParseRule and writing emits ToString, so a round trip depends on TryParseRule accepting
 * what ToString produces. JSON null maps to null both ways.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Rebex.SftpServer.AdminWeb.Controllers.Api.Converters {
	public class ConditionalClientManagementCommandJsonConverter : JsonConverter<ConditionalClientManagementCommand> {
		public override ConditionalClientManagementCommand Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) {
			var stringValue = reader.GetString();
			if (stringValue == null) return null;
			if (!ConditionalClientManagementCommand.TryParseRule(stringValue, out var commandRule))
				throw new JsonException($"'{stringValue}' is not a valid '{nameof(ConditionalClientManagementCommand)}' value.");
			return commandRule;
		}

		public override void Write(Utf8JsonWriter writer, ConditionalClientManagementCommand value, JsonSerializerOptions options) {
			if (value == null) {
				writer.WriteNullValue();
				return;
			}
			writer.WriteStringValue(value.ToString());
		}
	}
}
