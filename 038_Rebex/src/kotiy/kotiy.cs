/*
 * Builds optional values: Of wraps a non-null value in SomeValue, returned as ilvhq<T>, while None
 * hands back the ilvhq<T>.mzqti instance. SomeValue keeps the non-null rule, and NoneValue is a
 * field-less marker.
 */
using System;

namespace kotiy
{
	[System.Diagnostics.DebuggerStepThrough]
	internal abstract class Optional
	{
		public const string NoneText = "<None>";

		public const string SomeFormat = "Some {0}";

		public const string EmptyMessage = "Optional is empty (none).";

		public static ilvhq<T> Of<T>(T value)
		{
			// Null is refused so a wrapped value is never null; emptiness comes only from None.
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			return new SomeValue<T>(value);
		}

		public static ilvhq<T> None<T>()
		{
			return ilvhq<T>.mzqti;
		}
	}
	[System.Diagnostics.DebuggerStepThrough]
	internal struct SomeValue<T0>
	{
		private const string NotInitializedMessage = "Some is not initialized!";

		private readonly T0 value;

		public T0 Value
		{
			get
			{
				// A default(SomeValue) skips the constructor and holds null, so reading it throws.
				if (value == null)
				{
					throw new InvalidOperationException(NotInitializedMessage);
				}
				return value;
			}
		}

		public SomeValue(T0 value)
		{
			this = default(SomeValue<T0>);
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			this.value = value;
		}
	}
	[System.Diagnostics.DebuggerStepThrough]
	internal struct NoneValue
	{
		public static readonly NoneValue Instance;

		static NoneValue()
		{
		}
	}
}
