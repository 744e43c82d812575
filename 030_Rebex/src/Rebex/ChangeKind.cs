/*
 * Grades a change as none, partial or full.
 */
namespace Rebex
{
    internal enum ChangeKind
    {
        None,
        Partial,
        Full

    }
}
