/*
 * Declares the small enums, interfaces and message constants shared by the terminal emulation
 * code: cursor, character, keypad and line-ending settings, contracts for rendering, input
 * encoding and screen hosting, and file transfer state, phase, direction and messages. None of
 * these types holds any logic.
 */
namespace Rebex.TerminalEmulation.Internal
{
    internal enum CursorStyle
    {
        Block,
        Underline,
        Bar
    }

    internal enum TransferState
    {
        Idle,
        Running,
        Finished
    }

    internal interface ICharacterSizeProvider
    {
        System.Drawing.SizeF GetCharacterSize();
    }

    internal enum ScreenBuffer
    {
        Primary,
        Alternate
    }

    internal interface ITerminalRenderer
    {
        void Invalidate(System.Drawing.Rectangle area);
        void DrawText(int row, int column, int length, nxtok characters, CharacterAttributes attributes, eebow foreground, eebow background);
    }

    internal interface ITerminalInputEncoder
    {
        Rebex.TerminalEmulation.TerminalOptions Options { get; set; }
        string EncodeKey(System.ConsoleKeyInfo key);
        string EncodeText(string text);
    }

    internal enum TransferPhase
    {
        /// <summary>
        /// Numbering starts at 1, so a default zero value of this enum matches no named phase.
        /// </summary>
        Starting = 1,
        Negotiating,
        Transferring,
        Finishing,
        Finished
    }

    internal enum CharacterAttributes
    {
        /// <summary>
        /// After None, each value is a distinct power of two, so values can be combined with
        /// bitwise OR; for example, Bold | Underline is 1 | 8 = 9.
        /// </summary>
        None,
        Bold,
        Faint,
        Italic = 4,
        Underline = 8,
        Blink = 16,
        Inverse = 32
    }

    internal interface ITerminalScreenHost
    {
        eboeq Screen { get; }
        bool IsActive { get; set; }
    }

    internal enum KeyModifiers
    {
        /// <summary>
        /// These values are also powers of two, so Shift | Control gives 1 | 4 = 5.
        /// </summary>
        None,
        Shift,
        Alt,
        Control = 4,
        Meta = 8
    }

    internal enum LineEnding
    {
        CarriageReturn,
        LineFeed,
        CarriageReturnLineFeed
    }

    internal enum TransferDirection
    {
        None,
        Send,
        Receive
    }

    internal enum CharacterSetSlot
    {
        G0,
        G1
    }

    internal enum KeypadMode
    {
        Numeric,
        Application
    }

    internal static class FileTransferMessages
    {
        /// <summary>
        /// These are compile-time constant strings, so their text is built into any code that uses
        /// them.
        /// </summary>
        public const string AlreadyFinished = "File transfer is already finished.";
        public const string Cancelled = "The file transfer was cancelled.";
        public const string SenderClosed = "Remote sender closed the connection.";
        public const string ReceiverClosed = "Remote receiver closed the connection.";
    }
}
