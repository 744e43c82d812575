/*
 * Holds the fixed English messages and format templates that the terminal code puts into
 * exceptions and errors, gathered in one class that cannot be instantiated. Templates with
 * placeholders must be filled through string.Format; the escape detector, for instance, formats
 * InvalidDecoderState with the invariant culture and a numeric state code.
 */
using System;
using System.Globalization;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Strings that are used by Rebex.Terminal component.
    /// </summary>
    internal class TerminalStrings
    {
        /// <summary>
        /// Set once when the class's static fields are initialized, so it keeps the culture that
        /// was current at that moment; later culture changes on a thread do not update it.
        /// </summary>
        public static readonly IFormatProvider FormatProvider = CultureInfo.CurrentCulture;
        public const string AlreadyBound = "The terminal is already bound to a channel.";
        public const string ConnectionClosed = "Connection closed.";
        public const string CannotSendDataNotBound = "Cannot send data because the terminal is not bound to a channel.";
        public const string CannotSendDataNotConnected = "Cannot send data because the underlying channel is not connected.";
        public const string NotConnected = "The underlying channel is not connected.";
        /// <summary>
        /// The valid range is 0 through 255.
        /// </summary>
        public const string InvalidPaletteIndex = "Palette index must be greater or equal than 0 and less than 256.";
        public const string UnrecognizedFontFormat = "Unrecognized font format.";
        public const string CannotPerformTheOperationWhileNotLocked = "Cannot perform the operation because the screen buffer is not locked.";
        public const string CannotPerformTheOperationWhileLocked = "Cannot perform the operation because the screen buffer is locked.";
        public const string InvalidScrollArea = "Invalid scroll area.";
        public const string UnknownCaptureFormat = "Unknown capture format.";
        public const string RemoteExecInTerminalModeNotSupported = "Remote exec in terminal mode is not supported.";
        public const string UnsupportedShellTypeEchoNotSupported = "Unsupported shell - echo command not supported.";
        public const string UnsupportedShellTypeUnexpectedEchoResponse = "Unsupported shell - unexpected echo command output.";
        public const string UnsupportedShellTypeBadDos = "Unsupported shell - looks DOS-like but does not report exit code.";
        public const string UnsupportedShellTypeCannotDetermineExitCode = "Unsupported shell - unable to determine exit code.";
        public const string UnsupportedShellTypeUnableToReadResponse = "Unsupported shell - unable read response.";
        /// <summary>
        /// {0} takes the shell name.
        /// </summary>
        public const string UnsupportedShellTypeName = "Unsupported shell '{0}'.";
        public const string CannotSendCommandWhileRunning = "Cannot send command while running (response of previous command or welcome message has not been read - call ReadAll method first).";
        public const string CannotReadWhileCommandNotRuning = "Cannot read response when no command is running.";
        public const string UnableToProcessCommand = "Unable to process command.";
        public const string UnableToProcessResponse = "Unable to process response.";
        public const string UnableToDetectPrompt = "Unable to detect prompt.";
        public const string ResponseTimeout = "Response reading timed out.";
        /// <summary>
        /// {0} takes a numeric state code; the escape detector passes 500 for its ANSI table and
        /// 501 for Wyse60, giving "Invalid decoder state (500).".
        /// </summary>
        public const string InvalidDecoderState = "Invalid decoder state ({0}).";
        /// <summary>
        /// {0:X2} writes a numeric character code as at least two uppercase hex digits and {1} the
        /// position, so code 7 at position 3 gives "Command contains invalid character 0x07 at
        /// position 3.".
        /// </summary>
        public const string ArgumentCommandContainsInvalidCharacter = "Command contains invalid character 0x{0:X2} at position {1}.";
        /// <summary>
        /// Same layout as the command message, applied to prompt text.
        /// </summary>
        public const string ArgumentPromptContainsInvalidCharacter = "Prompt contains invalid character 0x{0:X2} at position {1}.";
        public const string AnotherOperationPending = "Another operation is pending.";

        public const string FontFamilyNotSupported = "Unsupported font family.";
        public const string FontFamilyNotFound = "Font family not found.";
        public const string CannotScriptInThisMode = "Cannot receive and process data while in 'automatic' processing mode. Use TerminalControl.SetDataProcessingMode method to disable automatic processing first.";
        public const string CannotChangeReadOnlyPalette = "Cannot change read-only palette. Create a new palette to change colors.";

        public const string SpecifyPrompt = "Cannot perform operation, please specify the Prompt property first.";

        public const string UnableToStartBackgroundProcessing = "Unable to start background data processing.";
        public const string UnableToStopBackgroundProcessing = "Unable to stop background data processing.";

        /// <summary>
        /// Private so no instances can be created; every member is static or constant.
        /// </summary>
        private TerminalStrings()
        {
        }
    }
}
