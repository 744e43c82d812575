/*
 * Contract for a terminal screen that holds a buffer, the cursor position, styling (underline,
 * colors, display mode, two flags and attributes), and the screen size. It also exposes scroll
 * region edges and history length. Operations move the cursor, resize, clear or copy areas, apply
 * regions and changes, replace the buffer, raise action requests and process fyued values.
 */
namespace tjfzh;

internal interface ITerminalScreen
{
    iofxs Buffer { get; }
    int CursorLeft { get; set; }
    int CursorTop { get; set; }
    Rebex.TerminalEmulation.ConsoleUnderline Underline { get; set; }
    kvqjb Colors { get; set; }
    DisplayMode Mode { get; set; }
    bool IsPrimaryFlagSet { get; set; }
    bool IsSecondaryFlagSet { get; set; }
    apbrb Attributes { get; set; }
    int ScreenWidth { get; }
    int ScreenHeight { get; }
    /// <summary>
    /// No setters are exposed for the scroll region edges, screen size or history length.
    /// </summary>
    int ScrollRegionTop { get; }
    int ScrollRegionBottom { get; }
    int ScrollRegionLeft { get; }
    int ScrollRegionRight { get; }
    int HistoryLength { get; }
    void SetCursorPosition(int p0, int p1);
    void Resize(int p0, int p1);
    void ApplyRegion(iyfjb p0);
    void ClearArea(int p0, int p1, int p2, int p3);
    void CopyArea(int p0, int p1, int p2, int p3, int p4, int p5);
    void ApplyChange(idhhq p0);
    void ReplaceBuffer(iofxs p0, bool p1);
    void RequestAction(Rebex.TerminalEmulation.ActionRequestEventArgs p0);
    void Process(fyued p0);
}
