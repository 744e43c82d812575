/*
 * Declares a public, asynchronously disposable contract that combines string, int and Type
 * properties, a method taking a text range, and Task-based operations, two of which are exposed as
 * Task properties.
 */
using global::System.Threading.Tasks;

namespace qkgxu;

public interface hktzs : global::System.IAsyncDisposable
{
	string yzexx { get; }

	int eegel { get; }

	void rkoko(string text, int start, int length);

	int mzfjo { get; }

	global::System.Type ycouv { get; }

	Task vousl { get; }

	Task zxfem { get; }

	Task mahth(ebczs source, string name);

	Task sauwi();

	ValueTask cbrcu(yycjl<byte> data);

	Task dtgip();

	Task khmoq();
}
