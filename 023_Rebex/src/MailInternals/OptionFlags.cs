/*
 * Named single-bit flags that combine by bitwise OR into one int-backed option set.
 */
namespace MailInternals {
    using System ;
    [ Flags ]
    internal enum OptionFlags {
        Bit5 = 32 , Bit6 = 64 , Bit4 = 16 , Bit3 = 8 , Bit2 = 4 , Bit1 = 2 , Bit0 = 1 , Bit7 = 128 , Bit9 = 512 , Bit8 = 256 , Bit11 = 2048 , Bit10 = 1024 , Bit12 = 4096 , Bit13 = 8192 , Bit14 = 16384 , Bit15 = 32768 , Bit17 = 131072 ,
/// <summary>
/// Bits 20, 22 and 24 to 27 have no named member; Bit28 is the highest.
/// </summary>
Bit16 = 65536 , Bit18 = 262144 , Bit19 = 524288 , Bit21 = 2097152 , Bit23 = 0x800000 , Bit28 = 0x10000000 , } }
