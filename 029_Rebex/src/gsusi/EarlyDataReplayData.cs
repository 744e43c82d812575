using System;

namespace gsusi;

/// <summary>
/// Represents a TLS 1.3 early data (0-RTT) replay data.
/// </summary>
class EarlyDataReplayData
{
	vwmfx<byte> clientHelloRawData;

	vwmfx<byte> replayRecordsData;

	/// <summary>
	/// Initializes a new instance of the <see cref="T:gsusi.EarlyDataReplayData" /> class.
	/// </summary>
	/// <param name="clientHelloRawData">A client hello message raw data.</param>
	/// <param name="replayRecordsData">A replay records data.</param>
	public EarlyDataReplayData(vwmfx<byte> clientHelloRawData, vwmfx<byte> replayRecordsData)
	{
		// Only the client hello bytes are checked: a value whose zreap is set is refused here, so
		// every constructed instance has usable client hello data.
		if (clientHelloRawData.zreap)
		{
			throw new ArgumentNullException(et.fi(325));
		}
		ClientHelloRawData = clientHelloRawData;
		// The replay records are stored as given, with no check, so callers may pass any value,
		// including the shared markers below.
		ReplayRecordsData = replayRecordsData;
	}

	/// <summary>
	/// Gets or sets a client hello message raw data.
	/// </summary>
	/// <value>A client hello message raw data.</value>
	public vwmfx<byte> ClientHelloRawData
	{
		get
		{
			return clientHelloRawData;
		}
		private set
		{
			clientHelloRawData = value;
		}
	}

	/// <summary>
	/// Gets or sets a replay records data.
	/// </summary>
	/// <value>A replay records data.</value>
	public vwmfx<byte> ReplayRecordsData
	{
		get
		{
			return replayRecordsData;
		}
		private set
		{
			replayRecordsData = value;
		}
	}

	/// <summary>
	/// Each read returns the value held by ukqxm.
	/// </summary>
	public static vwmfx<byte> NotApplicable => ukqxm.msppz;

	public static vwmfx<byte> NotSupported => ukqxm.ppdrd;
}
