/*
 * Data channel extended with a user name, start time, byte counters and a bmmez owner.
 */
namespace snsrg
{
using System;

internal interface ISession : IDataChannel
{
string UserName { get; }

DateTime StartTime { get; }

long BytesSent { get; }

long BytesReceived { get; }

bmmez Owner { get; }
}
}
