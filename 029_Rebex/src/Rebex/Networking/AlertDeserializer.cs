using System;
using Rebex.Net.Tls13;
using AlertDescription = Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using AlertLevel = global::Rebex.Net.Tls13.AlertProtocol.AlertLevel;

#nullable disable
namespace Rebex.Networking
{
  /// <summary>
  ///   Used to deserialize <see cref="T:Rebex.Networking.Alert" /> from available data.
  /// </summary>
  internal class AlertDeserializer
  {
    /// <summary>
    ///   Attempts to deserialize <see cref="T:Rebex.Networking.Alert" /> from data available in <paramref name="stream" /> .
    /// </summary>
    /// <param name="stream"> Readable stream. </param>
    /// <exception cref="T:Rebex.Net.Tls13.Tls13SyntaxException"> Failed to deserialize alert. </exception>
    public virtual Alert Deserialize(ReadableStream stream)
    {
      if (stream == null)
        throw new ArgumentNullException(nameof (stream));
      // An alert is exactly 2 octets: level, then description. Any other amount of available data
      // is a syntax error, including extra trailing bytes.
      if (stream.Available != 2)
        throw new Tls13SyntaxException(Resources.ErrCouldntDeserializeData);
      byte alertLevel = stream.ReadByte();
      AlertDescription alertDescription = (AlertDescription) stream.ReadByte();
      // Deserialized alerts are always marked Received. The constructor validation turns an
      // unknown level or description into an exception.
      return new Alert((AlertLevel) alertLevel, alertDescription, AlertSource.Received);
    }
  }
}
