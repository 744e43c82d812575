/*
 * Choice between a default and an alternative mode; Default is 0, so it is the enum's default
 * value.
 */
namespace xmsdr
{
    internal enum SelectionMode
    {
        Default,
        Alternative
    }
}
