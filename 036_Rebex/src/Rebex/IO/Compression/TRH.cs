#if !(COMPACT_FRAMEWORK || MF)
using System.Runtime.CompilerServices;

// ReSharper disable once CheckNamespace

namespace Rebex.IO.Compression
{
	internal abstract class TRH
	{
		private const int C = 65521;
		private const int I = 5552;
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected TRH()
		{
		}
	}
}
#endif
