/*
 * Three selection states; a default-initialized value reads as None.
 */
namespace TerminalInternals
{
    internal enum SelectionState
    {
        None,
        Selecting,
        Selected
    }
}
