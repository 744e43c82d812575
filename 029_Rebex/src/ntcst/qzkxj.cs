/*
 * Disposable interface adding, to three other bases, a ConcurrentDictionary of ntpzh keyed by Guid
 * that supports concurrent reads and writes.
 */
using System;
using System.Collections.Concurrent;
using Rebex;
#nullable enable

namespace ntcst {
internal interface qzkxj : cvdmz, ezipv, System.IDisposable, suenm 
{
System.Collections.Concurrent.ConcurrentDictionary<System.Guid, global::ntcst.ntpzh> lnlpc {
get; 
}

}

}
