/*
 * Key material that is applied to an oxipq message.
 */
namespace swhhl {
internal interface IServerKeyMaterial : oaska, IKeyMaterial, System.IDisposable {
	void Apply(oxipq message);
}
}
