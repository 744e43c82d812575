/*
 * Creates a value on the first read of Value and returns the same cached value afterwards; the
 * parameterless constructor builds it with Activator.
 */
using System;

namespace sprjw {
	internal class Lazy<T> {
		private readonly Func<T> valueFactory;
		private volatile bool isValueCreated;
		private T value;
		private readonly object syncRoot = new object();

		public Lazy() : this(() => Activator.CreateInstance<T>()) {
		}

		public Lazy(Func<T> creatorFunc)
			: this(creatorFunc, xdnpm.gpbgr) {
		}

		public Lazy(Func<T> creatorFunc, xdnpm mode) {
			if (creatorFunc == null) {
				throw new ArgumentNullException("creatorFunc");
			}
			valueFactory = creatorFunc;
		}

		public bool IsValueCreated { get { return isValueCreated; } }

		public T Value {
			get {
				// If the factory throws, isValueCreated stays false, so the next read calls the
				// factory again.
				lock (syncRoot) {
					if (isValueCreated == false) {
						value = valueFactory();
						isValueCreated = true;
					}
					return value;
				}
			}
		}
	}
}
