/*
 * Turns a label string into ASCII bytes at construction and keeps both forms. Equality compares
 * the raw string, while hashing uses the encoded bytes.
 */
using System;
using System.Text;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.PseudoRandomComputation
{
	internal struct Label : IEquatable<Label>
	{
		[ReadOnlyField] private static Func<string, ArrayView<byte>> _getAsciiLabelFunc;
		[ReadOnlyField] private string _rawLabel;
		[ReadOnlyField] private ArrayView<byte> _value;
		[ReadOnlyField] private bool _isValid;

		static Label()
		{
			// The encoder is wrapped with FuncUtils.Memoize, and every constructor calls the
			// wrapped delegate.
			_getAsciiLabelFunc = GetAsciiLabelInner;
			_getAsciiLabelFunc = FuncUtils.Memoize(_getAsciiLabelFunc);
		}

		public Label(string rawLabel)
		{
			this = default;

			if (rawLabel is null)
				throw new ArgumentNullException(nameof(rawLabel));

			_rawLabel = rawLabel;
			_value = _getAsciiLabelFunc(rawLabel);
			_isValid = true;
		}

		public bool IsValid => _isValid;
		public ArrayView<byte> Value => _value;
		/// <summary>
		/// A default instance has no raw label and reports "&lt;Null&gt;" here.
		/// </summary>
		public string RawLabel => _rawLabel ?? "<Null>";

		public static implicit operator ArrayView<byte>(Label label)
		{
			label.ThrowIfNotValid();
			return label.Value;
		}

		public bool Equals(Label other)
		{
			// String.Equals(string) is ordinal, so labels that differ only in case are not equal.
			return RawLabel.Equals(other.RawLabel);
		}

		public override bool Equals(object obj)
		{
			if (obj is null)
				return false;

			return obj is Label && Equals((Label)obj);
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		public void ThrowIfNotValid()
		{
			if (IsValid == false)
				Tls13Tools.ThrowObjectIsNotValid<Label>();
		}

		private static ArrayView<byte> GetAsciiLabelInner(string label)
		{
			// Encoding.ASCII replaces any non-ASCII character with '?'.
			return Encoding.ASCII.GetBytes(label);
		}

		public override string ToString()
		{
			return StringUtil.Format("IsValid: {0}, RawLabel: {1}, Value: {2}", IsValid, RawLabel, Value);
		}
	}
}
