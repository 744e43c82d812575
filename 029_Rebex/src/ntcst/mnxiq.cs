/*
 * Disposable interface whose two methods both take an ekpnb context and a wirxj key; ncaky also
 * takes bytes and returns a Boolean.
 */
using System;
using Rebex;
#nullable enable

namespace ntcst {
internal interface mnxiq : System.IDisposable 
{
global::ntcst.lpekr aoxtz(global::ntcst.ekpnb context, global::ntcst.wirxj key);
System.Boolean ncaky(global::ntcst.ekpnb context, global::ntcst.wirxj key, global::ntcst.fdobv<System.Byte> data);
}

}
