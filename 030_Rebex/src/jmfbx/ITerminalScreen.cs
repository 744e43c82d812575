/*
 * Describes the screen model that terminal emulation drives. It holds the cursor position, shape
 * and visibility, the attributes, character set and modes, and the scroll region and margins.
 * Operations erase, clear, copy and edit regions and lines, and raise action requests.
 */
namespace jmfbx
{
    interface ITerminalScreen
    {
        alnhg Attributes { get; }
        int CursorLeft { get; set; }
        int CursorTop { get; set; }
        Rebex.TerminalEmulation.ConsoleUnderline Underline { get; set; }
        mepfv CharacterSet { get; set; }
        CursorShape CursorShape { get; set; }
        bool CursorVisible { get; set; }
        bool AutoWrap { get; set; }
        febyn Modes { get; set; }
        int ScreenWidth { get; }
        int ScreenHeight { get; }
        int ScrollRegionTop { get; }
        int ScrollRegionBottom { get; }
        int LeftMargin { get; }
        int RightMargin { get; }
        int BufferHeight { get; }
        void SetCursorPosition(int left, int top);
        void SetScrollRegion(int top, int bottom);
        void Erase(tcemx mode);
        void ClearRegion(int left, int top, int right, int bottom);
        /// <summary>
        /// Copies the source rectangle so that its top-left corner lands at the target position.
        /// </summary>
        void CopyRegion(int sourceLeft, int sourceTop, int sourceRight, int sourceBottom, int targetLeft, int targetTop);
        void ApplyCommand(uddkh command);
        void SetAttributes(alnhg attributes, bool apply);
        void RaiseActionRequest(Rebex.TerminalEmulation.ActionRequestEventArgs args);
        void EditLine(LineEditOperation operation);
    }
}
