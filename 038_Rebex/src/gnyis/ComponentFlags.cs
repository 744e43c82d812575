/*
 * Bit flags whose Default value includes every defined bit except Bit4.
 */
namespace gnyis;
[System.Flags]
internal enum ComponentFlags:int
{
    Bit0=1,
    Bit1=2,
    Bit2=4,
    Bit3=8,
    Bit4=16,
    Bit5=32,
    Bit6=64,
    Default=Bit0|Bit1|Bit2|Bit3|Bit5|Bit6,
}
