namespace xaaom;

/// <summary>
/// Fifteen operations numbered 1 to 15; no member is 0, so default(OperationType) matches no name.
/// </summary>
internal enum OperationType
{
    Operation1 = 1,
    Operation2,
    Operation3,
    Operation4,
    Operation5,
    Operation6,
    Operation7,
    Operation8,
    Operation9,
    Operation10,
    Operation11,
    Operation12,
    Operation13,
    Operation14,
    Operation15
}
