using System;
#nullable enable

namespace ntcst {
internal interface ISequenceNumberGenerator : ISequenceNumberSource 
{
/// <summary>
/// NextSequenceNumber is a method beside the inherited SequenceNumber property; both return
/// UInt64.
/// </summary>
System.UInt64 NextSequenceNumber();
}

}
