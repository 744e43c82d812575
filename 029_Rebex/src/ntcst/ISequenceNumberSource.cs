using System;
#nullable enable

namespace ntcst {
internal interface ISequenceNumberSource 
{
/// <summary>
/// Read-only 64-bit value; ISequenceNumberGenerator extends this interface with a
/// NextSequenceNumber method.
/// </summary>
System.UInt64 SequenceNumber 
{
get; 
}

}

}
