namespace xaaom;

/// <summary>
/// Status codes numbered with gaps at 5, 12 and 13, and none at 0, so default(StatusCode) matches
/// no name.
/// </summary>
internal enum StatusCode
{
    Code1 = 1,
    Code2,
    Code3,
    Code4,
    Code6 = 6,
    Code7,
    Code8,
    Code9,
    Code10 = 10,
    Code11,
    Code14 = 14,
    Code15,
    Code16
}
