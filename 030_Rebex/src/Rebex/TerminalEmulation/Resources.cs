/*
 * Holds the English message texts for channel, shell, palette, font, screen buffer and
 * file-transfer errors as compile-time constants, along with a format provider. Entries that
 * contain {0} or {1} are composite format strings and need string.Format with matching arguments;
 * the rest are used as they are. The class only groups constants and a static field and is never
 * instantiated.
 */
using System;
using System.Globalization;

namespace Rebex.TerminalEmulation
{
	internal class Resources
	{
		public const string TerminalAlreadyBound = "The terminal is already bound to a channel.";
		public const string ConnectionClosed = "Connection closed.";
		public const string CannotSendBindChannel = "Cannot send data because the terminal is not bound to a channel or the channel has been closed.";
		public const string CannotSendConnectionNotOpen = "Cannot send data because the underlying channel is not connected.";
		public const string ChannelMustBeOpen = "The underlying channel is not connected.";
		/// <summary>
		/// {0} receives the exclusive upper bound of a valid index.
		/// </summary>
		public const string PaletteIndexOutOfRange = "Palette index must be greater or equal than 0 and less than {0}.";
		public const string PaletteSizeErrorText = "Palette size must be greater or equal than 256.";
		public const string UnrecognizedFontFormat = "Unrecognized font format.";
		public const string ScreenBufferMustBeLocked = "Cannot perform the operation because the screen buffer is not locked.";
		public const string ScreenBufferCannotBeLocked = "Cannot perform the operation because the screen buffer is locked.";
		public const string InvalidCaptureArea = "Invalid scroll area.";
		public const string UnrecognizedCaptureFormat = "Unknown capture format.";
		public const string NotSupportedTerminalMode = "Remote exec in terminal mode is not supported.";
		public const string EchoCommandNotSupported = "Unsupported shell - echo command not supported.";
		public const string UnexpectedEchoResult = "Unsupported shell - unexpected echo command output.";
		public const string UnsupportedShellDos = "Unsupported shell - looks DOS-like but does not report exit code.";
		public const string UnableToDetermineExitCode = "Unsupported shell - unable to determine exit code.";
		public const string UnableToReadResponse = "Unsupported shell - unable read response.";
		/// <summary>
		/// {0} is inserted between single quotes.
		/// </summary>
		public const string NotSupportedShell = "Unsupported shell '{0}'.";
		public const string CommandWhileRunning = "Cannot send command while running (response of previous command or welcome message has not been read - call ReadAll method first).";
		public const string NoCommandRunning = "Cannot read response when no command is running.";
		public const string CannotProcessCommand = "Unable to process command.";
		public const string CannotProcessResponse = "Unable to process response.";
		public const string CannotDetectPrompt = "Unable to detect prompt.";
		public const string ResponseReadingTimedOut = "Response reading timed out.";
		/// <summary>
		/// Same text as the message DecoderBase builds inline for an invalid state, where {0}
		/// receives a numeric code.
		/// </summary>
		public const string InternalErrorState = "Invalid decoder state ({0}).";
		/// <summary>
		/// {0:X2} prints the character code as two uppercase hex digits, so code 10 at position 3
		/// reads "0x0A at position 3"; the next entry uses the same pattern.
		/// </summary>
		public const string CommandContainsInvalidCharactedr = "Command contains invalid character 0x{0:X2} at position {1}.";
		public const string PromptContainsInvalidCharacter = "Prompt contains invalid character 0x{0:X2} at position {1}.";
		public const string OperationAlreadyRunning = "Another operation is pending.";
		public const string UnexpectedFontFamilyValueDefined = "Unsupported font family.";
		public const string FontFamilyNotFound = "Font family not found.";
		public const string CannotReceiveDataWhileProcessingData = "Cannot receive and process data while in 'automatic' processing mode. Use TerminalControl.SetDataProcessingMode method to disable automatic processing first.";
		public const string CannotSetPaletteColor = "Cannot change read-only palette. Create a new palette to change colors.";
		public const string CannotProcessSinceNoPrompt = "Cannot perform operation, please specify the Prompt property first.";
		public const string UnableToStartBGDataProcessing = "Unable to start background data processing.";
		public const string UnableToStopBGDataProcessing = "Unable to stop background data processing.";
		/// <summary>
		/// {0} is inserted between single quotes after the main text.
		/// </summary>
		public const string UnableToInvokeOnTerminalDialogThread = "Unable to invoke action on the main thread ('{0}').";
		public const string CannotStartFtpTransfer = "Cannot start file transfer while another file transfer is still in progress.";
		public const string InvalidFtpState = "Cannot start file transfer, make sure you processed all incoming data first.";
		public const string TerminalDisposed = "The underlying terminal object was already disposed.";

		/// <summary>
		/// The private constructor prevents instances; all members are reached through the type.
		/// </summary>
		private Resources()
		{
		}

		/// <summary>
		/// The culture is captured once when the type is initialized, so a later change of the
		/// thread culture does not affect it. DecoderBase formats its own messages with
		/// InvariantCulture instead.
		/// </summary>
		public static readonly IFormatProvider FormatProvider = CultureInfo.CurrentCulture;
	}
}
