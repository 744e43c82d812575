/*
 * Wraps a qytxg provider and gnbxn context through vhmdn, overriding gitla, ecjmd and ToString.
 */
using Rebex.IO.FileSystem;

namespace iygxx {
internal class HybridFsAliasPathProviderDecorator : vhmdn {
private const string DecoratorName = "HybridFsAliasPathProviderDecorator";
public HybridFsAliasPathProviderDecorator(qytxg provider, gnbxn context) : base(provider, context) {}
public override string gitla { get {
	// yvdii runs first on every read of gitla.
	yvdii();
	return yrzpd.teyrr.qpeah; } }
protected override djnpf ecjmd(djnpf path, pqrih options) {
 // Hands the path and options to txmof.skkfb, passing this decorator along with them.
 return txmof.skkfb(path, options, this); }
public override string ToString() { return DecoratorName; } }
}
