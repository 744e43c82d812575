/*
 * Internal enumeration of ordinal values one through six; None, zero, is the default value.
 */
using System;
using System.Runtime;

namespace Rebex.Exchange
{
    /// <exclude/>
    [Flags]
    internal enum ExchangeTimeZoneIndex
    {
        None = 0,
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Fifth = 5,
        Sixth = 6
    }
}
