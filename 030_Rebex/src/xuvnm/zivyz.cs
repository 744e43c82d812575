using System;

namespace xuvnm
{
    #region Enumerations declaration

    /// <summary>
    /// Specifies the style of the text underlining.
    /// </summary>
    internal enum UnderlineStyle
    {
        /// <summary>
        /// No underline.
        /// </summary>
        None,
        /// <summary>
        /// Standard underline.
        /// </summary>
        Single,
        /// <summary>
        /// Double line underline.
        /// </summary>
        Double
    }

    /// <summary>
    /// Specifies the origin of the row-and-column coordinate system.
    /// </summary>
    internal enum CoordinateOrigin
    {
        /// <summary>
        /// Origin in top left corner.
        /// </summary>
        TopLeft
    }

    #endregion

    #region Interfaces declaration
    
    internal interface ITerminalScreen
    {
        // properties

        fedgy DefaultAttributes
        {
            get;
        }

        /// <summary>
        /// The cursor can be set by callers, but Columns and Rows are read-only here, so the screen
        /// size cannot be changed through this interface.
        /// </summary>
        int CursorColumn
        {
            get;
            set;
        }
        int CursorRow
        {
            get;
            set;
        }
        Rebex.TerminalEmulation.ConsoleUnderline Underline
        {
            get;
            set;
        }

        gwekb Foreground
        {
            get;
            set;
        }

        elhzq Background
        {
            get;
            set;
        }
        bool IsBold
        {
            get;
            set;
        }
        bool IsInverse
        {
            get;
            set;
        }

        /// <summary>
        /// ScrollTop and ScrollBottom are read-only, so the scroll area is changed only through
        /// ScrollRegion.
        /// </summary>
        qscng ScrollRegion
        {
            get;
            set;
        }

        int Columns
        {
            get;
        }
        int Rows
        {
            get;
        }
        int ScrollTop
        {
            get;
        }
        int ScrollBottom
        {
            get;
        }
        /// <summary>
        /// ViewportTop, BufferRows and VisibleRows are separate from Rows, so the buffer can hold
        /// more rows than the visible viewport.
        /// </summary>
        int ViewportTop
        {
            get;
        }
        int BufferRows
        {
            get;
        }
        int VisibleRows
        {
            get;
        }

        // functions

        void SetCursorPosition(
            int column,
            int row
        );

        /// <summary>
        /// MoveCursor takes deltas relative to the current cursor, while SetCursorPosition takes
        /// absolute coordinates; both take the column before the row.
        /// </summary>
        void MoveCursor(
            int columnDelta,
            int rowDelta
        );

        void Write(
            nuwbd item
        );

        /// <summary>
        /// Erase takes two corners rather than a corner and a size, unlike Copy, so callers must
        /// not pass a width or height here.
        /// </summary>
        void Erase(
            int left,
            int top,
            int right,
            int bottom
        );

        /// <summary>
        /// Copy takes a source corner, a width and a height, and a target corner, so the block
        /// keeps its size and only its position changes.
        /// </summary>
        void Copy(
            int sourceLeft,
            int sourceTop,
            int width,
            int height,
            int targetLeft,
            int targetTop
        );

        void Apply(
            oavoz change
        );

        /// <summary>
        /// The apply flag lets a caller pass attributes with or without applying them; the
        /// interface alone does not say what each choice does.
        /// </summary>
        void SetAttributes(
            fedgy attributes,
            bool apply
        );

        void RequestAction(
            Rebex.TerminalEmulation.ActionRequestEventArgs args
        );

        void HandleRequest(
            iqjqr request
        );

    }

    internal interface IScreenRenderer
    {
        /// <summary>
        /// The update area is a System.Drawing.Rectangle.
        /// </summary>
        void Invalidate(
            System.Drawing.Rectangle updateArea
        );

        /// <summary>
        /// DrawText takes the text attributes and both colors as separate arguments, so each call
        /// draws one run of text.
        /// </summary>
        void DrawText(
            int column,
            int row,
            int length,
            hgpyy text,
            cjkeq attributes,
            xdrcr foreground,
            xdrcr background
        );
    }

    internal interface IScreenSize
    {

        int Columns
        {
            get;
        }

        int Rows
        {
            get;
        }

    }

    /// <summary>
    /// Defines a minimal interface that the <see cref="TerminalEmulator"/> needs to communicate with its host window
    /// (e.g. the <see cref="TerminalEmulatorControl"/>).
    /// </summary>
    internal interface ITerminalHost
    {
        /// <summary>
        /// Gets or sets the <see cref="TerminalOptions"/> of the <see cref="TerminalEmulator"/> instance.
        /// </summary>
        /// <value>
        /// The <see cref="TerminalOptions"/>.
        /// </value>
        Rebex.TerminalEmulation.TerminalOptions Options
        {
            get;
            set;
        }

        /// <summary>
        /// Returns a value indicating whether the <see cref="TerminalEmulator"/> instance has been disposed.
        /// </summary>
        /// <value>
        /// <c>true</c> if the <see cref="TerminalEmulator"/> instance has been disposed; otherwise, <c>false</c>.
        /// </value>
        bool IsDisposed
        {
            get;
        }

        /// <summary>
        /// Gets the model name of the terminal emulator.
        /// </summary>
        /// <value>
        /// The model constant identifying the current terminal emulator implementation.
        /// </value>
        string TerminalModel
        {
            get;
        }

        /// <summary>
        /// Processes a received character.
        /// </summary>
        void ProcessChar(
            char value
        );

    }

    internal interface IDataChannel
    {
        bool IsConnected { get; }

        bool IsAvailable { get; }

        void SendText(
            string text
        );

        /// <summary>
        /// SendData sends count bytes from buffer starting at offset; SendText is the string form.
        /// </summary>
        void SendData(
            byte[] buffer,
            int offset,
            int count
        );

        /// <summary>
        /// The timeout is passed as an int.
        /// </summary>
        void Wait(
            int timeout
        );

        void Close();

    }

    internal interface ICharacterSizeProvider
    {
        System.Drawing.SizeF GetCharacterSize();

    }

    internal interface IFinishable
    {
        bool IsFinished
        {
            get;
        }

    }

    internal interface ITextFormatter
    {
        bool IsEnabled
        {
            get;
        }

        /// <summary>
        /// The input and output builders are separate parameters, so Format reads from one and
        /// writes to the other.
        /// </summary>
        void Format(
            System.Text.StringBuilder input,
            System.Text.StringBuilder output
        );

    }

    internal interface IEventHandler
    {

        void Handle(
            ykgdn item
        );

    }

    internal interface IProcessor
    {
        void Process(
            vcodq item
        );

    }

    #endregion
}
