/*
 * Interface exposing a ydsje, a string and a settable zisac, plus two Task methods, of which kvutg
 * accepts a CancellationToken.
 */
using System;
using System.Threading.Tasks;
#nullable enable

namespace ntcst {
internal interface pzknw 
{
global::ntcst.ydsje bsxye {
get; 
}

 
System.String haikc {
get; 
}

global::ntcst.zisac oxcjk {
get; 
set; 
}

System.Threading.Tasks.Task kvutg(System.Threading.CancellationToken cancellationToken);
System.Threading.Tasks.Task qavrs();
}

}
