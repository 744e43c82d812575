/*
 * Reads and writes Regex objects as JSON strings that hold the pattern. A JSON null maps to a null
 * Regex.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Rebex.SftpServer.AdminWeb.Converters
{
    /// <summary>JSON converter for the <see cref="T:System.Text.RegularExpressions.Regex" /> class.</summary>
    public class RegexJsonConverter : JsonConverter<Regex>
    {
        /// <inheritdoc />
        public override Regex Read(
          ref Utf8JsonReader reader,
          Type typeToConvert,
          JsonSerializerOptions options)
        {
            string str = reader.GetString();
            if (str == null)
                return null;
            try
            {
                // The pattern is compiled with default options. Write emits only the pattern from
                // ToString, so RegexOptions do not survive a write followed by a read.
                return new Regex(str);
            }
            catch
            {
                // Any construction failure, such as an unbalanced "(", becomes a JsonException
                // that names the pattern. The caught exception is not attached to it.
                throw new JsonException("Invalid regular expression '" + str + "'.");
            }
        }

        /// <inheritdoc />
        public override void Write(
          Utf8JsonWriter writer,
          Regex value,
          JsonSerializerOptions options)
        {
            if (value == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(value.ToString());
        }
    }
}
