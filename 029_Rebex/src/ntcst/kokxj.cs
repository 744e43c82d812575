/*
 * Public interface mapping an abelj source and an mwefz array to an rdvpu.
 */
#nullable enable

namespace ntcst {
public interface kokxj 
{
global::ntcst.rdvpu vzfnk(global::ntcst.abelj source, global::ntcst.mwefz[] items);
}

}
