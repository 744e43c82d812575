/*
 * Builds an optional value: a factory wraps a non-null item in a Some or hands back the empty
 * mqvpa<T>.knqcp, and Some guards reads of its wrapped item.
 */
using System;

#nullable enable
namespace qgyzs
{
	[global::System.Diagnostics.DebuggerStepThrough]
	internal abstract class Optional
	{
		public const string NoneText = "<None>";

		public const string SomeFormat = "Some {0}";

		public const string EmptyMessage = "Optional is empty (none).";

		/// <summary>
		/// Null is rejected, so a present value never wraps null; an absent value must come from
		/// None instead.
		/// </summary>
		public static mqvpa<T> Some<T>(T value)
		{
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			return new Some<T>(value);
		}

		public static mqvpa<T> None<T>()
		{
			return mqvpa<T>.knqcp;
		}
	}
	[global::System.Diagnostics.DebuggerStepThrough]
	internal struct Some<T>
	{
		private const string NotInitializedMessage = "Some is not initialized!";

		private readonly T value;

		public Some(T value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			this.value = value;
		}

		public T Value
		{
			get
			{
				// A default(Some<T>) skips the constructor and leaves value null, so this check
				// throws rather than returning null.
				if (value == null)
				{
					throw new InvalidOperationException(NotInitializedMessage);
				}
				return value;
			}
		}
	}
	[global::System.Diagnostics.DebuggerStepThrough]
	internal struct None
	{
		/// <summary>
		/// Never assigned, so it holds the default None.
		/// </summary>
		public static readonly None Instance;
	}
}
