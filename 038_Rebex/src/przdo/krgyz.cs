// Written from its callers (vvfjp's OCSP attachment, rdrqi's curve lookups, vtrzb): an optional value.
using System;

namespace przdo
{
	public struct krgyz<T>
	{
		private readonly T value;

		private readonly bool hasValue;

		private krgyz(T value)
		{
			this.value = value;
			hasValue = value != null;
		}

		/// <summary>
		/// No value.
		/// </summary>
		public static krgyz<T> snfsr => default(krgyz<T>);

		/// <summary>
		/// Whether there is no value.
		/// </summary>
		public bool ufeas => !hasValue;

		/// <summary>
		/// Returns the value; throws when there is none.
		/// </summary>
		public T zqxrh()
		{
			if (!hasValue)
			{
				throw new InvalidOperationException("No value.");
			}
			return value;
		}

		public static implicit operator krgyz<T>(T value)
		{
			return new krgyz<T>(value);
		}
	}
}
