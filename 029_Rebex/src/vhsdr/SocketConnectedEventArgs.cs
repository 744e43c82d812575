using System;
using Rebex;

namespace vhsdr
{
  /// <summary>
  /// Holds received client hello data together with the default connection result.
  /// </summary>
  internal class SocketConnectedEventArgs
  {
    private ArrayView<byte> clientHelloRawData;
    private ArrayView<byte> defaultConnectionResult;

    /// <summary>
    /// Initializes a new instance of the <see cref="SocketConnectedEventArgs"/> class.
    /// </summary>
    /// <param name="clientHelloRawData">Raw client hello data buffer.</param>
    /// <param name="defaultConnectionResult">Default connection result.</param>
    public SocketConnectedEventArgs(ArrayView<byte> clientHelloRawData, ArrayView<byte> defaultConnectionResult)
    {
      // Only the hello data is checked; a null default connection result is accepted and stored as
      // given.
      if (clientHelloRawData.IsNull)
      {
        // The literal must stay equal to the parameter name, since it is what callers see in the
        // exception.
        throw new ArgumentNullException("clientHelloRawData");
      }

      ClientHelloRawData = clientHelloRawData;
      DefaultConnectionResult = defaultConnectionResult;
    }

    /// <summary>
    /// Gets received client hello raw data.
    /// </summary>
    /// <value>
    /// A received client hello raw data.
    /// </value>
    public ArrayView<byte> ClientHelloRawData
    {
      get { return clientHelloRawData; }
      // Private setters keep both values fixed after construction, so handlers can read but not
      // replace them.
      private set { clientHelloRawData = value; }
    }

    /// <summary>
    /// Gets default connection result.
    /// </summary>
    /// <value>
    /// A default connection result.
    /// </value>
    public ArrayView<byte> DefaultConnectionResult
    {
      get { return defaultConnectionResult; }
      private set { defaultConnectionResult = value; }
    }

    /// <summary>
    /// Gets the default request connection state.
    /// </summary>
    public static ArrayView<byte> DefaultRequestConnectionState
    {
      get
      {
        // The cast runs on every get, so each read builds its value anew from the handshake state;
        // callers should not expect one shared instance across reads.
        return (ArrayView<byte>)ConnectionHandshakeStates.RequestConnection;
      }
    }

    /// <summary>
    /// Gets the default drop connection state.
    /// </summary>
    public static ArrayView<byte> DefaultDropConnectionState
    {
      get
      {
        return (ArrayView<byte>)ConnectionHandshakeStates.DropConnection;
      }
    }
  }
}
