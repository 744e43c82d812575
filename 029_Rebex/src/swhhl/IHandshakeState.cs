/*
 * Node in a tree of handshake states. Each node has a Kind, Id, qncvh Context, the messages it has
 * seen, and an optional secret. Every incoming message type has its own Process overload returning
 * psikz<tqnle>, and read and write secrets are looked up per KeyScheduleType.
 */
namespace swhhl {
internal interface IHandshakeState : System.IDisposable {
	qncvh Context { get; }
	HandshakeStateKind Kind { get; }
	long Id { get; }
	System.Collections.Generic.IEnumerable<IHandshakeState> Children { get; }
	vmlce<IHandshakeState> Parent { get; }
	System.Collections.Generic.IEnumerable<vfjzj> Messages { get; }
	vmlce<odcbg> Secret { get; }
	/// <summary>
	/// The overload is picked at compile time from the static type of the message, so callers must
	/// pass the concrete message type.
	/// </summary>
	psikz<tqnle> Process(zhhsq message);
	psikz<tqnle> Process(cvohe message);
	psikz<tqnle> Process(ccdyn message);
	psikz<tqnle> Process(kpmtu message);
	psikz<tqnle> Process(elvqe message);
	psikz<tqnle> Process(xnylb message);
	psikz<tqnle> Process(rpwfp message);
	psikz<tqnle> Process(fppny message);
	psikz<tqnle> Process(uscbe message);
	psikz<tqnle> Process(nmmod message);
	psikz<tqnle> Process(yshsc message);
	psikz<tqnle> Process(xiwcq message);
	psikz<tqnle> Process(ubdmz message);
	psikz<tqnle> Process(snnkn message);
	psikz<tqnle> Process(etmlq message);
	psikz<tqnle> Process(ipcoe message);
	psikz<tqnle> Process(ooxex message);
	vmlce<odcbg> GetReadSecret(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);
	vmlce<odcbg> GetWriteSecret(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);
	void Reset();
}
}
