/*
 * Wraps an arbitrary byte view used as the context input of label expansion. Any view is accepted,
 * including an empty one, while a default instance stays invalid and its conversion to
 * ArrayView<byte> throws.
 */
using System;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.PseudoRandomComputation
{
	internal struct Context : IEquatable<Context>
	{
		[ReadOnlyField] private ArrayView<byte> _value;
		[ReadOnlyField] private bool _isValid;

		public Context(ArrayView<byte> context)
		{
			// Clears every field first, so that the struct is fully assigned before individual
			// fields are written.
			this = default;
			_value = context;
			_isValid = true;
		}

		public bool IsValid => _isValid;

		public ArrayView<byte> Value => _value;

		public bool Equals(Context other)
		{
			// Equality and hash code depend only on the wrapped view.
			return Value.Equals(other.Value);
		}

		public override bool Equals(object obj)
		{
			if (obj is null)
				return false;

			return obj is Context && Equals((Context)obj);
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		public static implicit operator ArrayView<byte>(Context context)
		{
			if (context.IsValid == false)
				Tls13Tools.ThrowObjectIsNotValid<Context>();

			return context.Value;
		}
	}
}
