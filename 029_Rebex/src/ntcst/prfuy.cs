/*
 * Extends rwulg, whose vlidv takes a chooo context, with read-only bnrvw, cllsu, bpjbj, Boolean
 * and byte-sequence properties and a List of vrpob.
 */
using System;
using System.Collections.Generic;
#nullable enable

namespace ntcst {
internal interface prfuy : rwulg 
{
global::ntcst.bnrvw ouuab 
{
get; 
}

global::ntcst.cllsu yqcpo 
{
get; 
}

global::ntcst.bpjbj ngsqj 
{
get; 
}

System.Boolean ynffp 
{
get; 
}

global::ntcst.fdobv<System.Byte> aqmry 
{
get; 
}

/// <summary>
/// The getter returns a mutable List, so callers can change its contents even though the property
/// has no setter.
/// </summary>
System.Collections.Generic.List<global::ntcst.vrpob> rmctd 
{
get; 
}

}

}
