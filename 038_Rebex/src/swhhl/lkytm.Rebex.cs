using System;

namespace swhhl
{
	// lazy initialization mechanism. we do not use System.Lazy<T> because it doesn't support preserveExceptions in .NET 4 (and doesn't exist in .NET 3.5).
	internal class lkytm<T0>
	{
		private readonly mrdfz<T0> creator;
		/// <summary>
		/// This is volatile so that bewjn can be read without the lock and still see a completed
		/// creation.
		/// </summary>
		private volatile bool created;
		private T0 value;
		private readonly object syncRoot = new object();

		/// <summary>
		/// The default creator needs T0 to have a public parameterless constructor. If it lacks
		/// one, the failure only surfaces on the first read of aeddk.
		/// </summary>
		public lkytm() : this(() => Activator.CreateInstance<T0>())
		{
		}

		public lkytm(mrdfz<T0> creatorFunc) : this(creatorFunc, yfddq.vtgah)
		{
		}

		public lkytm(mrdfz<T0> creatorFunc, yfddq mode)
		{
			if (creatorFunc == null) throw new ArgumentNullException(nameof(creatorFunc));
			creator = creatorFunc;
		}

		public bool bewjn
		{
			get { return created; }
		}

		public T0 aeddk
		{
			get
			{
				// The lock makes creator run at most once, even with concurrent readers. If
				// creator throws, created stays false and the next read tries again.
				lock (syncRoot)
				{
					if (!created)
					{
						value = creator();
						created = true;
					}
					return value;
				}
			}
		}

	}
}
