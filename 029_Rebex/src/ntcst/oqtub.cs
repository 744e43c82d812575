/*
 * Interface with an async xpbos that takes a string array, cqyyc that returns a name, instruction,
 * prompts and flags through out parameters, and the kibii and ckexn methods.
 */
using System.Threading.Tasks;
#nullable enable

namespace ntcst
{
    internal interface oqtub
    {
        System.Threading.Tasks.Task<bool> xpbos(string[] values);
        void cqyyc(out string name, out string instruction, out string[] prompts, out bool[] flags);
        irlus kibii();
        void ckexn();
    }
}
