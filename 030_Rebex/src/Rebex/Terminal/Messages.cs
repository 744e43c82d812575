/*
 * Gathers every text the terminal component reports as compile-time string constants, plus one
 * culture setting used for formatting. Most entries are complete sentences. A few are composite
 * format strings with numbered placeholders, so they need a formatting call that supplies the
 * arguments, and Culture can serve as its format provider.
 */
namespace Rebex.Terminal
{
	using System;
	using System.Globalization;

	/// <summary>
	/// Holds the message texts and format strings used by the terminal component.
	/// </summary>
	internal class Messages
	{
		/// <summary>
		/// This is a static readonly field, so it captures CurrentCulture once, from whichever
		/// thread first initializes the type. Later changes to a thread's culture are not reflected
		/// here.
		/// </summary>
		public static readonly IFormatProvider Culture = System.Globalization.CultureInfo.CurrentCulture;

		public const string TerminalAlreadyBound = "The terminal is already bound to a channel.";

		public const string ConnectionClosed = "Connection closed.";

		public const string CannotSendNotBound = "Cannot send data because the terminal is not bound to a channel or the channel has been closed.";

		public const string CannotSendNotConnected = "Cannot send data because the underlying channel is not connected.";

		public const string ChannelNotConnected = "The underlying channel is not connected.";

		/// <summary>
		/// Placeholder {0} is the exclusive upper bound. Formatting with 256 yields "...less than
		/// 256.", so valid indexes are 0 through 255.
		/// </summary>
		public const string PaletteIndexOutOfRange = "Palette index must be greater or equal than 0 and less than {0}.";

		/// <summary>
		/// The minimum of 256 is written into the text rather than passed as an argument, so a
		/// different limit would need a text change.
		/// </summary>
		public const string PaletteSizeTooSmall = "Palette size must be greater or equal than 256.";

		public const string UnrecognizedFontFormat = "Unrecognized font format.";

		public const string ScreenBufferNotLocked = "Cannot perform the operation because the screen buffer is not locked.";

		public const string ScreenBufferLocked = "Cannot perform the operation because the screen buffer is locked.";

		public const string InvalidScrollArea = "Invalid scroll area.";

		public const string UnknownCaptureFormat = "Unknown capture format.";

		public const string RemoteExecNotSupported = "Remote exec in terminal mode is not supported.";

		public const string ShellEchoNotSupported = "Unsupported shell - echo command not supported.";

		public const string ShellUnexpectedEchoOutput = "Unsupported shell - unexpected echo command output.";

		public const string ShellDosNoExitCode = "Unsupported shell - looks DOS-like but does not report exit code.";

		public const string ShellExitCodeUnknown = "Unsupported shell - unable to determine exit code.";

		public const string ShellCannotReadResponse = "Unsupported shell - unable read response.";

		/// <summary>
		/// Placeholder {0} receives the shell identification and is shown inside single quotes.
		/// </summary>
		public const string UnsupportedShell = "Unsupported shell '{0}'.";

		/// <summary>
		/// The text names ReadAll, so renaming that method leaves this message out of date.
		/// </summary>
		public const string CommandAlreadyRunning = "Cannot send command while running (response of previous command or welcome message has not been read - call ReadAll method first).";

		public const string NoCommandRunning = "Cannot read response when no command is running.";

		public const string CannotProcessCommand = "Unable to process command.";

		public const string CannotProcessResponse = "Unable to process response.";

		public const string CannotDetectPrompt = "Unable to detect prompt.";

		public const string ResponseTimedOut = "Response reading timed out.";

		/// <summary>
		/// Placeholder {0} receives the offending decoder state value.
		/// </summary>
		public const string InvalidDecoderState = "Invalid decoder state ({0}).";

		/// <summary>
		/// {0:X2} renders an integer as at least two uppercase hex digits, so 7 becomes "0x07" and
		/// 27 becomes "0x1B". {1} is the position.
		/// </summary>
		public const string InvalidCommandCharacter = "Command contains invalid character 0x{0:X2} at position {1}.";

		public const string InvalidPromptCharacter = "Prompt contains invalid character 0x{0:X2} at position {1}.";

		public const string OperationPending = "Another operation is pending.";

		public const string UnsupportedFontFamily = "Unsupported font family.";

		public const string FontFamilyNotFound = "Font family not found.";

		/// <summary>
		/// The text names TerminalControl.SetDataProcessingMode, so it must track that member's
		/// name.
		/// </summary>
		public const string AutomaticProcessingMode = "Cannot receive and process data while in 'automatic' processing mode. Use TerminalControl.SetDataProcessingMode method to disable automatic processing first.";

		public const string ReadOnlyPalette = "Cannot change read-only palette. Create a new palette to change colors.";

		public const string PromptNotSpecified = "Cannot perform operation, please specify the Prompt property first.";

		public const string CannotStartProcessing = "Unable to start background data processing.";

		public const string CannotStopProcessing = "Unable to stop background data processing.";

		/// <summary>
		/// Placeholder {0} receives the detail that is shown between the quotes.
		/// </summary>
		public const string CannotInvokeOnMainThread = "Unable to invoke action on the main thread ('{0}').";

		public const string TransferInProgress = "Cannot start file transfer while another file transfer is still in progress.";

		public const string CannotStartTransfer = "Cannot start file transfer, make sure you processed all incoming data first.";

		public const string TerminalDisposed = "The underlying terminal object was already disposed.";

		/// <summary>
		/// The private constructor blocks instantiation and outside subclassing, so the constants
		/// are reached only through the type name.
		/// </summary>
		private Messages()
		{
		}
	}
}
