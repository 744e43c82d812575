/*
 * Flags enum with bits 0, 1, 4, 11 and 16, which are 1, 2, 16, 2048 and 65536; no member is zero.
 */
namespace cnfbi;

[System.Flags]
public enum zuckd : int
{
    rcftt = 1 << 0,
    fcdax = 1 << 1,
    pkihe = 1 << 4,
    txbga = 1 << 11,
    onfmg = 1 << 16,
}
