/*
 * Input-side contract exposing settable terminal options, connection status and a title, and
 * sending single characters.
 */
namespace TerminalInternals
{
    internal interface ITerminalInputSource
    {
        Rebex.TerminalEmulation.TerminalOptions Options { get; set; }

        bool IsConnected { get; }

        string Title { get; }

        void SendCharacter(char character);

    }
}
