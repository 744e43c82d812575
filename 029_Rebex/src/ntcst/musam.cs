/*
 * Adds constants to jvxgn by cast, using bits 21 and 22 beyond its declared members.
 */
#nullable enable

namespace ntcst {
internal static class musam 
{
public const global::ntcst.jvxgn lslvt = (global::ntcst.jvxgn)2097152;
public const global::ntcst.jvxgn aqlkm = (global::ntcst.jvxgn)4194304;
}

}
