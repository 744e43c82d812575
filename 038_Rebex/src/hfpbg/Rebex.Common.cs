/*
 * Declares internal contracts and enums: a conversion between private-key info objects and byte
 * arrays, a read-only indexed view with a count, a value handler, a factory keyed by name, a
 * disposable block processor, and small state, result, switch and access enumerations.
 */
using System;
using System.Buffers;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
namespace hfpbg {
	#pragma warning disable CA1031, CA1806, CA1822, CA2201, CS0169, CS0414, CS8625, CS9113, IDE0044, IDE0060
	
	

internal interface IPrivateKeyInfoConverter
{
Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo Decode(byte[] data);
byte[] Encode(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo keyInfo);
}
internal interface IReadOnlyIndexed<T>
{
T this[int index] {
get;
}
int Count {
get;
}
}
internal enum StateKind
{
Initial,
Active,
Final
}
internal enum ResultKind
{
Success,
Failure,
Pending
}
internal interface IHandler
{
void Handle(oheyq value);
}
internal enum AccessKind
{
None,
First,
Second = 2,
Third = 4,
SecondAndThird = 6,
/// <summary>
/// All takes no explicit value, so it follows SecondAndThird and becomes 7; with First implicitly
/// 1, this equals First, Second and Third combined as bits (1 | 2 | 4), just as SecondAndThird is 2
/// | 4 = 6.
/// </summary>
All
}
internal interface IObjectFactory
{
quxmb CreateProvider(string name, reips parameters, bvpur options);
tytkr CreateTransform(string name, reips parameters, bvpur options);
reips CreateParameters(string name, reips parameters, bvpur options);
}
internal interface IBlockProcessor : blthx, System.IDisposable
{
int Process(byte[] buffer, int offset);

}
internal enum SwitchState
{
Disabled,
Enabled
}
}
