using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace swhhl
{
	[DebuggerStepThrough]
	abstract class smpig
	{
		public const string rejet = "<None>";

		public const string ceymf = "Some {0}";

		public const string smfnw = "Optional is empty (none).";

		/// <summary>
		/// Creates an optional holding the given value.
		/// </summary>
		/// <typeparam name="T">The type of the value.</typeparam>
		/// <param name="value">The wrapped value.</param>
		public static vmlce<T> jbbgp<T>(T value)
		{
			// For non-nullable value types this comparison is always false, so only null
			// references and empty Nullable values are rejected.
			if (value == null)
			{
				throw new ArgumentNullException();
			}

			return new sanqm<T>(value);
		}

		/// <summary>
		/// Returns an empty optional.
		/// </summary>
		/// <typeparam name="T">The type of the requested optional.</typeparam>
		public static vmlce<T> irbua<T>()
		{
			// Returns the shared dsfjo instance rather than creating a new one.
			return vmlce<T>.dsfjo;
		}
	}

	[DebuggerStepThrough]
	struct sanqm<T>
	{
		private const string NotInitializedMessage = "Some is not initialized!";

		public sanqm(T value)
			: this()
		{
			// Keeps the rule that a constructed sanqm always holds a non-null value.
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}

			storedValue = value;
		}

		private readonly T storedValue;

		public T qdfvy
		{
			get
			{
				// The constructor rejects null, so a null here only comes from default(sanqm<T>),
				// e.g. an unassigned field or array slot.
				if (storedValue == null)
				{
					throw new InvalidOperationException(NotInitializedMessage);
				}

				return storedValue;
			}
		}
	}

	[DebuggerStepThrough]
	struct jozmx
	{
		/// <summary>
		/// Default value; the struct has no fields, so all instances behave alike.
		/// </summary>
		public static readonly jozmx evjnq = new jozmx();
	}

	#region mutovat

	[DebuggerStepThrough]
	[nrxir]
	static class rzwbw
	{
		#region methods

		/// <summary>
		/// Returns a value containing the result of applying <paramref name="selector"/> to the value in <paramref name="thisOpt" /> if it has one.
		/// </summary>
		/// <typeparam name="TA1">The type of the value in <paramref name="thisOpt" />.</typeparam>
		/// <typeparam name="TR">The type of the value that is returned by this method.</typeparam>
		/// <param name="thisOpt">The value calling this method.</param>
		/// <param name="selector">A transformation function to apply if <paramref name="thisOpt"/> is not empty.</param>
		[nrxir]
		public static vmlce<TR> kerla<TA1, TR>(this vmlce<TA1> thisOpt, kgbsq<TA1, TR> selector)
		{
			// Checked before lhwxa so a null selector throws even when thisOpt is empty.
			if (selector == null) throw new ArgumentNullException("selector");

			return thisOpt.lhwxa<vmlce<TR>>(item => (vmlce<TR>)selector(item), smpig.irbua<TR>);
		}

		/// <summary>
		/// Return an empty optional if <paramref name="thisOpt"/> contains a value that does not satisfies the predicate.
		/// </summary>
		/// <typeparam name="TA">The type of the value in <paramref name="thisOpt" />.</typeparam>
		/// <param name="thisOpt">The value calling this method.</param>
		/// <param name="predicate">A function to test the value in <paramref name="thisOpt"/>.</param>
		[nrxir]
		public static vmlce<TA> svbdb<TA>(this vmlce<TA> thisOpt, kgbsq<TA, bool> predicate)
		{
			if (predicate == null) throw new ArgumentNullException("predicate");

			// The predicate runs only for a present value. A false result turns it into empty, and
			// a true result keeps the same value.
			return thisOpt.lhwxa<vmlce<TA>>(item => predicate(item) ? item : smpig.irbua<TA>(), smpig.irbua<TA>);
		}

		/// <summary>
		/// Returns an empty value if the value is empty, otherwise returns the value inside the instance.
		/// </summary>
		/// <typeparam name="TR">The type of the requested option in the wrapper instance.</typeparam>
		/// <param name="thisOpt">The value calling this method.</param>
		/// <returns>Optional instance of the requested type. The returned value is the result of unwrapping.</returns>
		[nrxir]
		public static vmlce<TR> fqntf<TR>(this vmlce<vmlce<TR>> thisOpt)
		{
			// The inner optional is returned unchanged, so an empty inner value also gives empty.
			return thisOpt.lhwxa<vmlce<TR>>(item => item, () => vmlce<TR>.dsfjo);
		}

		/// <summary>
		/// Returns a value containing the result of applying <paramref name="optionalSelector"/> to the value in <paramref name="thisOpt" /> if it has one.
		/// </summary>
		/// <typeparam name="TA1">The type of the value in <paramref name="thisOpt" />.</typeparam>
		/// <typeparam name="TR">The type of the value that is returned by this method.</typeparam>
		/// <param name="thisOpt">The value calling this method.</param>
		/// <param name="optionalSelector">A transformation function to produce a value to apply if <paramref name="thisOpt"/> is not empty.</param>
		/// <returns>Optional instance of the requested type. The returned value is empty if the source <paramref name="thisOpt" /> is empty.</returns>
		[nrxir]
		public static vmlce<TR> jexup<TA1, TR>(this vmlce<TA1> thisOpt, kgbsq<TA1, vmlce<TR>> optionalSelector)
		{
			if (optionalSelector == null)
				throw new ArgumentNullException("optionalSelector");

			// optionalSelector already returns an optional, so no extra wrapping is added here.
			return thisOpt.lhwxa<vmlce<TR>>(optionalSelector, smpig.irbua<TR>);
		}

		/// <summary>
		/// Returns a value containing the result of applying <paramref name="optionalSelector"/> to the value in <paramref name="thisOpt" /> if it has one.
		/// </summary>
		/// <typeparam name="TA1">The type of the value in <paramref name="thisOpt" />.</typeparam>
		/// <typeparam name="TR">The type of the value that is returned by this method.</typeparam>
		/// <param name="thisOpt">The value calling this method.</param>
		/// <param name="optionalSelector">A transformation function to produce a value to apply if <paramref name="thisOpt"/> is not empty.</param>
		[nrxir]
		public static vmlce<TR> whhpa<TA1, TR>(this vmlce<TA1> thisOpt, kgbsq<TA1, vmlce<TR>> optionalSelector)
		{
			// Same as jexup, which does the null check on optionalSelector.
			return thisOpt.jexup(optionalSelector);
		}

		/// <summary>
		/// Returns a value containing the result of applying <paramref name="optionalSelector"/> to the value in <paramref name="thisOpt" /> if it has one.
		/// </summary>
		/// <typeparam name="TA1">The type of the value in <paramref name="thisOpt" />.</typeparam>
		/// <typeparam name="TR1">The type of the intermediate value that is returned by <paramref name="optionalSelector" />.</typeparam>
		/// <typeparam name="TR2">The type of the value that is returned by this method.</typeparam>
		/// <param name="thisOpt">The value calling this method.</param>
		/// <param name="optionalSelector">A transformation function to produce a value to apply if <paramref name="thisOpt"/> is not empty.</param>
		/// <param name="resultSelector">A transformation function to apply to the element of <paramref name="thisOpt"/> and to the value that is returned
		///  by <paramref name="optionalSelector"/>.</param>
		[nrxir]
		public static vmlce<TR2> acytp<TA1, TR1, TR2>(this vmlce<TA1> thisOpt, kgbsq<TA1, vmlce<TR1>> optionalSelector, jfpio<TA1, TR1, TR2> resultSelector)
		{
			if (optionalSelector == null)
				throw new ArgumentNullException("optionalSelector");

			if (resultSelector == null)
				throw new ArgumentNullException("resultSelector");

			// The result selector sees both the outer item and the inner value. If either step is
			// empty, the result is empty and resultSelector is not called.
			return thisOpt.lhwxa<vmlce<TR2>>(item => optionalSelector(item).whhpa(o_item => new vmlce<TR2>(resultSelector(item, o_item))), smpig.irbua<TR2>);
		}

		/// <summary>
		/// Returns an enumerator for empty or single-valued <paramref name="thisOpt"/>.
		/// </summary>
		/// <typeparam name="T">The type of the value in the instance.</typeparam>
		[nrxir]
		public static IEnumerable<T> hfrqp<T>(this vmlce<T> thisOpt)
		{
			// Iterator body, so this check runs only on the first MoveNext, not when hfrqp is
			// called. It yields one item when soxyx is false and none otherwise.
			if (!thisOpt.soxyx)
			{
				yield return thisOpt.rlulc();
			}
		}
		#endregion
	}

	#endregion

	#region mutovat

	/// <summary>
	/// All instances are equal, so equality, hashing and ordering must stay consistent with that.
	/// </summary>
	[DebuggerStepThrough]
	struct xdnbv : IEquatable<xdnbv>, IComparable<xdnbv>
	{
		private const string UnitText = "Unit";

		public static readonly xdnbv hnihb;

		public override int GetHashCode()
		{
			// The same constant for every instance matches Equals always returning true.
			return 0;
		}

		public override bool Equals(object obj)
		{
			// False for null and for any other type, including other structs.
			return obj is xdnbv;
		}

		public bool Equals(xdnbv other)
		{
			return true;
		}

		public int CompareTo(xdnbv other)
		{
			// Zero keeps ordering in line with the operators below: >= and <= are true, while >
			// and < are false.
			return 0;
		}

		public override string ToString()
		{
			return UnitText;
		}

		public static bool operator ==(xdnbv lhs, xdnbv rhs) { return true; }
		public static bool operator !=(xdnbv lhs, xdnbv rhs) { return false; }
		public static bool operator >(xdnbv lhs, xdnbv rhs) { return false; }
		public static bool operator >=(xdnbv lhs, xdnbv rhs) { return true; }
		public static bool operator <(xdnbv lhs, xdnbv rhs) { return false; }
		public static bool operator <=(xdnbv lhs, xdnbv rhs) { return true; }
	}

	#endregion
}
