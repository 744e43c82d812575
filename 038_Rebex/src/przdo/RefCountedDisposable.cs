using System;

namespace przdo
{
	/// <summary>
	/// A reference counted object wrapper. Used when a call returns an object which requires manual disposing. The object
	/// wrapped in this reference counter will be disposed when all its users release the reference using the
	/// <see cref="RefCounter.Release">Release</see> method.
	/// </summary>
	/// <typeparam name="T0">The type of the object to wrap in this reference counter.</typeparam>
	internal class RefCountedDisposable<T0> : RefCounted<T0> where T0 : class, IDisposable
	{
		/// <summary>
		/// Construct a new reference counter. This will wrap the specified object
		/// and dispose it when all its users release this reference.
		/// </summary>
		/// <param name="refCount">The initial reference count. Most commonly 1, but it may be different when
		/// already sharing the reference.</param>
		/// <param name="disposableValue">The object to dispose when the reference does not have any users</param>
		public RefCountedDisposable(int refCount, T0 disposableValue)
			: base(refCount, disposableValue, DisposeAction)
		{
		}

		/// <summary>
		/// Cached once per closed type, so each wrapper shares this delegate instead of allocating
		/// a new one.
		/// </summary>
		private static readonly Action<T0> DisposeAction = value => value.Dispose();
	}
}
