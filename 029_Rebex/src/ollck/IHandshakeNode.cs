/*
 * Contract for one node in a handshake tree. A node exposes its Kind, State, Id, Parent and
 * Children, and carries extensions and a secret held as bsokv. It reacts to incoming messages
 * through Process, looks up client and server secrets per key schedule type, and offers Reset.
 */
using System.Collections.Generic;

namespace ollck;

internal interface IHandshakeNode : System.IDisposable
{
	NodeKind Kind { get; }

	HandshakeState State { get; }

	long Id { get; }

	IEnumerable<IHandshakeNode> Children { get; }

	bsokv<IHandshakeNode> Parent { get; }

	IEnumerable<silkc> Extensions { get; }

	bsokv<thzmz> Secret { get; }

	/// <summary>
	/// There is one Process overload for each message type. The compiler picks the overload from
	/// the static type of the argument, so every call returns an ikeuc&lt;bgkfx&gt;.
	/// </summary>
	ikeuc<bgkfx> Process(cgmvp message);

	ikeuc<bgkfx> Process(glojs message);

	ikeuc<bgkfx> Process(urrca message);

	ikeuc<bgkfx> Process(icfzn message);

	ikeuc<bgkfx> Process(vfcxe message);

	ikeuc<bgkfx> Process(kityk message);

	ikeuc<bgkfx> Process(amzdk message);

	ikeuc<bgkfx> Process(onqzk message);

	ikeuc<bgkfx> Process(fuhpf message);

	ikeuc<bgkfx> Process(wyjkv message);

	ikeuc<bgkfx> Process(lmxtf message);

	ikeuc<bgkfx> Process(bayox message);

	ikeuc<bgkfx> Process(vxhvv message);

	ikeuc<bgkfx> Process(ybhsw message);

	ikeuc<bgkfx> Process(qqteb message);

	ikeuc<bgkfx> Process(dnmbp message);

	ikeuc<bgkfx> Process(hcbbd message);

	bsokv<thzmz> GetClientSecret(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType scheduleType);

	bsokv<thzmz> GetServerSecret(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType scheduleType);

	void Reset();
}
