/*
 * Declares a disposable scope that exposes the scope it is nested in.
 */
namespace Rebex.IO.FileSystem.Internal
{
	internal interface IInvocationScope : System.IDisposable
	{
		IInvocationScope Parent { get; }
	}
}
