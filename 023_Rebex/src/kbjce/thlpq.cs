/*
 * Abstract hgstl subclass whose awghh override returns whatever each subclass supplies through
 * hlupk.
 */
using System.Net.Sockets;

namespace kbjce
{
	internal abstract class thlpq : hgstl
	{
		public abstract nfnsf hlupk { get; }

		public thlpq(xyeiv matrixTail, pptkm other) : base(matrixTail, other)
		{

		}

		public override nfnsf awghh()
		{
			return hlupk;
		}
	}
}
