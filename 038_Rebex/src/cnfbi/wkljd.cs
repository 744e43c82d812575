/*
 * Long-backed flags: tdrnj is zero, meaning no flag set, plus five single bits.
 */
namespace cnfbi;

[System.Flags]
public enum wkljd : long
{
    tdrnj = 0,
    qckpz = 1 << 0,
    djxzv = 1 << 1,
    wfcnn = 1 << 2,
    kprka = 1 << 3,
    gmmcp = 1 << 4,
}
