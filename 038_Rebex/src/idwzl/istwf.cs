/*
 * Builds a cdxan whose destroy action disposes the item.
 */
using System;

namespace idwzl {
	internal class istwf<T> : cdxan<T> where T : class, IDisposable {
		static readonly Action<T> _destroy = x => x.Dispose();

		public istwf(int capacity, T host) : base(capacity, host, _destroy) {
		}
	}
}
