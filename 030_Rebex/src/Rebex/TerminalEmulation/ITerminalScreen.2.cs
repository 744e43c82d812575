/*
 * Declares the contract for a terminal screen: a grid of TerminalCell rows sized by Columns and
 * Rows, text input through Write, events when content or size changes, and an object exposed as
 * SyncRoot.
 */
using System;

namespace Rebex.TerminalEmulation {
    internal interface ITerminalScreen : ILB {
        int Columns { get; }
        int Rows { get; }
        event EventHandler ContentChanged;
        event EventHandler SizeChanged;

        object SyncRoot { get; }
        JLB Settings { get; set; }
        TerminalCell[] CurrentRow { get; }
        TerminalCell[] GetRow(int row);
        void Write(string text);
        void AppendText(int row, int column, int length, System.Text.StringBuilder builder);
        void Reset();
        void Clear();
        void BeginUpdate();
        void EndUpdate();
    }
}
