/*
 * Plain enums whose members are mostly named by position. FeatureFlags, ScopeFlags and
 * CombinedFlags are bit flags, and of these only FeatureFlags names zero.
 */
using System;

namespace przdo;

public enum Stage {
    Initial = 0,
    Second = 1,
    Third = 2,
    Fourth = 3,
}

public enum Outcome {
    First = 0,
    Second = 1,
    Third = 2,
}

[Flags]
public enum FeatureFlags {
    None = 0,
    First = 1,
    Second = 2,
    Third = 4,
}

public enum Step {
    First = 0,
    Second = 1,
    Third = 2,
    Fourth = 3,
    Fifth = 4,
    Sixth = 5,
    Seventh = 6,
}

[Flags]
public enum ScopeFlags {
    First = 1,
    Second = 2,
    Third = 4,
    Fourth = 8,
}

public enum Choice {
    First = 0,
    Second = 1,
}

public enum Level {
    First = 0,
    Second = 1,
    Third = 2,
}

[Flags]
public enum CombinedFlags {
    Base = 1,
    /// <summary>
    /// 5 is Base (1) plus bit 4, and 10 is Other (2) plus bit 8; bits 4 and 8 have no member of
    /// their own.
    /// </summary>
    BaseWithExtra = 5,
    Other = 2,
    OtherWithExtra = 10,
}

public enum SingleValue {
    Value = 5,
}
