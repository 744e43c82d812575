/*
 * Disposable interface that takes seventeen message types, each through its own method returning
 * ndpoi<vrpob>. Alongside them it exposes an ekpnb, an hawzx and a 64-bit number. It also exposes
 * child mbhkl instances, both as an enumerable and as a bzxfe, plus uosfl items and a bzxfe of
 * rhhee. Two further methods produce more rhhee collections for a given key schedule type.
 */
using System;
using System.Collections.Generic;
#nullable enable

namespace ntcst {
internal interface mbhkl : System.IDisposable 
{
ekpnb ktuhi {
get; 
}

 
hawzx ftwrl 
{
get; 
}

System.Int64 nfnoa 
{
get; 
}

System.Collections.Generic.IEnumerable<mbhkl> hpkds 
{
get; 
}

global::ntcst.bzxfe<mbhkl> namon 
{
get; 
}

System.Collections.Generic.IEnumerable<uosfl> jsnbj 
{
get; 
}

global::ntcst.bzxfe<rhhee> xwyed 
{
get; 
}

/// <summary>
/// Each of the seventeen methods takes exactly one message type and returns the same
/// ndpoi&lt;vrpob&gt; wrapper, so a caller picks the method that matches the message's static type.
/// </summary>
global::ntcst.ndpoi<vrpob> diyif(dbppn message);

global::ntcst.ndpoi<vrpob> piwuq(nkukl message);

global::ntcst.ndpoi<vrpob> tmalo(enway message);

global::ntcst.ndpoi<vrpob> spfgx(sbtpy message);

global::ntcst.ndpoi<vrpob> ysjwo(pplio message);

global::ntcst.ndpoi<vrpob> ouuru(buwqb message);

global::ntcst.ndpoi<vrpob> hvgku(pqcwf message);

global::ntcst.ndpoi<vrpob> podej(omdnd message);

global::ntcst.ndpoi<vrpob> keucf(mvuqt message);

global::ntcst.ndpoi<vrpob> uohvk(jogby message);

global::ntcst.ndpoi<vrpob> qzthw(qqxzm message);

global::ntcst.ndpoi<vrpob> weemj(dkhzv message);

global::ntcst.ndpoi<vrpob> fggqd(xqucn message);

global::ntcst.ndpoi<vrpob> oxsxi(fqkaa message);

global::ntcst.ndpoi<vrpob> gabwy(ojgzi message);

global::ntcst.ndpoi<vrpob> tyybp(cglkj message);

global::ntcst.ndpoi<vrpob> smzuo(tsede message);

/// <summary>
/// qfjkg and kqadh take the same KeyScheduleType argument and return bzxfe&lt;rhhee&gt;, the type
/// the xwyed property also exposes.
/// </summary>
global::ntcst.bzxfe<rhhee> qfjkg(global::Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType keyScheduleType);

global::ntcst.bzxfe<rhhee> kqadh(global::Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType keyScheduleType);

/// <summary>
/// xtekf takes and returns nothing, so any effect falls on the implementer's own state.
/// </summary>
void xtekf();
}

}
