/*
 * Stores a raw client hello byte sequence with an accompanying byte sequence, both set once by the
 * constructor, and exposes two static byte sequences cast from zowiz fields.
 */
using System;

namespace byizj
{
  internal class ClientHelloInfo
  {
    private gpwlx<byte> clientHelloRawData;
    private gpwlx<byte> additionalData;

    public gpwlx<byte> ClientHelloRawData
    {
      get => this.clientHelloRawData;
      // Private setters leave the constructor as the only place that assigns these values.
      private set => this.clientHelloRawData = value;
    }

    public gpwlx<byte> AdditionalData
    {
      get => this.additionalData;
      private set => this.additionalData = value;
    }

    /// <summary>
    /// The cast runs on every access.
    /// </summary>
    public static gpwlx<byte> DefaultRawData => (gpwlx<byte>) zowiz.gbnpe;

    public static gpwlx<byte> AlternateRawData => (gpwlx<byte>) zowiz.yupql;

    public ClientHelloInfo(gpwlx<byte> clientHelloRawData, gpwlx<byte> additionalData)
    {
      // Only the raw data is checked; additionalData is stored as given, whatever its jnipw state.
      if (clientHelloRawData.jnipw)
        throw new ArgumentNullException(nameof (clientHelloRawData));
      this.ClientHelloRawData = clientHelloRawData;
      this.AdditionalData = additionalData;
    }
  }
}
