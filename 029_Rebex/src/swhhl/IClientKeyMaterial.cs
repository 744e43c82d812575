/*
 * Key material that is applied to an esenx message.
 */
namespace swhhl {
internal interface IClientKeyMaterial : oaska, IKeyMaterial, System.IDisposable {
	void Apply(esenx message);
}
}
