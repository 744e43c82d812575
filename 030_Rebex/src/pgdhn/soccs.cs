/*
 * Declares the shared vocabulary of a terminal-emulation layer: attribute flags, mode and state
 * enums, prompt-detection constants, and interfaces for data sinks, input, byte channels, screen
 * holders and key translation. The declarations hold no behaviour of their own, so code elsewhere
 * supplies it.
 */
using System;

namespace pgdhn
{
    /// <summary>
    /// Each member is a separate bit, so members combine with bitwise OR; for example, Bold |
    /// Underline gives 0x09.
    /// </summary>
    [Flags]
    internal enum TextAttributes
    {
        Bold = 0x01,
        Dim = 0x02,
        Italic = 0x04,
        Underline = 0x08,
        Blink = 0x10,
        Inverse = 0x20,
        Hidden = 0x40
    }

    internal enum KeypadMode
    {
        /// <summary>
        /// Normal is the first member, with value 0, so an unset KeypadMode field reads as Normal.
        /// </summary>
        Normal,
        Application
    }

    internal enum TextAlignment
    {
        Left,
        Center,
        Right
    }

    [Flags]
    internal enum ExtendedFlags
    {
        /// <summary>
        /// None is 0, the empty set, so HasFlag(None) is true for every value.
        /// </summary>
        None = 0x00,
        Enabled = 0x01
    }

    internal enum SessionState
    {
        /// <summary>
        /// Idle has value 0, so an unset SessionState field reads as Idle.
        /// </summary>
        Idle,
        Running,
        Finished
    }

    internal enum ScreenBufferKind
    {
        Primary,
        Alternate
    }

    internal static class PromptDetectionDefaults
    {
        /// <summary>
        /// DefaultMode and FallbackMode cast the same raw value, so they compare equal.
        /// </summary>
        public const Rebex.TerminalEmulation.PromptDetectionMode DefaultMode = (Rebex.TerminalEmulation.PromptDetectionMode)0x02;
        public const Rebex.TerminalEmulation.PromptDetectionMode AutoMode = Rebex.TerminalEmulation.PromptDetectionMode.Auto;
        public const Rebex.TerminalEmulation.PromptDetectionMode FallbackMode = (Rebex.TerminalEmulation.PromptDetectionMode)0x02;
    }

    internal interface ITerminalDataSink
    {
        void Process(diuvq data);
    }

    internal interface ITerminalInput
    {
        Rebex.TerminalEmulation.TerminalOptions Options { get; set; }
        bool IsBusy { get; }
        string Name { get; }
        void WriteChar(char value);
    }

    internal interface ITerminalChannel
    {
        bool IsConnected { get; }
        bool IsDataAvailable { get; }
        int Available { get; }

        int Poll(int timeout);
        int Read(byte[] buffer, int offset, int count);
        void Write(byte[] buffer, int offset, int count);
        bool TryReadChar(out char value, out int length);

        int? ExitCode { get; }
        void Close();
        bool Flush();
        System.Text.Encoding Encoding { get; }
    }

    internal interface IScreenHolder
    {
        ruehi Screen { get; }
        bool Enabled { get; set; }
    }

    internal interface IKeyTranslator
    {
        Rebex.TerminalEmulation.TerminalOptions Options { get; set; }
        string TranslateKey(ConsoleKeyInfo key);
        string TranslateText(string text);
    }
}
