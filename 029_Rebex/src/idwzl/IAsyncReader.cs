using System;
using Rebex.Net;

namespace idwzl
{

	/// <summary>
	/// The overload with a TimeSpan puts a time limit on a single read.
	/// </summary>
	internal interface IAsyncReader : yvszf, mxpya, IDisposable, dfofa
	{

		uybxl<int> ReadAsync(nxaca buffer);

		uybxl<int> ReadAsync(nxaca buffer, TimeSpan timeout);
	}
}
