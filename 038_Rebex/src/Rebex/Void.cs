using System;

namespace Rebex
{
	namespace AsyncHelpersNamespace
	{
		/// <summary>
		/// Represents the void type. The CLR prohibits using <see langword="void"/> as a
		/// generic type parameter, so this type is used instead. It should not be used
		/// for any purpose aside from being a generic type parameter.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		readonly struct Void : IEquatable<Void>, IComparable<Void>
		{
			private const string TypeName = "Unit";

			/// <summary>
			/// The single value of this type.
			/// </summary>
			public static readonly Void Value;

			/// <summary>
			/// Returns a unique value for this type.
			/// </summary>
			/// <returns>A unique value for this type.</returns>
			public override int GetHashCode()
			{
				// Every instance is equal to every other, so they must share one hash code. A
				// constant is the only consistent choice.
				return 0;
			}

			/// <summary>
			/// Returns <c>true</c> if <paramref name="obj"/> is of this type.
			/// </summary>
			/// <param name="obj">The value to compare to this instance.</param>
			/// <returns><c>true</c> if <paramref name="obj"/> is of this type.</returns>
			public override bool Equals(object obj)
			{
				// Only a boxed Void matches, so null or any other type gives false. This agrees
				// with Equals(Void) always returning true.
				return obj is Void;
			}

			/// <summary>
			/// Returns <c>true</c>
			/// </summary>
			/// <param name="other">The value to compare to this instance.</param>
			/// <returns><c>true</c></returns>
			public bool Equals(Void other)
			{
				return true;
			}

			/// <summary>
			/// Returns the value <c>0</c>.
			/// </summary>
			/// <param name="other">The value to compare to this instance.</param>
			/// <returns><c>0</c></returns>
			public int CompareTo(Void other)
			{
				// With a single possible value, every comparison is a tie, and a sort leaves Void
				// keys tied.
				return 0;
			}
			
			/// <summary>
			/// Returns the string representation of this type.
			/// </summary>
			/// <returns>The string representation of this type.</returns>
			public override string ToString()
			{
				return TypeName;
			}

			/// <summary>
			/// Returns <c>true</c>
			/// </summary>
			/// <param name="lhs">Irrelevant.</param>
			/// <param name="rhs">Irrelevant.</param>
			/// <returns><c>true</c></returns>
			public static bool operator ==(Void lhs, Void rhs)
			{
				// C# requires == and != to be declared together, and they must stay opposite.
				return true;
			}

			/// <summary>
			/// Returns <c>false</c>
			/// </summary>
			/// <param name="lhs">Irrelevant.</param>
			/// <param name="rhs">Irrelevant.</param>
			/// <returns><c>false</c></returns>
			public static bool operator !=(Void lhs, Void rhs)
			{
				return false;
			}
			
			/// <summary>
			/// Returns <c>false</c>
			/// </summary>
			/// <param name="lhs">Irrelevant.</param>
			/// <param name="rhs">Irrelevant.</param>
			/// <returns><c>false</c></returns>
			public static bool operator >(Void lhs, Void rhs)
			{
				// No value is strictly greater than another, matching CompareTo returning 0. The
				// same holds for < below.
				return false;
			}
			
			/// <summary>
			/// Returns <c>true</c>
			/// </summary>
			/// <param name="lhs">Irrelevant.</param>
			/// <param name="rhs">Irrelevant.</param>
			/// <returns><c>true</c></returns>
			public static bool operator >=(Void lhs, Void rhs)
			{
				// Equality always holds, so the non-strict operators return true.
				return true;
			}

			/// <summary>
			/// Returns <c>false</c>
			/// </summary>
			/// <param name="lhs">Irrelevant.</param>
			/// <param name="rhs">Irrelevant.</param>
			/// <returns><c>false</c></returns>
			public static bool operator <(Void lhs, Void rhs)
			{
				return false;
			}

			/// <summary>
			/// Returns <c>true</c>
			/// </summary>
			/// <param name="lhs">Irrelevant.</param>
			/// <param name="rhs">Irrelevant.</param>
			/// <returns><c>true</c></returns>
			public static bool operator <=(Void lhs, Void rhs)
			{
				return true;
			}
		}

	}

}
