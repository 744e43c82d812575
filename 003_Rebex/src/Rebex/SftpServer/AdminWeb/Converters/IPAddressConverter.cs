/*
 * Lets System.Text.Json read and write IPAddress values as JSON strings in the address's text
 * form. A JSON null maps to a null address in both directions.
 */
using System;
using System.Net;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Rebex.SftpServer.AdminWeb.Converters
{
    /// <summary>JSON converter for the <see cref="T:System.Net.IPAddress" /> class.</summary>
    public class IPAddressConverter : JsonConverter<IPAddress>
    {
        /// <inheritdoc />
        public override bool CanConvert(Type objectType) => objectType == typeof (IPAddress);

        /// <inheritdoc />
        public override IPAddress Read(
          ref Utf8JsonReader reader,
          Type typeToConvert,
          JsonSerializerOptions options)
        {
            // A number or object token makes GetString throw before any parsing happens.
            string str = reader.GetString();
            if (str == null)
                return null;
            return IPAddress.TryParse(str, out IPAddress address) ? address : throw new ArgumentException("Invalid IP address format '" + str + "'.");
        }

        /// <inheritdoc />
        public override void Write(
          Utf8JsonWriter writer,
          IPAddress value,
          JsonSerializerOptions options)
        {
            if (value == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(value.ToString());
        }
    }
}
