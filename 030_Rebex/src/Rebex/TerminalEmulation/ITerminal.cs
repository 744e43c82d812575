namespace Rebex.TerminalEmulation
{
	using System;
	using System.ComponentModel;
	using System.IO;

	/// <summary>
	/// Abstract Terminal.
	/// </summary>
	public interface ITerminal : IDisposable
	{
		/// <summary>
		/// Terminal window was resized remotely.
		/// </summary>
		event EventHandler<RemoteResizeEventArgs> RemoteResize;
		/// <summary>
		/// Action requested by emulator.
		/// </summary>
		event EventHandler<ActionRequestEventArgs> ActionRequested;
		/// <summary>
		/// Data has been received.
		/// </summary>
		event EventHandler<DataReceivedEventArgs> DataReceived;
		/// <summary>
		/// Remote connection closed.
		/// </summary>
		event EventHandler Disconnected;

		/// <summary>
		/// Gets a value indicating whether this object has been disposed.
		/// </summary>
		bool IsDisposed { get; }

		/// <summary>
		/// Gets a <see cref="TerminalScreen"/> instance of this
		/// terminal.
		/// </summary>
		TerminalScreen Screen { get; }
		/// <summary>
		/// Gets the Scripting instance; the obsolete SendToServer overloads point callers to its
		/// Send method instead.
		/// </summary>
		Scripting Scripting { get; }

		/// <summary>
		/// Gets <see cref="FileTransfers"/> instance responsible for providing
		/// file transfer services.
		/// </summary>
		FileTransfers Transfers { get; }
		/// <summary>
		/// Gets or sets <see cref="TerminalPalette"/> instance which is used for scheme colors.
		/// </summary>
		TerminalPalette Palette { get; set; }

		/// <summary>
		/// Gets or sets the TerminalOptions applied to this terminal.
		/// </summary>
		TerminalOptions Options { get; set; }

		/// <summary>
		/// Gets or sets the <see cref="TextWriter"/> instance used for logging debug info or data streams.
		/// </summary>
		TextWriter Recorder { get; set; }

		/// <summary>
		/// Gets the amount of history in terminal emulation.
		/// </summary>
		int HistoryLength { get; }

		/// <summary>
		/// Sets the screen size in columns and rows. Note the order here is columns then rows, the
		/// reverse of the internal buffer's Resize.
		/// </summary>
		void SetScreenSize(int columns, int rows);

		#region Binding channel

		///	<summary>
		///	Binds the <see cref="ITerminal"/> object with a shell channel.
		/// </summary>
		/// <param name="factory">The factory providing the shell channel instance.</param>
		void Bind(IShellChannelFactory factory);

		/// <summary>
		///	Unbind the channel from terminal.
		///	</summary>
		void Unbind();
		#endregion

		#region Remote system interaction methods

		/// <summary>
		/// Sends data to the remote system.
		/// </summary>
		/// <param name="key">The key to be sent to the remote console.</param>
		[System.Obsolete("SendToServer has been deprecated. Use Scripting.Send instead.")]
		[idwzl.sbqmv(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SendToServer(ConsoleKeyInfo key);

		/// <summary>
		/// Sends a function key to the remote system.
		/// </summary>
		/// <param name="key">
		/// 	The function key to send.
		/// </param>
		/// <param name="modifiers">
		/// 	A bitwise combination of <see cref="ConsoleModifiers"/> members.
		/// </param>
		[System.Obsolete("SendToServer has been deprecated. Use Scripting.Send instead.")]
		[idwzl.sbqmv(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SendToServer(FunctionKey key, ConsoleModifiers modifiers);

		/// <summary>
		/// Sends a function key to the remote system.
		/// </summary>
		/// <param name="key">
		/// 	The function key to send.
		/// </param>
		[System.Obsolete("SendToServer has been deprecated. Use Scripting.Send instead.")]
		[idwzl.sbqmv(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SendToServer(FunctionKey key);

		/// <summary>
		/// Sends plain text to the remote system.
		/// </summary>
		[System.Obsolete("SendToServer has been deprecated. Use Scripting.Send instead.")]
		[idwzl.sbqmv(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SendToServer(string text);

		/// <summary>
		/// Sends raw data to the remote system.
		/// </summary>
		[System.Obsolete("SendToServer has been deprecated. Use Scripting.Send instead.")]
		[idwzl.sbqmv(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SendToServer(byte[] data, int offset, int count);
		#endregion


		#region Save methods

		/// <summary>
		/// Saves the terminal content to stream.
		/// </summary>
		/// <param name="output">The output stream to save data to.</param>
		/// <param name="format">The format of terminal capture.</param>
		void Save(Stream output, TerminalCaptureFormat format);

		/// <summary>
		/// Saves the terminal content to a file.
		/// </summary>
		/// <param name="path">The full path to file to save content to.</param>
		/// <param name="format">The output format.</param>
		void Save(string path, TerminalCaptureFormat format);

		/// <summary>
		/// Saves the terminal content to a file.
		/// </summary>
		/// <param name="path">The full path to file to save content to.</param>
		/// <param name="format">The output format.</param>
		/// <param name="options">Capture options.</param>
		void Save(string path, TerminalCaptureFormat format, TerminalCaptureOptions options);

		/// <summary>
		/// Saves the terminal content to a stream.
		/// </summary>
		/// <param name="output">The stream to save content to.</param>
		/// <param name="format">The output format.</param>
		/// <param name="options">Capture options.</param>
		void Save(Stream output, TerminalCaptureFormat format, TerminalCaptureOptions options);

		#endregion

	} // interface ITerminal

} // namespace Rebex.TerminalEmulation
