/*
 * Serializes System.Version as its dotted string form, such as "1.2.3", and parses that form back.
 * A JSON null maps to null.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Rebex.SftpServer.AdminWeb.Converters
{
    /// <summary>
    /// JSON converter for <see cref="T:System.Version" />.
    /// </summary>
    public class VersionJsonConverter : JsonConverter<Version>
    {
        /// <inheritdoc />
        public override bool CanConvert(Type objectType) => objectType == typeof (Version);

        /// <inheritdoc />
        public override Version Read(
          ref Utf8JsonReader reader,
          Type typeToConvert,
          JsonSerializerOptions options)
        {
            string str = reader.GetString();
            if (str == null)
                return null;
            // Version.TryParse needs two to four numeric parts, so "1" or "1.x" fails and raises
            // ArgumentException with the text.
            return Version.TryParse(str, out Version version) ? version : throw new ArgumentException("Invalid version format '" + str + "'.");
        }

        /// <inheritdoc />
        public override void Write(
          Utf8JsonWriter writer,
          Version value,
          JsonSerializerOptions options)
        {
            if (value == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(value.ToString());
        }
    }
}
