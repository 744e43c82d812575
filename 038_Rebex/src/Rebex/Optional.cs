/*
 * Provides an option type: Optional<T> holds either one non-null value or nothing, and the static
 * Optional class and the extension methods build, test and transform it. Values enter through the
 * constructor, through the implicit conversions from T, SomeValue<T> and None, or through
 * Optional.From, and a null T converts to the empty state. Match is the central branch. Otherwise,
 * OrThrow, Map, Where, Flatten and Bind all route through it, so each of them throws on a null
 * delegate before looking at the state. Select, Where and the two SelectMany overloads supply the
 * method names that C# query syntax looks for.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Rebex
{
    [DebuggerStepThrough]
    static class Optional
	{
        public const string NoneText = "<None>";
        public const string SomeFormat = "Some {0}";
        public const string EmptyMessage = "Optional is empty (none).";

		public static Optional<T> From<T>(T some)
		{
            // Rejects null and wraps the value; the SomeValue<T> result reaches the Optional<T>
            // return type through its implicit conversion.
            return some is null
                ? throw new ArgumentNullException()
                : new SomeValue<T>(some);
		}

        public static Optional<T> Empty<T>()
        {
            return Optional<T>.Empty;
        }

        /// <summary>
        /// Same as <see cref="From{T}"/>.
        /// </summary>
        public static Optional<T> Some<T>(T some)
        {
            return From(some);
        }

        /// <summary>
        /// Same as <see cref="Empty{T}"/>.
        /// </summary>
        public static Optional<T> None<T>()
        {
            return Empty<T>();
        }
	}

    [DebuggerStepThrough]
    readonly struct SomeValue<T>
    {
        /// <summary>
        /// Can be null only in a default-constructed instance, because the constructor rejects
        /// null; X relies on that to detect an uninitialized struct.
        /// </summary>
        readonly T? value;

        public SomeValue(T value)
        {
            this.value = value is null
                ? throw new ArgumentNullException(nameof(value))
                : value;
        }

        public T X => value ?? throw new InvalidOperationException("Some is not initialized!");
    }

    [DebuggerStepThrough]
    readonly struct None
    {
        public static readonly None X = new();
    }

    /// <summary>
    /// The empty state is the all-default struct, with isSome false and value at its default, so
    /// default(Optional&lt;T&gt;), new() and Empty are the same and compare equal.
    /// </summary>
    readonly struct Optional<T> where T : notnull
    {
        readonly bool isSome;
        readonly T? value;

        /// <summary>
        /// Marks the instance as Some without testing value; the implicit conversion from T is the
        /// path that turns null into Empty.
        /// </summary>
        public Optional(T value) =>
            (this.isSome, this.value) = (true, value);

        public bool IsNone => !isSome;
        public bool IsSome => isSome;
        public bool HasValue => isSome;
        public T Value => GetValue();

        /// <summary>
        /// Same as <see cref="Empty"/>.
        /// </summary>
        public static Optional<T> None => Empty;
        public static Optional<T> Nil => Empty;
        public bool IsEmpty => !isSome;

        public static Optional<T> Empty { get; } = new();

        public T GetValue() =>
            IsNone
                ? throw new InvalidOperationException("Optional is empty (none).")
                : value!;

        public Optional<T> Otherwise(Func<Optional<T>> func)
        {
            // Copied to a local because a lambda inside a struct member cannot capture this; the
            // Some branch returns this copy unchanged.
            var self = this;
            return func is null 
                ? throw new ArgumentNullException(nameof(func))
                : Match(_ => self, () => func());
        }

        /// <summary>
        /// Unlike Otherwise, the fallback has already been evaluated by the caller, and it is
        /// returned whenever this instance is None.
        /// </summary>
        public Optional<T> OrElse(Optional<T> other) =>
            IsSome 
                ? this 
                : other;

        /// <summary>
        /// Nothing is thrown here for None: the result of func is returned, so func decides whether
        /// to throw or to supply a fallback.
        /// </summary>
        public T OrThrow(Func<T> func)
        {
            return func is null
                ? throw new ArgumentNullException(nameof(func))
                : Match(x => x, () => func());
        }

        public T OrElse(T defaultValue) =>
            IsNone
                ? defaultValue
                : value!;

        /// <summary>
        /// This method and GetValueOrDefault both forward to OrElse(T), so all three return the
        /// same result.
        /// </summary>
        public T GetValueOrElse(T defaultValue) =>
            OrElse(defaultValue);

        public T GetValueOrDefault(T defaultValue) =>
            OrElse(defaultValue);

        /// <summary>
        /// Reads the value without checking; callers test IsSome first. None gives default.
        /// </summary>
        public T UnsafeGetValue() =>
            value!;

        /// <summary>
        /// Both delegates are checked for null before the state is tested, so passing null for the
        /// branch that would not run still throws.
        /// </summary>
        public TReturn Match<TReturn>(Func<T, TReturn> some, Func<TReturn> none) =>
            some is null
            ? throw new ArgumentNullException(nameof(some))
            : (none is null
                ? throw new ArgumentNullException(nameof(none))
                : IsNone
                    ? none()
                    : some(GetValue())
            );

        public void Match(Action<T> some, Action none)
        {
            if (some is null)
                throw new ArgumentNullException(nameof(some));
            if (none is null)
                throw new ArgumentNullException(nameof(none));

            if (IsNone)
                none();
            else
                some(GetValue());
        }

        /// <summary>
        /// Hashing None to 0 keeps this consistent with Equals, which treats any two None values as
        /// equal; a Some value uses the default comparer of T.
        /// </summary>
        public override int GetHashCode() =>
            IsNone
                ? 0
                : EqualityComparer<T>.Default.GetHashCode(value!);

        public static bool operator == (Optional<T> left, Optional<T> right) =>
            left.Equals(right);

        public static bool operator !=(Optional<T> left, Optional<T> right) =>
            !left.Equals(right);

        public static implicit operator Optional<T>(T value) =>
            value is null
                ? Optional<T>.Empty
                : new Optional<T>(value);

        public static implicit operator Optional<T>(SomeValue<T> some) =>
            new(some.X);

        public static implicit operator Optional<T>(None none) =>
            Optional<T>.Empty;

        /// <summary>
        /// Three cases: both None gives true, exactly one None gives false, and otherwise the
        /// values are compared with EqualityComparer&lt;T&gt;.Default. For example, Some 3 equals
        /// Some 3, but Some 3 differs from None.
        /// </summary>
        public bool Equals(Optional<T> other) =>
            IsNone && other.IsNone
                ? true
                : IsNone || other.IsNone
                    ? false
                    : EqualityComparer<T>.Default.Equals(value!, other.value!);
        public bool ValueEquals(Optional<T> other) =>
            Equals(other);

        /// <summary>
        /// A boxed Optional&lt;T&gt; of the same closed type passes the GetType test; a boxed T, or
        /// an Optional of another T, gives false rather than an exception.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is null
                ? false
                : obj.GetType() != GetType()
                    ? false
                    : Equals((Optional<T>)obj);

        /// <summary>
        /// For example, Some 5 prints "Some 5" and an empty instance prints "&lt;None&gt;".
        /// </summary>
        public override string ToString() =>
            IsNone
                ? "<None>"
                : $"Some {GetValue()}";
    }

    [DebuggerStepThrough]
    static class OptionalExtensions
	{
		/// <summary>
		/// The mapped result goes through the implicit conversion from TR, so a mapping that
		/// returns null yields None. For example, mapping Some "a" with s =&gt; (string)null gives
		/// None.
		/// </summary>
		public static Optional<TR> Map<TA1, TR>(this Optional<TA1> self, Func<TA1, TR> mapping) =>
            mapping is null
            ? throw new ArgumentNullException(nameof(mapping))
			: self.Match(
				some: someValue => (Optional<TR>)mapping(someValue),
				none: () => Optional.Empty<TR>()
            );

        /// <summary>
        /// The value, or the function's result for None. An extension so that GetValueOrElse(null)
        /// picks the instance form taking a value.
        /// </summary>
        public static T GetValueOrElse<T>(this Optional<T> self, Func<T> func) =>
            self.OrThrow(func);

        /// <summary>
        /// Same as <see cref="Map{TA1, TR}"/>.
        /// </summary>
        public static Optional<TR> Select<TA1, TR>(this Optional<TA1> self, Func<TA1, TR> mapping) =>
            self.Map(mapping);

        /// <summary>
        /// Keeps Some only when the predicate returns true. Some 4 with x =&gt; x &gt; 5 becomes
        /// None, and None stays None without the predicate being called.
        /// </summary>
        public static Optional<TA> Where<TA>(this Optional<TA> self, Func<TA, bool> mapping) =>
            mapping is null
            ? throw new ArgumentNullException(nameof(mapping))
            : self.Match(
                some: someValue => mapping(someValue) ? someValue : Optional.Empty<TA>(),
                none: () => Optional.Empty<TA>()
            );

        /// <summary>
        /// The dictionary's value for the key, or None when the key is absent (written from its callers:
        /// OperationContext.GetCurrent and 029's TLS key-schedule lookups).
        /// </summary>
        public static Optional<TValue> TryGetValue<TKey, TValue>(this IDictionary<TKey, TValue> self, TKey key) =>
            self.TryGetValue(key, out TValue value) ? value : Optional.Empty<TValue>();

        /// <summary>
        /// For Some, the inner Optional is returned as it is, so Some(None) becomes None and
        /// Some(Some 2) becomes Some 2.
        /// </summary>
        public static Optional<TR> Flatten<TR>(this Optional<Optional<TR>> self) =>
            self.Match(
                some: som => som,
                none: () => Optional.Empty<TR>()
            );

        public static Optional<TR> Join<TR>(this Optional<Optional<TR>> self) =>
            self.Flatten();

        /// <summary>
        /// Because func already returns an Optional, its result is passed through as is and is not
        /// wrapped a second time.
        /// </summary>
        public static Optional<TR> Bind<TA1, TR>(this Optional<TA1> self, Func<TA1, Optional<TR>> func) =>
            func is null
            ? throw new ArgumentNullException(nameof(func))
            : self.Match(some: func, none: Optional.Empty<TR>);

        public static Optional<TR> SelectMany<TA1, TR>(this Optional<TA1> self, Func<TA1, Optional<TR>> func) =>
            self.Bind(func);

		/// <summary>
		/// This is the form used by a query with two from clauses. binder supplies the second
		/// Optional from the first value, and projection combines both values. None at either step
		/// gives None, and projection is skipped.
		/// </summary>
		public static Optional<TR2> SelectMany<TA1, TR1, TR2>(this Optional<TA1> self, Func<TA1, Optional<TR1>> binder, Func<TA1, TR1, TR2> projection) =>
			binder is null
            ? throw new ArgumentNullException(nameof(binder))
            : (projection is null
                ? throw new ArgumentNullException(nameof(projection))
                : self.Bind(x => binder(x).Bind(y => new Optional<TR2>(projection(x, y))))
            );

        /// <summary>
        /// Runs as an iterator, so nothing executes until enumeration; it then yields one item for
        /// Some and none for None.
        /// </summary>
        public static IEnumerable<T> AsEnumerable<T>(this Optional<T> self)
        {
            if (self.IsSome)
                yield return self.GetValue();
        }
    }
}
