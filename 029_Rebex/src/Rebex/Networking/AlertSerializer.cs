using System;

#nullable disable
namespace Rebex.Networking
{
  /// <summary>Serializer for <see cref="T:Rebex.Networking.Alert" />.</summary>
  internal class AlertSerializer
  {
    /// <summary>Writes the alert level and description to the buffer.</summary>
    public virtual void Serialize(Alert alert, ISendBuffer buffer)
    {
      if (alert == null)
        throw new ArgumentNullException(nameof (alert));
      if (buffer == null)
        throw new ArgumentNullException(nameof (buffer));
      // The byte order matches the deserializer: level first, then description, 2 octets in total.
      buffer.WriteByte((byte) alert.AlertLevel);
      buffer.WriteByte((byte) alert.AlertDescription);
    }
  }
}
