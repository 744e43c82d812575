namespace idwzl
{
	/// <summary>
	/// States of remote shell connection.
	/// </summary>
	internal enum ConnectionState
	{
		/// <summary>
		/// Connection states. DataReceived extends Connected with a third value, 2.
		/// </summary>
		NotConnected = 0,
		Connected = 1,

		DataReceived = 2,
	}
}
