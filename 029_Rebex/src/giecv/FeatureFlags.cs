/*
 * Bit-flag set of features stored in a long. Each named member is a single bit that combines with
 * the others through bitwise OR, and None is zero.
 */
using System;
 
namespace giecv
{
[System.Flags]
internal enum FeatureFlags : long
{
   /// <summary>
   /// Each value passes through ulong and then long; for these small positive literals the result
   /// equals the literal itself.
   /// </summary>
   None =  ( long )  (( ulong )  ( 0 )) ,
   Flag1 =  ( long )  (( ulong )  ( 1 )) ,
   Flag2 =  ( long )  (( ulong )  ( 2 )) ,
   Flag4 =  ( long )  (( ulong )  ( 4 )) ,
   Flag8 =  ( long )  (( ulong )  ( 8 )) ,
   Flag16 =  ( long )  (( ulong )  ( 16 )) ,
   Flag32 =  ( long )  (( ulong )  ( 32 )) ,
   Flag4096 =  ( long )  (( ulong )  ( 4096 )) ,
   Flag8192 =  ( long )  (( ulong )  ( 8192 )) ,
   Flag16384 =  ( long )  (( ulong )  ( 16384 )) ,
   Flag32768 =  ( long )  (( ulong )  ( 32768 )) ,
   /// <summary>
   /// All is written as a raw number instead of an OR of the named members, so adding or removing
   /// members leaves its value unchanged.
   /// </summary>
   All =  ( long )  (( ulong )  ( 4503599627370495 )) ,
}
}
