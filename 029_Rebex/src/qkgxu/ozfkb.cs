/*
 * Disposable contract with a bool test on byte data and a parameterless bool method.
 */
namespace qkgxu;

internal interface ozfkb : global::System.IDisposable
{
	bool uwkdt(yycjl<byte> data);

	bool exqvc();
}
