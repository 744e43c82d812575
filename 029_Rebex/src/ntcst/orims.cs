/*
 * Interface where fsmjk asynchronously yields a khwjt from ztgoa options and a flag, cqyyx returns
 * a dkxpu, and zvefx returns a ptmpu from options, an EndPoint, a name and a value.
 */
using System;
using System.Net;
using System.Threading.Tasks;
#nullable enable

namespace ntcst {
internal interface orims 
{
System.Threading.Tasks.Task<global::ntcst.khwjt> fsmjk(global::ntcst.ztgoa options, System.Boolean flag);

global::ntcst.dkxpu cqyyx();

global::ntcst.ptmpu zvefx(global::ntcst.ztgoa options, System.Net.EndPoint endPoint, System.String name, System.String value);
}

}
