using System;
using System.Threading;

namespace idwzl
{
	/// <summary>
	/// Lazy implementation. Works from both .NET 4.0 and .NET 3.5.
	/// </summary>
	/// <typeparam name="T0"></typeparam>
	internal class LazyValue<T0>
	{
		private readonly Func<T0> creator;
		/// <summary>
		/// Volatile so IsValueCreated can read the flag without taking the lock.
		/// </summary>
		private volatile bool isCreated;
		private T0 createdValue;
		private readonly Object syncRoot = new Object();

		/// <summary>
		/// Constructor.
		/// </summary>
		public LazyValue() : this(() => Activator.CreateInstance<T0>()) { }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="creatorFunc">The <see cref="Func{TResult}" /> that will be used to create the object on-demand.</param>
		public LazyValue(Func<T0> creatorFunc) : this(creatorFunc, cmzqw.tlwvz) { }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="creatorFunc">The <see cref="Func{TResult}" /> that will be used to create the object on-demand.</param>
		/// <param name="mode"></param>
		public LazyValue(Func<T0> creatorFunc, cmzqw mode) {
			// A null creator is rejected here, so Value never invokes a null delegate. The mode
			// argument is not stored.
			if (creatorFunc == null) {
				throw new ArgumentNullException("creatorFunc");
			}
			creator = creatorFunc;
		}

		/// <summary>
		/// Returns whether the object has already been created.
		/// </summary>
		public bool IsValueCreated {
			get {
				return isCreated;
			}
		}

		/// <summary>
		/// Returns the single, lazily-created object instance.
		/// </summary>
		public T0 Value {
			get {
				bool lockTaken = false;
				T0 result;
				// Every read takes the lock, even after creation, so the creator runs on at most
				// one thread at a time.
				Monitor.Enter(syncRoot, ref lockTaken);
				try {
					if (!isCreated) {
						createdValue = creator();
						// Set only after the creator returns. If the creator throws, the flag
						// stays false and the next read calls it again.
						isCreated = true;
					}
					result = createdValue;
				} finally {
					if (lockTaken) {
						Monitor.Exit(syncRoot);
					}
				}
				return result;
			}
		}

	} /* class */

} /* namespace */
