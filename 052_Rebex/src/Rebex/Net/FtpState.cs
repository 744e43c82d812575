namespace Rebex.Net
{
	/// <summary>
	/// Constants that describe state of a <see cref="FtpClient"/>.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The following table lists all valid combinations of the <see cref="FtpClient.IsConnected"/>
	/// and <see cref="FtpClient.IsBusy"/> properties and can be used to directly determine
	/// the current state of the <see cref="FtpClient"/>. The
	/// <see cref="FtpClient.FtpState"/> property can also return
	/// <see cref="Disposed"/>, indicating that <see cref="FtpClient.Dispose"/> method has been called and the object
	/// is waitning to be garbage-collected.
	/// </para>
	/// <list type="table">
	///  <listheader>
	///   <term><see cref="FtpClient.IsConnected"/></term>
	///   <term><see cref="FtpClient.IsBusy"/></term>
	///   <term><see cref="FtpState"/></term>
	///   <term>Description</term>
	///  </listheader>
	///  <item>
	///   <term><see langword="false"/></term>
	///   <term><see langword="false"/></term>
	///   <term><see cref="Disconnected"/></term>
	///   <term>Client is not connected to server. You can use <see cref="FtpClient.Connect"/> method to connect.</term>
	///  </item>
	///  <item>
	///   <term><see langword="false"/></term>
	///   <term><see langword="true"/></term>
	///   <term><see cref="Connecting"/></term>
	///   <term>Client is currently connecting to server.</term>
	///  </item>
	///  <item>
	///   <term><see langword="true"/></term>
	///   <term><see langword="false"/></term>
	///   <term><see cref="Ready"/></term>
	///   <term>Client successfully conncted to server and is ready for data transfers.</term>
	///  </item>
	///  <item>
	///   <term><see langword="true"/></term>
	///   <term><see langword="true"/></term>
	///   <term>
	///    <list type="table">
	///     <item>
	///      <term><see cref="Sending"/></term>
	///      <term>Client is sending data.</term>
	///     </item>
	///     <item>
	///      <term><see cref="Reading"/></term>
	///      <term>Client is reading data or server response.</term>
	///     </item>
	///     <item>
	///      <term><see cref="Processing"/></term>
	///      <term>Client is processing server response (&quot;fake&quot; state).</term>
	///     </item>
	///    </list>
	///   </term>
	///   <term>Client is busy.</term>
	///  </item>
	/// </list>
	/// </remarks>
	public enum FtpState
	{
		/// <summary>
		/// Client is not connected to server.
		/// </summary>
		Disconnected = 0,

		/// <summary>
		/// Client is currently connecting to server.
		/// </summary>
		Connecting,

		/// <summary>
		/// Client successfully conncted to server.
		/// </summary>
		Ready,

		/// <summary>
		/// Client is sending data.
		/// </summary>
		Sending,

		/// <summary>
		/// Client is reading data or server response.
		/// </summary>
		Reading,

		/// <summary>
		/// Client is processing server response (&quot;fake&quot; state).
		/// </summary>
		/// <remarks>
		/// Command can also send the data in one or two directions. Thus, current
		/// state of client is virtually 'Reading' or 'Sending'. Command waits
		/// the actual response only in 'Processing' state. At the end of transmission,
		/// command reads response in 'Reading' state.
		/// </remarks>
		Processing,

		/// <summary>
		/// Object has been disposed. 
		/// </summary>
		Disposed
	}
}
