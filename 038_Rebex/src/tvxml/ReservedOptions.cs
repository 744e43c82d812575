/*
 * Long-based flags with only None defined, so any set bit has no name.
 */
using System;
namespace tvxml
{
    [Flags]
    public enum ReservedOptions : long
    {
        None = 0L,
    }
}
