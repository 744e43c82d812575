/*
 * Bit flags meant to be combined bitwise, with some predefined composite sets.
 */
using System;
 
#pragma warning disable CA1416
namespace oxiyh {
[Flags]
internal enum FeatureFlags {
Bit0=1, 
Bit1=2, 
Bit2=4, 
Bit3=8, 
Bit4=0x10, 
Bit5=0x20, 
Bit6=0x40, 
Bit7=0x80, 
Bit8=0x100, 
Bit9=0x200, 
Bit10=0x400, 
/// <summary>
/// Every composite set here except SetE includes Bit0.
/// </summary>
SetA=Bit0|Bit5, 
SetB=Bit0|Bit6, 
SetC=Bit0|Bit5|Bit6, 
SetD=Bit0|Bit6|Bit7, Bit15=32768, SetE=Bit2|Bit3|Bit4|Bit10, }
}
