using System;
using System.Linq;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Provides expected functionality from a console.
    /// </summary>
    internal interface IConsole
    {
        /// <summary>
        /// Gets a value indicating the screen buffer that is being modified.
        /// </summary>
        ConsoleBuffer ActiveBuffer { get; }

        /// <summary>
        /// Gets or sets the foreground color.
        /// </summary>
        int ForegroundColor { get; set; }

        /// <summary>
        /// Gets or sets the background color.
        /// </summary>
        int BackgroundColor { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the text underline.
        /// </summary>
        ConsoleUnderline Underline { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the text intensity.
        /// </summary>
        ConsoleIntensity Intensity { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the text blinking.
        /// </summary>
        ConsoleBlink Blink { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the text inverse.
        /// </summary>
        ConsoleInverse Inverse { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the cell protection.
        /// </summary>
        CellProtection Protection { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the cell selection.
        /// </summary>
        CellProtection Selection { get; set; }

        /// <summary>
        /// Gets or sets the DAQ property.
        /// </summary>
        DAQ DAQProp { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the text italic.
        /// </summary>
        bool Italic { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the cursor visibility.
        /// </summary>
        bool CursorVisible { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the type of mouse tracking.
        /// </summary>
        MouseTracking MouseTracking { get; set; }

        /// <summary>
        /// Gets the window width (in columns).
        /// </summary>
        int Width { get; }

        /// <summary>
        /// Gets the window height (in rows).
        /// </summary>
        int Height { get; }

        /// <summary>
        /// Gets the REAL column number of the current cursor position.
        /// </summary>
        int RealCursorLeft { get; }

        /// <summary>
        /// Gets the column number of the current cursor position.
        /// </summary>
        int CursorLeft { get; }

        /// <summary>
        /// Gets the row number of the current cursor position.
        /// </summary>
        int CursorTop { get; }

        /// <summary>
        /// Gets the first row of a scrolling region of a text screen.
        /// </summary>
        int ScrollAreaTop { get; }

        /// <summary>
        /// Gets the last row of a scrolling region of a text screen.
        /// </summary>
        int ScrollAreaBottom { get; }

        /// <summary>
        /// Sets the first and last row of a scrolling region of a text screen.
        /// </summary>
        /// <param name="top">The first row.</param>
        /// <param name="bottom">The last row.</param>
        void SetScrollArea(int top, int bottom);

        /// <summary>
        /// Sets the cursor position.
        /// </summary>
        /// <param name="left">The column number..</param>
        /// <param name="top">The row number.</param>
        void SetCursorPosition(int left, int top);

        /// <summary>
        /// Sets the cell protection.
        /// </summary>
        /// <param name="left">The column index.</param>
        /// <param name="top">The row index.</param>
        /// <param name="protection">The protection.</param>
        void SetCellProperties(int left, int top, CellProtection protection);

        /// <summary>
        /// Sets the DAQ field attributes of the cell at column left, row top.
        /// </summary>
        void SetDAQProperties(int left, int top, DAQ daqprop);

        /// <summary>
        /// Sets the DAQ properties.
        /// </summary>
        void SetDAQProperties();

        /// <summary>
        /// Sets or clears a tab stop at column left, depending on btabstop.
        /// </summary>
        void SetCursorTab(int left, bool btabstop);

        /// <summary>
        /// Tab stop keyed by both column and row.
        /// </summary>
        void SetCursorTab(int col, int row);

        /// <summary>
        /// Refreshes HasCursorTab for the current cursor cell.
        /// </summary>
        void CheckAndUpdateIfCursorHasTab();

        /// <summary>
        /// bEndScreen selects whether selection ends at the screen end.
        /// </summary>
        void EndSelection(bool bEndScreen);

        /// <summary>
        /// Sets the DAQ origin.
        /// </summary>
        void SetDAQOrigin(DAQ iDAQVal);

        /// <summary>
        /// Sets the 'tab stop' indicator at a specified column index.
        /// </summary>
        /// <param name="index">The column index.</param>
        /// <param name="bFlag">If set to <c>true</c> sets the 'tab stop' indicator to the specified column index; otherwise clears it.</param>
        void SetCursorTabsCol(int index, bool bFlag);

        /// <summary>
        /// Writes a character at the current cursor position.
        /// </summary>
        /// <param name="c">The character to write.</param>
        /// <param name="bIsBackSpaceFromKeyboard"><c>true</c> if backspace character was received from keyboard; otherwise <c>false</c>.</param>
        void Write(char c, bool bIsBackSpaceFromKeyboard);

        /// <summary>
        /// Clears an area of a text screen.
        /// </summary>
        /// <param name="targetLeft">The column number of the start point of the area.</param>
        /// <param name="targetTop">The row number of the start point of the area.</param>
        /// <param name="targetWidth">The width of the area.</param>
        /// <param name="targetHeight">The height of the area.</param>
        void ClearArea(int targetLeft, int targetTop, int targetWidth, int targetHeight);

        /// <summary>
        /// Copies a character area to another area.
        /// </summary>
        /// <param name="sourceLeft">The column number of the start point of the character area which is going to be copied.</param>
        /// <param name="sourceTop">The row number of the start point of the character area which is going to be copied.</param>
        /// <param name="sourceWidth">The width of the character area which is going to be copied.</param>
        /// <param name="sourceHeight">The height of the character area which is going to be copied.</param>
        /// <param name="targetLeft">The column number of the target position.</param>
        /// <param name="targetTop">The row number of the target position.</param>
        void MoveArea(int sourceLeft, int sourceTop, int sourceWidth, int sourceHeight, int targetLeft, int targetTop);

        /// <summary>
        /// Clears the screen.
        /// </summary>
        /// <param name="mode">The clear mode.</param>
        void Clear(ClearMode mode);

        /// <summary>
        /// Swaps main and alternate screen buffer.
        /// </summary>
        /// <param name="buffer">The buffer to switch to.</param>
        /// <param name="clear">If set to <c>true</c> clear screen buffer.</param>
        void SwapBuffer(ConsoleBuffer buffer, bool clear);

        /// <summary>
        /// Forwards a remote action request to the console.
        /// </summary>
        void RemoteCommand(ActionRequestEventArgs args);

        /// <summary>
        /// Runs one of the InternalFeature operations, for example DECALN.
        /// </summary>
        void DoInternalFeature(InternalFeature feature);
    }

    internal enum TextSelectionKind {
        Characters = 0,          
        Words = 1,               
        Lines = 2                
    }

    /// <summary>
    /// Represents the terminal console buffer.
    /// </summary>
    internal enum TerminalBufferSource {
        Buffer = 0,              
        BackBuffer = 1           
    }

    internal enum ImageFormat {
        Png = 0,    
        Jpeg = 1    
    }
}
