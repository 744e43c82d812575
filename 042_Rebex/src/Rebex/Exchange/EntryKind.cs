namespace Rebex.Exchange;
using System;

/// <exclude/>
[Flags]
internal enum EntryKind { 
    /// <exclude/>
    None = 0,
    /// <exclude/>
    First = 1,
    /// <exclude/>
    Second = 2,
    /// <exclude/>
    Third = 3,
    /// <exclude/>
    Fourth = 4,
    /// <exclude/>
    Fifth = 5,
    /// <exclude/>
    Sixth = 6
}
