/*
 * Stores a Regex in JSON as its pattern string: Write emits Regex.ToString and Read builds a new
 * Regex with no options, so only the pattern crosses JSON. JSON null maps to null.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Rebex.SftpServer.AdminWeb.Controllers.Api.Converters
{
    public class RegexJsonConverter : JsonConverter<Regex>
    {
        public override Regex Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var stringValue = reader.GetString();
            if (stringValue is null) return null;
            try
            {
                // The constructor checks the pattern; for example "a(b" throws because the
                // parenthesis is never closed.
                return new Regex(stringValue);
            }
            catch
            {
                // Any exception from the constructor, whatever its type, is replaced by a
                // JsonException naming the pattern.
                throw new JsonException($"'{stringValue}' is not a valid '{nameof(Regex)}' value.");
            }
        }

        public override void Write(Utf8JsonWriter writer, Regex value, JsonSerializerOptions options)
        {
            if (value == null) {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStringValue(value.ToString());
        }
    }
}
