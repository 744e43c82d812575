using System.Text;
namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Declares interface for terminal emulation control - allows accessing data buffer.
    /// </summary>
    internal interface ITerminalBufferAccess
    {
        /// <summary>
        /// Returns true, if the caret visibility flag is set. 
        /// </summary>
        bool IsCaretVisible { get; }
        /// <summary>
        /// Obtains the terminal buffer state (text and colors).
        /// </summary>
        /// <param name="text">Output argument, screen model converted to plain text</param>
        /// <param name="color">Output argument, full information about the buffer state (colors, etc.)</param>
        void GetBufferState(StringBuilder text, StringBuilder color);
    }
}
