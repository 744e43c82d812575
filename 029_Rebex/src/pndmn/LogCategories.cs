/*
 * Bit flags for log areas. All is 31, the OR of the five single bits.
 */
namespace pndmn {
    using System;
    [Flags]
    internal enum LogCategories {
        None=0,Connection=1,Handshake=2,Data=4,Security=8,Diagnostics=16,All=31
    }
}
