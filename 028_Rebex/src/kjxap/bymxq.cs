/*
 * Declares an internal enumeration with two members, efkei and qgowq.
 */
namespace kjxap
{
    internal enum bymxq
    {
        efkei,

        qgowq
    }
}
