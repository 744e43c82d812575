using System;
using Rebex;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Represents event data for NodeChanging events.
	/// </summary>
	public abstract class FileSystemNodeChangingData : System.EventArgs
	{
		// fields
		private bool _cancelled;

		#region Internal members

		internal FileSystemNodeChangingData()
		{
		}

		// properties
		internal bool IsCancelled
		{
			get
			{
				return _cancelled;
			}
			private set
			{
				_cancelled = value;
			}
		}

		/// <summary>
		/// When in cancelled state, gets a holder of relevant event data. Null otherwise.
		/// </summary>
		internal virtual CancellationHolder GetCancellationHolder()
		{
			// A holder exists only after cancellation; until then the caller gets null and keeps
			// its own values.
			if (_cancelled == false)
				return null;

			// Subclasses override this to pack the current, possibly replaced, values.
			return CreateCancellationHolder();
		}

		internal void SetCancelled()
		{
			_cancelled = true;
		}

		/// <summary>
		/// Puts relevant data into single object.
		/// </summary>
		internal virtual CancellationHolder CreateCancellationHolder()
		{
			// The base type carries no data, so a cancelled base instance still yields a null
			// holder.
			return null;
		}
		#endregion

		/// <summary>
		/// Marks the event data as cancelled.
		/// </summary>
		public void Cancel()
		{
			SetCancelled();
		}

		/// <summary>
		/// Base class of holders of relevant event data.
		/// </summary>
		internal class CancellationHolder
		{
			public static CancellationHolder<T> Create<T>(T value)
			{
				return new CancellationHolder<T> { Value = value };
			}
		}

		/// <summary>
		/// Holds a single value of relevant event data.
		/// </summary>
		internal class CancellationHolder<T> : CancellationHolder
		{
			private T _value;

			public T Value
			{
				get { return _value; }
				set { _value = value; }
			}

			/// <summary>
			/// Converting a null holder gives default(T) instead of throwing, so callers may unwrap
			/// without a null check.
			/// </summary>
			public static implicit operator T(CancellationHolder<T> vfsHolder)
			{
				if (vfsHolder != null)
					return vfsHolder.Value;

				return default(T);
			}
		}

	} // class FileSystemNodeChangingData

} // namespace Rebex.FileSystem
