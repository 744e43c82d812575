/*
 * Combines two disposables into one IDisposable, so both can be released through a single using
 * block or Dispose call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace przdo
{
	internal class feayt
	{
		private class DisposablePair<T0, T1> : IDisposable where T0 : IDisposable where T1 : IDisposable
		{
			[xueel]
			private T0 first;

			[xueel]
			private T1 second;

			public DisposablePair(T0 first, T1 second)
			{
				this.first = first;
				this.second = second;
			}

			public void Dispose()
			{
				// Disposal follows argument order: first, then second.
				first.Dispose();
				second.Dispose();
			}
		}

		/// <summary>
		/// Type arguments are inferred from the call, and callers receive only IDisposable, since
		/// the pair type is private.
		/// </summary>
		public static IDisposable nldic<TA1, TA2>(TA1 first, TA2 second) where TA1 : IDisposable where TA2 : IDisposable
		{
			return new DisposablePair<TA1, TA2>(first, second);
		}
	}
}
