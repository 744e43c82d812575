/*
 * Interface of eleven members mixing sync and async calls. Three Task methods yield an irlus: one
 * from a handle, one from a path, and one from a hzasw key with two byte arrays and a name. Others
 * return a Boolean, strings, an oqtub, an rhwgl or an artck.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
#nullable enable

namespace ntcst {
internal interface ptmpu 
{
System.Threading.Tasks.Task tvrgb();
System.Boolean pooql();
System.Threading.Tasks.Task<System.Boolean> yccqn(global::ntcst.hzasw key, System.String name);
/// <summary>
/// The returned oqtub's cqyyc supplies a name, instruction, prompts and flags.
/// </summary>
global::ntcst.oqtub ntgpi();
/// <summary>
/// ixvur reports its pick through the out parameter selected; an out parameter must be assigned
/// before returning, even when candidates is empty.
/// </summary>
global::ntcst.rhwgl ixvur(System.Collections.Generic.IEnumerable<global::ntcst.taqvg> candidates, out global::ntcst.taqvg selected);
System.Threading.Tasks.Task<global::ntcst.irlus> xrfob(System.IntPtr handle);
System.Threading.Tasks.Task<global::ntcst.irlus> hjrxh(System.String path);
System.Threading.Tasks.Task<System.Boolean> rqffm(System.String name, System.String value);
System.Collections.Generic.IEnumerable<System.String> sxdwd();
System.Threading.Tasks.Task<global::ntcst.irlus> tokcj(global::ntcst.hzasw key, System.Byte[] first, System.Byte[] second, System.String name);
global::ntcst.artck jxakh();
}

}
