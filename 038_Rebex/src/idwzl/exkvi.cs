using System;

namespace idwzl {
	/// <summary>
	/// objects pool, thread-safe
	/// </summary>
	/// <typeparam name="T">item type</typeparam>
	internal abstract class exkvi<T> : IDisposable {
		/// <summary>
		/// The capacity limits how many idle items are kept. Rented items are never limited.
		/// </summary>
		protected exkvi(int capacity) {
			_buffer = new T[capacity];
		}

		/// <summary>
		/// deinitializes the object when it is removed from the pool
		/// </summary>
		/// <param name="item">object to destory</param>
		protected virtual void uuuxt(T item) {
		}

		/// <summary>
		/// resets an object when it is returned to the pool
		/// </summary>
		/// <param name="item">returned object</param>
		protected virtual void culvz(T item) {
		}

		/// <summary>
		/// creates a new object when there are no objects left in the pool
		/// </summary>
		/// <returns>a new object</returns>
		protected abstract T rxcfa();

		/// <summary>
		/// Destroys only idle items. Items still rented are not tracked and stay alive.
		/// </summary>
		public void Dispose() {
			T item;
			lock (this._object) {
				while (_size > 0) {
					item = _buffer[--_size];
					uuuxt(item);
				}
			}
		}

		/// <summary>
		/// Returns the most recently returned item. The factory runs outside the lock, so slow
		/// creation never blocks other callers.
		/// </summary>
		public T ylnzi() {
			lock (this._object) {
				if (_size > 0)
					return _buffer[--_size];
			}
			return rxcfa();
		}

		public ikvly<T> cadny() {
			var item = ylnzi();
			return new ikvly<T>(item, r => knipk(r));
		}

		/// <summary>
		/// The reset runs before the item can be handed out again. When the pool is full, the item
		/// is destroyed instead, outside the lock.
		/// </summary>
		public void knipk(T item) {
			this.culvz(item);

			bool free_exceeded;
			lock (this._object) {
				if (_size < _buffer.Length) {
					_buffer[_size++] = item;
					free_exceeded = false;
				}
				else {
					free_exceeded = true;
				}
			}
			if (free_exceeded)
				uuuxt(item);
		}

		/// <summary>
		/// Unlike ylnzi, this never creates an item. It returns false and default when the pool is
		/// empty.
		/// </summary>
		public bool ehlgt(out T item) {
			lock (this._object) {
				if (_size > 0) {
					item = _buffer[--_size];
					return true;
				}
				item = default(T);
				return false;
			}
		}

		public bool eaesy(out ikvly<T> item) {
			T i;
			if (ehlgt(out i)) {
				item = new ikvly<T>(i, r => this.knipk(r));
				return true;
			}
			else {
				item = null;
				return false;
			}
		}

		readonly object _object = new object();
		readonly T[] _buffer;
		int _size;
	}

	internal class horkd<T> : exkvi<T> {
		public horkd(int capacity, Func<T> create) : base(capacity) {
			if (create == null)
				throw new ArgumentNullException("create");
			_create = create;
		}

		/// <summary>
		/// Reset and destroy may be null, and are then skipped.
		/// </summary>
		public horkd(int capacity, Func<T> create, Action<T> reset, Action<T> destroy) : this(capacity, create) {
			_reset = reset;
			_destroy = destroy;
		}

		protected override void culvz(T item) {
			var action = _reset;
			if (action != null) {
				action(item);
			}
		}

		protected override T rxcfa() {
			return _create();
		}

		protected override void uuuxt(T item) {
			var action = _destroy;
			if (action != null) {
				action(item);
			}
		}

		readonly Func<T> _create;
		readonly Action<T> _reset;
		readonly Action<T> _destroy;
	}
}
