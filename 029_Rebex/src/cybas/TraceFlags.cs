/*
 * Trace categories as bits; All is 0b11111, every category combined.
 */
namespace cybas;

using System;

[Flags]
internal enum TraceFlags
{
    None = 0,
    Connection = 0b00001,
    Handshake = 0b00010,
    Data = 0b00100,
    Messages = 0b01000,
    Errors = 0b10000,
    All = 0b11111,
}
