/*
 * Disposable generic contract over T0 items. It takes an item either synchronously or through a
 * Task, returns one asynchronously under a CancellationToken, and returns a T0 array.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal interface sovks<T0> : IDisposable
	{
		void mmzcs(T0 item);

		Task gsxem(T0 item);

		Task<T0> yrkxn(CancellationToken cancellationToken);

		T0[] qmtqk();
	}
}
