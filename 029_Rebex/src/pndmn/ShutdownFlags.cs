/*
 * Combinable shutdown flags. Read, Write and Dispose together equal 7.
 */
namespace pndmn {
    using System;
    [Flags]
    internal enum ShutdownFlags {
        None=0,Read=1,Write=2,Dispose=4
    }
}
