/*
 * Maps Rebex SecureString values to and from JSON strings. Reading goes through
 * SecureString.TryParse and writing through the value's ToString, and a JSON null maps to null
 * both ways.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Rebex.SftpServer.AdminWeb.Converters
{
    /// <summary>JSON converter for <see cref="T:Rebex.SecureString" /> values.</summary>
    public class SecureStringConverter : JsonConverter<SecureString>
    {
        /// <inheritdoc />
        public override SecureString Read(
          ref Utf8JsonReader reader,
          Type typeToConvert,
          JsonSerializerOptions options)
        {
            string str = reader.GetString();
            if (str == null)
                return (SecureString) null;
            // Text that TryParse rejects becomes a JsonException whose message includes the
            // rejected text.
            return SecureString.TryParse(str, out SecureString value) ? value : throw new JsonException("Invalid value '" + str + "'.");
        }

        /// <inheritdoc />
        public override void Write(
          Utf8JsonWriter writer,
          SecureString value,
          JsonSerializerOptions options)
        {
            // The cast to object makes this a plain reference check that skips any == operator
            // SecureString may define.
            if ((object) value == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(value.ToString());
        }
    }
}
