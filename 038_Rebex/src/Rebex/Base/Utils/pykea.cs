using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Rebex.Base.Utils
{
    /// <summary>
    /// Factory methods and texts shared by all optional values.
    /// </summary>
    [DebuggerStepThrough]
    internal abstract class Optional
    {
        /// <summary>
        /// Used by ToString and GetValue of Optional&lt;T&gt;.
        /// </summary>
        public const string NoneText = "<None>";
        public const string SomeFormat = "Some {0}";
        public const string EmptyMessage = "Optional is empty (none).";

        /// <summary>
        /// Creates an optional holding the given value.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">The value is null.</exception>
        public static Optional<T> Create<T>(T value)
        {
            if (value == null)
                throw new ArgumentNullException();

            // Create rejects null, while the implicit conversion from T turns null into Empty.
            return new Some<T>(value);
        }

        /// <summary>
        /// Gets the empty optional.
        /// </summary>
        public static Optional<T> Empty<T>()
        {
            return Optional<T>.Empty;
        }

        protected Optional()
        {
        }
    }

    /// <summary>
    /// A value that is known to be present.
    /// </summary>
    [DebuggerStepThrough]
    internal struct Some<T>
    {
        private const string NotInitializedMessage = "Some is not initialized!";

        private readonly T _value;

        public Some(T value) : this()
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            _value = value;
        }

        public T Value
        {
            get
            {
                // default(Some<T>) skips the constructor, so for a reference type this throws. For
                // a value type T the null test is always false and the default value is returned.
                if (_value == null)
                    throw new InvalidOperationException(NotInitializedMessage);

                return _value;
            }
        }
    }

    /// <summary>
    /// Marker of an empty optional.
    /// </summary>
    [DebuggerStepThrough]
    internal struct None
    {
        /// <summary>
        /// Never assigned; its default value serves only as the source of the implicit conversion
        /// to an empty Optional.
        /// </summary>
        public static readonly None Instance;
    }

    /// <summary>
    /// Represents an optional value of `T`.
    /// If you use `Optional` as a return type, the user of your
    /// method becomes aware of the fact that the returned value may be empty.
    /// The explicit declaration of an empty return value is much safer
    /// than the use of the `null` reference.
    /// Through optional type usage, the compiler guides the user to
    /// correctly handle the empty version of return value.
    /// Also you can use an `Optional` parameter to signal an optional formal parameter.
    /// </summary>
    /// <typeparam name="T">The type of optional element.</typeparam>
    internal struct Optional<T>
    {
        [syxfz]
        private static Optional<T> _empty;

        [syxfz]
        private bool _hasValue;

        [syxfz]
        private T _value;

        /// <summary>
        /// True if `None`, otherwise false.
        /// </summary>
        public bool IsNone
        {
            get { return !_hasValue; }
        }

        /// <summary>
        /// True if `Some`, otherwise false.
        /// </summary>
        public bool IsSome
        {
            get { return _hasValue; }
        }

        /// <summary>
        /// Unlike Create and the implicit conversion from T, this constructor does not reject null,
        /// so it can produce a Some that holds null.
        /// </summary>
        public Optional(T value)
        {
            _hasValue = true;
            _value = value;
        }

        /// <summary>
        /// Static *Empty* optional instance.
        /// </summary>
        public static Optional<T> Empty
        {
            get { return _empty; }
        }

        /// <summary>
        /// Gets the `Some` value of the current Optional.
        /// </summary>
        /// <returns>The `Some` value of the current Optional.</returns>
        /// <exception cref="System.InvalidOperationException">The current Optional is None (<see cref="Empty"/>).</exception>
        public T GetValue()
        {
            if (IsNone)
                throw new InvalidOperationException(Optional.EmptyMessage);

            return _value;
        }

        /// <summary>
        /// Returns this optional if we are `Some`, otherwise the optional produced by the given function.
        /// </summary>
        public Optional<T> OrElse(Func<Optional<T>> bind)
        {
            if (bind == null)
                throw new ArgumentNullException(nameof(bind));

            // Lambdas inside a struct member cannot capture this, so the current value is copied
            // into a local for the lambda to return.
            Optional<T> self = this;
            return Match<Optional<T>>(value => self, bind);
        }

        /// <summary>
        /// Or else... allows to specify an alternative value that will be used
        /// instead if we are `None`.
        /// </summary>
        /// <param name="alternative">Alternative optional.</param>
        /// <returns>This value if we are `Some`, the alternative otherwise.</returns>
        public Optional<T> Or(Optional<T> alternative)
        {
            if (!IsSome)
                return alternative;

            // _value goes back through the implicit conversion from T, so it becomes a new Some,
            // or Empty when the stored value is null.
            return _value;
        }

        /// <summary>
        /// Or else... allows to specify an alternative value that will be used
        /// instead if we are `None`.
        /// </summary>
        /// <param name="defaultFactory">Default value factory.</param>
        /// <returns>This value if we are `Some`, default value otherwise.</returns>
        public T GetValueOrDefault(Func<T> defaultFactory)
        {
            if (defaultFactory == null)
                throw new ArgumentNullException(nameof(defaultFactory));

            return Match<T>(value => value, defaultFactory);
        }

        /// <summary>
        /// Or else... allows to specify an alternative value that will be used
        /// instead if we are `None`.
        /// </summary>
        /// <param name="defaultValue">Default value.</param>
        /// <returns>This value if we are `Some`, default value otherwise.</returns>
        public T GetValueOrDefault(T defaultValue)
        {
            if (!IsSome)
                return defaultValue;

            return _value;
        }

        /// <summary>
        /// Create a statement like expression.
        /// </summary>
        /// <typeparam name="TReturn">The type of the return value.</typeparam>
        public TReturn Match<TReturn>(czjvg<T, TReturn> someFunc, Func<TReturn> noneFunc)
        {
            if (someFunc == null)
                throw new ArgumentNullException("someFunc");
            if (noneFunc == null)
                throw new ArgumentNullException("noneFunc");

            if (!IsSome)
                return noneFunc();

            // GetValue cannot throw here because IsSome was checked first.
            return someFunc(GetValue());
        }

        /// <summary>
        /// Create a statement like expression without any return value.
        /// </summary>
        public void Match(Action<T> someAction, Action noneAction)
        {
            if (someAction == null)
                throw new ArgumentNullException("someAction");
            if (noneAction == null)
                throw new ArgumentNullException("noneAction");

            if (IsSome)
            {
                someAction(GetValue());
                return;
            }

            noneAction();
        }

        public override int GetHashCode()
        {
            // Empty hashes to 0, and the default comparer also gives 0 for a null value. Equals
            // uses the same comparer, so equal optionals hash alike.
            if (!IsNone)
                return EqualityComparer<T>.Default.GetHashCode(_value);

            return 0;
        }

        public static bool operator ==(Optional<T> left, Optional<T> right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Optional<T> left, Optional<T> right)
        {
            return !left.Equals(right);
        }

        public static implicit operator Optional<T>(T value)
        {
            if (value != null)
                return new Optional<T>(value);

            return Empty;
        }

        public static implicit operator Optional<T>(Some<T> some)
        {
            return new Optional<T>(some.Value);
        }

        public static implicit operator Optional<T>(None none)
        {
            return Empty;
        }

        public bool Equals(Optional<T> other)
        {
            // Two empty optionals are equal whatever their value field holds.
            if (IsNone && other.IsNone)
                return true;
            if (IsNone || other.IsNone)
                return false;

            return EqualityComparer<T>.Default.Equals(_value, other._value);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // A boxed Optional of another element type, or a bare T, never compares equal, even
            // when the values match.
            if (obj.GetType() != GetType())
                return false;

            return Equals((Optional<T>)obj);
        }

        public override string ToString()
        {
            if (!IsSome)
                return Optional.NoneText;

            return cjvge.euhwi(Optional.SomeFormat, GetValue());
        }
    }

    /// <summary>
    /// Composition helpers for optional values.
    /// </summary>
    [DebuggerStepThrough]
    internal static class OptionalExtensions
    {
        /// <summary>
        /// Maps the value of the optional; a null result gives an empty optional.
        /// </summary>
        public static Optional<TR> Map<TA1, TR>(this Optional<TA1> optional, czjvg<TA1, TR> mapper)
        {
            if (mapper == null)
                throw new ArgumentNullException(nameof(mapper));

            // The mapper's result goes through the implicit conversion from T, which is how a null
            // result becomes Empty.
            return optional.Match<Optional<TR>>(value => mapper(value), Optional.Empty<TR>);
        }

        /// <summary>
        /// Keeps the value only if it satisfies the predicate.
        /// </summary>
        public static Optional<TA> Where<TA>(this Optional<TA> optional, czjvg<TA, bool> predicate)
        {
            if (predicate == null)
                throw new ArgumentNullException(nameof(predicate));

            return optional.Match<Optional<TA>>(
                value => predicate(value) ? (Optional<TA>)value : Optional.Empty<TA>(),
                Optional.Empty<TA>);
        }

        /// <summary>
        /// Unwraps a nested optional.
        /// </summary>
        public static Optional<TR> Flatten<TR>(this Optional<Optional<TR>> optional)
        {
            // The inner optional is returned as is, so Some(None) flattens to None.
            return optional.Match<Optional<TR>>(value => value, () => Optional<TR>.Empty);
        }

        /// <summary>
        /// Chain together multiple optionals (also known as flatmap).
        /// </summary>
        public static Optional<TR> Bind<TA1, TR>(this Optional<TA1> optional, czjvg<TA1, Optional<TR>> binder)
        {
            if (binder == null)
                throw new ArgumentNullException(nameof(binder));

            return optional.Match<Optional<TR>>(binder, Optional.Empty<TR>);
        }

        public static Optional<TR> SelectMany<TA1, TR>(this Optional<TA1> optional, czjvg<TA1, Optional<TR>> binder)
        {
            return optional.Bind(binder);
        }

        /// <summary>
        /// This overload lets query syntax with two from clauses compile, e.g. from a in x from b
        /// in f(a) select a + b.
        /// </summary>
        public static Optional<TR2> SelectMany<TA1, TR1, TR2>(this Optional<TA1> optional, czjvg<TA1, Optional<TR1>> binder, Func<TA1, TR1, TR2> projector)
        {
            if (binder == null)
                throw new ArgumentNullException(nameof(binder));
            if (projector == null)
                throw new ArgumentNullException(nameof(projector));

            // Both the first optional and the binder's result must be Some; Empty at either step
            // gives Empty. The projection is wrapped with the constructor, so a null projection
            // stays Some.
            return optional.Match<Optional<TR2>>(
                first => binder(first).Bind<TR1, TR2>(second => new Optional<TR2>(projector(first, second))),
                Optional.Empty<TR2>);
        }

        /// <summary>
        /// Returns a sequence holding the value of the optional, or an empty sequence.
        /// </summary>
        public static IEnumerable<T> ToEnumerable<T>(this Optional<T> optional)
        {
            // This is an iterator, so the check runs on the first MoveNext, not at the call. The
            // optional is a struct, so it is copied in at the call.
            if (optional.IsNone)
                yield break;

            yield return optional.GetValue();
        }
    }

    /// <summary>
    /// A type representing the unit of data.
    /// </summary>
    [DebuggerStepThrough]
    internal struct Unit : IEquatable<Unit>, IComparable<Unit>
    {
        private const string UnitText = "Unit";

        /// <summary>
        /// Unit has no fields, so every instance, default included, is equal, compares as 0 and
        /// hashes to 0.
        /// </summary>
        public static readonly Unit Default;

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Any boxed Unit is equal; null and other types are not.
            return obj is Unit;
        }

        public bool Equals(Unit other)
        {
            return true;
        }

        public int CompareTo(Unit other)
        {
            return 0;
        }

        public override string ToString()
        {
            return UnitText;
        }

        public static bool operator ==(Unit lhs, Unit rhs)
        {
            return true;
        }

        public static bool operator !=(Unit lhs, Unit rhs)
        {
            return false;
        }

        public static bool operator >(Unit lhs, Unit rhs)
        {
            return false;
        }

        public static bool operator >=(Unit lhs, Unit rhs)
        {
            return true;
        }

        public static bool operator <(Unit lhs, Unit rhs)
        {
            return false;
        }

        public static bool operator <=(Unit lhs, Unit rhs)
        {
            return true;
        }
    }

    /// <summary>
    /// Single-byte encoding that maps characters above the allowed byte to '?'.
    /// </summary>
    internal class SingleByteEncoding : Encoding
    {
        private readonly string _name;
        private readonly string _title;
        private readonly int _codePage;
        private readonly int _maxAllowedByte;

        /// <summary>
        /// US-ASCII code page.
        /// </summary>
        public const int AsciiCodePage = 20127;

        /// <summary>
        /// Arguments are stored as given. name backs WebName, BodyName and HeaderName, and title
        /// backs EncodingName.
        /// </summary>
        public SingleByteEncoding(string name, string title, int codePage, int maxAllowedByte)
        {
            _name = name;
            _title = title;
            _codePage = codePage;
            _maxAllowedByte = maxAllowedByte;
        }

        public override string WebName
        {
            get { return _name; }
        }

        public override string BodyName
        {
            get { return _name; }
        }

        public override string EncodingName
        {
            get { return _title; }
        }

        public override string HeaderName
        {
            get { return _name; }
        }

        public override int CodePage
        {
            get { return _codePage; }
        }

        public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex)
        {
            if (chars == null)
                throw new ArgumentNullException("chars");
            if (bytes == null)
                throw new ArgumentNullException("bytes");
            if (charIndex < 0 || charIndex > chars.Length)
                throw xivuv.kfgtl("charIndex", charIndex, "Index was out of range.");
            if (charCount < 0 || charIndex + charCount > chars.Length)
                throw xivuv.kfgtl("charCount", charCount, "Count must be positive and count must refer to a location within the buffer.");
            if (byteIndex < 0 || byteIndex > bytes.Length)
                throw xivuv.kfgtl("byteIndex", byteIndex, "Index was out of range.");

            // check if there's enough space
            if (byteIndex + charCount > bytes.Length)
                throw new ArgumentException("Supplied (char) array is too small to store any byte values from given range and index.");

            for (int i = 0; i < charCount; i++)
            {
                // Each char maps to exactly one byte. With _maxAllowedByte 127, 'A' (65) stays 65
                // and 'é' (233) becomes '?' (63).
                int value = chars[charIndex + i];
                if (value > _maxAllowedByte)
                    value = '?';

                bytes[byteIndex + i] = (byte)value;
            }

            return charCount;
        }

        public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex)
        {
            if (bytes == null)
                throw new ArgumentNullException("bytes");
            if (chars == null)
                throw new ArgumentNullException("chars");
            if (byteIndex < 0 || byteIndex > bytes.Length)
                throw xivuv.kfgtl("byteIndex", byteIndex, "Index was out of range.");
            if (byteCount < 0 || byteIndex + byteCount > bytes.Length)
                throw xivuv.kfgtl("byteCount", byteCount, "Count must be positive and count must refer to a location within the buffer.");
            if (charIndex < 0 || charIndex > chars.Length)
                throw xivuv.kfgtl("charIndex", charIndex, "Index was out of range.");

            // check if there's enough space
            if (charIndex + byteCount > chars.Length)
                throw new ArgumentException("Supplied (char) array is too small to store any byte values from given range and index.");

            for (int i = 0; i < byteCount; i++)
            {
                int value = bytes[byteIndex + i];
                // Decoding applies the same limit: with 127, byte 233 becomes '?'.
                if (value > _maxAllowedByte)
                    value = '?';

                chars[charIndex + i] = (char)value;
            }

            return byteCount;
        }

        public override int GetByteCount(char[] chars, int index, int count)
        {
            // One byte per char whatever its value, so the count is the answer and the array and
            // index are not read.
            return count;
        }

        /// <summary>
        /// One char per byte, so the count is returned without reading the array.
        /// </summary>
        public override int GetCharCount(byte[] bytes, int index, int count)
        {
            return count;
        }

        /// <summary>
        /// No char ever needs more than one byte, so the maximum equals the input count.
        /// </summary>
        public override int GetMaxByteCount(int charCount)
        {
            return charCount;
        }

        public override int GetMaxCharCount(int byteCount)
        {
            return byteCount;
        }

        public override bool IsSingleByte
        {
            get { return true; }
        }
    }
}
