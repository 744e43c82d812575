/*
 * Builds two- and three-item julwg and rpowc instances, letting callers omit the type arguments,
 * since C# infers them from the items.
 */
namespace jikdl
{
    using System.Runtime.CompilerServices;
    
    
    internal static class TupleFactory
    {
        
        public static jikdl.julwg<T1, T2> Create<T1, T2>(T1 item1, T2 item2)
        {
            return new jikdl.julwg<T1, T2>(item1, item2);
        }
        
        public static jikdl.rpowc<T1, T2, T3> Create<T1, T2, T3>(T1 item1, T2 item2, T3 item3)
        {
            return new jikdl.rpowc<T1, T2, T3>(item1, item2, item3);
        }
    }
}
