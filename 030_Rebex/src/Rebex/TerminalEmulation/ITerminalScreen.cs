/*
 * Declares a screen of Columns by Rows cells that takes incoming data through Process, exposes
 * rows as TerminalCell arrays and a cursor, and raises ContentChanged or LayoutChanged events.
 */
using System;
namespace Rebex.TerminalEmulation
{
    internal interface ITerminalScreen : CRK
    {
        int Columns { get;}
        int Rows { get;}
        object SyncRoot { get;}
        VRK Cursor { get; set; }
        event EventHandler ContentChanged;
        event EventHandler LayoutChanged;
        TerminalCell[] CurrentRow { get;}
        TerminalCell[] GetRow(int row);
        void Process(string data);
        /// <summary>
        /// Writes the text of a row segment into the supplied StringBuilder rather than returning a
        /// new string.
        /// </summary>
        void AppendText(int row, int column, int length, System.Text.StringBuilder output);
        void Reset();
        void Clear();
        void Refresh();
        void SaveState();
        void RestoreState();
        void Close();
    }
}
