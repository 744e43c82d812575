namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Defines the way new characters are drawn.
    /// </summary>
    internal interface ICharacterDrawer
    {
        /// <summary>
        /// Accept new character (from data stream or echo) and draw it.
        /// </summary>
        void DrawCharacter(int value1, int value2, int value3, int value4, int character);
    }
}
