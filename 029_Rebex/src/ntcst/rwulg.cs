/*
 * Interface whose one async method, vlidv, takes a chooo context and returns a Task; prfuy extends
 * it.
 */
using System.Threading.Tasks;
#nullable enable

namespace ntcst {
internal interface rwulg 
{
System.Threading.Tasks.Task vlidv(global::ntcst.chooo context);
}

}
