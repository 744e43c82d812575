/*
 * Disposable contract exposing an xsaja, two yycjl<byte> properties and a method that returns
 * ewfib.
 */
namespace qkgxu;

internal interface jtdoy : global::System.IDisposable
{
	xsaja eevbg { get; }

	ewfib cueeo();

	yycjl<byte> iqleo { get; }

	yycjl<byte> ukcyx { get; }
}
