/*
 * Key material holding a group, local and remote keys, plus context creation.
 */
namespace swhhl {
internal interface IKeyMaterial : System.IDisposable {
	xahax Group { get; }
	furqm CreateContext();
	urpyx<byte> LocalKey { get; }
	urpyx<byte> RemoteKey { get; }
}
}
