using System;

namespace przdo
{
	/// <summary>
	/// A reference counter which invokes a release action on its target when the count drops to zero.
	/// </summary>
	internal class RefCounted<T0> : RefCounter where T0 : class
	{
		private readonly T0 target;
		private readonly Action<T0> releaseAction;

		/// <summary>
		/// Construct a reference counter whose target is this instance.
		/// When <paramref name="release"/> is <see langword="null"/>, nothing is done on release.
		/// </summary>
		/// <exception cref="ArgumentException">
		/// If this instance is not a <typeparamref name="T0"/>.
		/// </exception>
		protected RefCounted(int refCount, Action<T0> release = null)
			: base(refCount)
		{
			if (release == null)
			{
				release = NoOp;
			}
			releaseAction = release;
			// The target is this very instance, so a subclass must itself be a T0 or construction
			// fails below.
			this.target = this as T0;
			if (this.target == null)
			{
				throw new ArgumentException(bg.ck(19952));
			}
		}

		/// <summary>
		/// Construct a reference counter which invokes <paramref name="release"/> on <paramref name="value"/>
		/// when the count drops to zero.
		/// </summary>
		/// <param name="value">The object to release.</param>
		/// <param name="release">The action which releases <paramref name="value"/>.</param>
		public RefCounted(int refCount, T0 value, Action<T0> release)
			: base(refCount)
		{
			if (value == null)
			{
				throw new ArgumentNullException(bg.ck(19846));
			}
			if (release == null)
			{
				throw new ArgumentNullException(bg.ck(19855));
			}
			this.target = value;
			this.releaseAction = release;
		}

		protected override void OnReleased()
		{
			// Runs once per drop to zero; an AddRef after that lets a later drop to zero run it
			// again.
			this.releaseAction(this.target);
		}

		private static readonly Action<T0> NoOp = _ => { };
	}
}
