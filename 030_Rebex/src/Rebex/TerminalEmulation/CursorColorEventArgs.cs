using System;
using Rebex.TerminalEmulation;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Provides data about the text cursor's blink state and colors.
    /// </summary>
    [Serializable()]
    public class CursorColorEventArgs : EventArgs
    {
        /// <summary>
        /// Only ForeColor and BackColor have public setters; the cell colors, blink and selection
        /// state are fixed at construction and serve as read-only context for a handler choosing
        /// the cursor colors.
        /// </summary>
        bool _blink;
        int _cellFore;
        int _cellBack;
        int _fore;
        int _back;
        bool _selected;
        /// <summary>
        /// Gets the blink state of the text cursor.
        /// </summary>
        public bool Blink { get { return _blink; } private set { _blink = value; } }
        /// <summary>
        /// Gets the RGB value of the current <see cref="CursorColorEventArgs"/> cursor foreground color.
        /// </summary>
        public int CellForeColor { get { return _cellFore; } private set { _cellFore = value; } }
        /// <summary>
        /// Gets the RGB value of the current <see cref="CursorColorEventArgs"/> cursor background color.
        /// </summary>
        public int CellBackColor { get { return _cellBack; } private set { _cellBack = value; } }
        /// <summary>
        /// Gets or sets the RGB value of the current text cursor foreground color.
        /// </summary>
        public int ForeColor { get { return _fore; } set { _fore = value; } }
        /// <summary>
        /// Gets or sets the RGB value of the current text cursor background color.
        /// </summary>
        public int BackColor { get { return _back; } set { _back = value; } }
        /// <summary>
        /// Gets the selection state of the cell with the cursor.
        /// </summary>
        public bool IsSelected { get { return _selected; } private set { _selected = value; } }
        // constructor
        internal CursorColorEventArgs(bool blinkState, int cellFore, int cellBack, int fore, int back, bool selected)
        {
            // The stored blink state is the inverse of the argument, so callers pass the state
            // before the toggle and handlers see the state being switched to.
            Blink = !blinkState;
            CellForeColor = cellFore;
            CellBackColor = cellBack;
            ForeColor = fore;
            BackColor = back;
            IsSelected = selected;
        }
    }
}
