/*
 * Declares three internal contracts for terminal emulation. A screen contract covers cursor
 * position, character attributes, mode flags, scroll-region bounds and area operations. A buffer
 * contract extends it with history length, scroll position, selection, line-level cell access,
 * batch processing and change and resize events. A translator contract turns console keys into
 * strings and converts incoming text under settable terminal options.
 */
using Rebex.TerminalEmulation;
using System;
using System.Collections.Generic;

namespace yfzek
{
    internal interface ITerminalScreen
    {
        esnhf Modes
        {
            get;
        }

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

        ConsoleUnderline Underline
        {
            get;
            set;
        }

        nzdhk Foreground
        {
            get;
            set;
        }

        jyvnc Background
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

        coxcu CharacterSet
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

        int ScrollRegionTop
        {
            get;
        }

        int ScrollRegionBottom
        {
            get;
        }

        int ScrollRegionLeft
        {
            get;
        }

        int ScrollRegionRight
        {
            get;
        }
        int TabWidth
        {
            get;
        }

        /// <summary>
        /// Arguments are column first, then row, the same horizontal-then-vertical order as the
        /// left/top parameters of the area methods below.
        /// </summary>
        void MoveCursor(int column, int row);

        /// <summary>
        /// Only the vertical bounds are settable here; the left and right scroll-region bounds are
        /// exposed read-only.
        /// </summary>
        void SetScrollRegion(int top, int bottom);

        void Process(kwplj item);

        void EraseArea(int left, int top, int right, int bottom);

        void CopyArea(int sourceLeft, int sourceTop, int sourceRight, int sourceBottom, int targetLeft, int targetTop);

        void Erase(bviap mode);

        void SetMode(esnhf mode, bool enabled);

        void RequestAction(ActionRequestEventArgs args);

        void Report(itwon report);
    }

    /// <summary>
    /// Inherits every screen member, so a buffer can be passed wherever an ITerminalScreen is
    /// expected.
    /// </summary>
    internal interface ITerminalBuffer : ITerminalScreen
    {
        int HistoryLength
        {
            get;
        }

        int ScrollPosition
        {
            get;
        }

        object SyncRoot
        {
            get;
        }

        rzhme Selection
        {
            get;
            set;
        }

        event EventHandler Changed;

        event EventHandler Resized;

        TerminalCell[] CurrentLine
        {
            get;
        }

        TerminalCell[] GetLine(int index);

        void SetLine(int index, TerminalCell[] cells);

        /// <summary>
        /// Takes a list of the same item type that Process accepts singly.
        /// </summary>
        void ProcessAll(IList<kwplj> items);

        pejff GetRange(int row, int column, int length);

        void BeginUpdate();

        void EndUpdate();

        void Reset();

        void Clear();

        void ClearHistory();

        void Refresh();
    }

    internal interface ITerminalTranslator
    {
        TerminalOptions Options
        {
            get;
            set;
        }

        /// <summary>
        /// Returns a string rather than bytes.
        /// </summary>
        string EncodeKey(ConsoleKeyInfo key);

        string DecodeText(string text);
    }
}
