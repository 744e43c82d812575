/*
 * Generic contract that hands array segments of T0 to a caller-supplied callback.
 */
namespace sbjhn {
    using System;
    
    
    internal interface xtuue<T0> {
        
        void lzltc(Action<System.ArraySegment<T0>> callback);
    }
}
