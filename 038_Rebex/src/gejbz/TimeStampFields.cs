/*
 * Node field flags; Default (111) is every listed flag except Owner (16).
 */
using System;

namespace gejbz
{
    [Flags]
    internal enum TimeStampFields
    {
        Created = 1,
        Modified = 2,
        Accessed = 4,
        Attributes = 8,
        Owner = 16,
        Group = 32,
        Permissions = 64,
        Default = 111,
    }
}
