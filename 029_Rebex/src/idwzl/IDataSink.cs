/*
 * Disposable sink that takes byte spans through Write and is finished through Complete; both
 * methods return a bool.
 */
using System;
using Rebex;

namespace idwzl
{

	internal interface IDataSink : IDisposable
	{

		bool Write(supgy<byte> data);

		bool Complete();
	}
}
