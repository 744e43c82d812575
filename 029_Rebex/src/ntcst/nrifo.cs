/*
 * Constants of kdktp with the values 2 and 42, outside its declared members 0 and 1.
 */
#nullable enable

namespace ntcst {
internal static class nrifo 
{
public const global::ntcst.kdktp ktvrx = (global::ntcst.kdktp)2;
public const global::ntcst.kdktp pexxp = (global::ntcst.kdktp)42;
}

}
