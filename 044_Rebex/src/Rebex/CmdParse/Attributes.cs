/*
 * Declares internal marker attributes that carry nullability flags, a ConversionResult base whose
 * equality depends only on its runtime kind, and a SingleFinding struct that pairs a value with
 * empty and found flags. ConversionResult subclasses override InternalSubclassType so that Equals,
 * GetHashCode and the == operators all agree on it. Subclasses override IsLocalDataMemberOutputted
 * to add their own fields to ToString. SingleFinding is built only through its internal
 * constructor or the Found, Empty and NotFound members.
 */
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace Rebex.CmdParse
{
	[Embedded]
	internal sealed class EmbeddedAttribute : Attribute
	{
	}

	[Embedded]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
	internal sealed class NotNullWhenNotNullAttribute : Attribute
	{
		public readonly byte[] IsNullableFlags;

		/// <inheritdoc />
		public NotNullWhenNotNullAttribute(byte isNullableFlag)
		{
			// The single-byte constructor wraps its flag in a one-element array, so readers of
			// IsNullableFlags always see an array.
			IsNullableFlags = new [] { isNullableFlag };
		}

		/// <inheritdoc />
		public NotNullWhenNotNullAttribute(byte[] isNullableFlags)
		{
			// The given array is stored as is, so null or empty arrays pass through unchanged.
			IsNullableFlags = isNullableFlags;
		}
	}

	[Embedded]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
	internal sealed class NullableAttribute : Attribute
	{
		public readonly byte IsNullableFlag;

		/// <inheritdoc />
		public NullableAttribute(byte isNullableFlag)
		{
			IsNullableFlag = isNullableFlag;
		}
	}

	[Embedded]
	[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
	internal sealed class NullableContextAttribute : Attribute
	{
		public readonly int IsNullableContextFlag;

		/// <inheritdoc />
		public NullableContextAttribute(int isNullableContextFlag)
		{
			IsNullableContextFlag = isNullableContextFlag;
		}
	}

	[Nullable(1), NotNullWhenNotNull(0)]
	public abstract class ConversionResult : IEquatable<ConversionResult> {
		[Nullable(2)]
		public static bool operator ==(ConversionResult left, ConversionResult right) {
			// A null operand on both sides is equal by the reference check; a null left with a
			// non-null right gives false without calling Equals.
			return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
		}

		[Nullable(2)]
		public static bool operator !=(ConversionResult left, ConversionResult right) {
			return !(left == right);
		}

		public abstract ConversionResult TransformTyped();

		/// <summary>
		/// Two results with the same value here compare equal regardless of other state, so a
		/// subclass that adds data must also override Equals to compare it.
		/// </summary>
		protected virtual Type InternalSubclassType => typeof(ConversionResult);

		/// <summary>
		/// When no member data is written the output is "ConversionResult { }"; otherwise the added
		/// text is padded by one space before the closing brace.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append("ConversionResult");
			stringBuilder.Append(" { ");

			if (IsLocalDataMemberOutputted(stringBuilder))
				stringBuilder.Append(' ');

			stringBuilder.Append('}');

			return stringBuilder.ToString();
		}

		protected virtual bool IsLocalDataMemberOutputted(System.Text.StringBuilder builder) {
			return false;
		}

		public override int GetHashCode() {
			// The hash uses the same type that Equals compares, so equal results always share a
			// hash code.
			return EqualityComparer<Type>.Default.GetHashCode(InternalSubclassType);
		}

		// object.Equals
		[Nullable(2)]
		public override bool Equals(object obj) {
			return Equals(obj as ConversionResult);
		}

		// ConversionResult.IEquatable.Equals
		[Nullable(2)]
		public virtual bool Equals(ConversionResult other) {
			// A subclass that does not override InternalSubclassType reports the base type, so it
			// compares equal to every other such result.
			return ReferenceEquals(this, other) || (!ReferenceEquals(other, null) && InternalSubclassType == other.InternalSubclassType);
		}

		/// <summary>
		/// The parameter is ignored; this constructor copies nothing.
		/// </summary>
		protected ConversionResult(ConversionResult _) {}
		protected ConversionResult() {}
	}

	public struct SingleFinding<T0> {
		private bool empty, found;
		private T0 value;

		internal SingleFinding(bool empty, bool found, T0 value) {
			this.empty = empty;
			this.found = found;
			this.value = value;
		}

		public static SingleFinding<T0> Found(T0 value) {
			return new SingleFinding<T0>(true, true, value);
		}

		/// <summary>
		/// Empty and NotFound both have IsFound false and a default Value; they differ only in
		/// IsEmpty, which is true for Empty and false for NotFound.
		/// </summary>
		public static SingleFinding<T0> Empty => EmptyFinding;

		private static readonly SingleFinding<T0> EmptyFinding = new SingleFinding<T0>(true, false, default);

		/// <summary>
		/// NotFound is the default struct value, so an uninitialized SingleFinding reads as
		/// NotFound.
		/// </summary>
		public static SingleFinding<T0> NotFound => default;

		public bool IsEmpty => empty;

		public bool IsFound => found;

		public T0 Value => value;
	}
}
