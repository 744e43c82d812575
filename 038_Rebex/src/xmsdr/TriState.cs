/*
 * Three-way setting; default(TriState) is Unset because Unset is 0, distinct from Disabled.
 */
namespace xmsdr
{
    internal enum TriState
    {
        Unset,
        Disabled,
        Enabled
    }
}
