/*
 * Processes one char at a time, exposing HasOutput and Output under settable terminal options.
 */
namespace jidgw
{
    internal interface ICharacterProcessor
    {
        Rebex.TerminalEmulation.TerminalOptions Options { get; set; }
        bool HasOutput { get; }
        string Output { get; }
        void Process(char value);
    }
}
