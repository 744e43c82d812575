/*
 * Holds either a value of T or a Tls13Error, with isError deciding which. Match and Switch run
 * exactly one of two callbacks, chosen by that case. Value and Error throw
 * InvalidOperationException when read on the wrong case. Implicit conversions wrap a bare value or
 * error and move to and from ciiam<Tls13Error, T> through wnvxt and Match. A default instance has
 * isError false, so it reports HasValue with default(T) as its value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace wvwnv
{
    [DebuggerStepThrough]
    struct Tls13Result<T> : IEquatable<Tls13Result<T>>
    {
        const string ErrorFormat = "Error - {0}";

        const string ValueFormat = "Value - {0}";

        const string UninitializedMessage = "Detected use of the uninitialized instance of the Tls13result.";

        const string NoValueMessage = "Tls13Result does not have value.";

        const string NoErrorMessage = "Tls13Result does not have error.";

        [qlght]
        private T value;

        [qlght]
        private Tls13Error error;

        /// <summary>
        /// Only the field chosen by this flag is meaningful; the other keeps its default, which
        /// GetHashCode depends on.
        /// </summary>
        [qlght]
        private bool isError;

        /// <summary>
        /// A null error throws, so an error result always carries a Tls13Error.
        /// </summary>
        public Tls13Result(Tls13Error error) : this()
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }

            this.error = error;

            isError = true;
        }

        /// <summary>
        /// Null is accepted when T is a reference type, and such a result still counts as a value.
        /// </summary>
        public Tls13Result(T value) : this()
        {
            this.value = value;

            isError = false;
        }

        public T Value
        {
            get { return HasValue ? value :  throw new InvalidOperationException(NoValueMessage);  }
        }

        public Tls13Error Error
        {
            get { return IsError ? error : throw new InvalidOperationException(NoErrorMessage); }
        }

        public bool IsError { get { return isError; } }

        public bool HasValue { get { return !isError; } }

        /// <summary>
        /// Calls exactly one callback and returns its result; each property is read only on its own
        /// case, so neither one throws here.
        /// </summary>
        public TR Match<TR>(gvwdm<Tls13Error, TR> onError, gvwdm<T, TR> onValue)
        {
            if (HasValue)
            {
                return onValue(Value);
            }

            return onError(Error);
        }

        public void Switch(Action<Tls13Error> onError, Action<T> onValue)
        {
            if (IsError)
            {
                onError(Error);
            }
            else
            {
                onValue(Value);
            }
        }

        public static implicit operator Tls13Result<T>(Tls13Error error)
        {
            return new Tls13Result<T>(error);
        }

        public static implicit operator Tls13Result<T>(T result)
        {
            return new Tls13Result<T>(result);
        }

        /// <summary>
        /// Delegates to wnvxt with FromError and FromValue, which lead to the error and value
        /// constructors.
        /// </summary>
        public static implicit operator Tls13Result<T>(ciiam<Tls13Error, T> either)
        {
            if (either == null)
            {
                throw new ArgumentNullException("either");
            }

            return either.wnvxt(FromError, FromValue);
        }

        /// <summary>
        /// Goes back through Match; ErrorToEither and ValueToEither rely on implicit conversions to
        /// ciiam&lt;Tls13Error, T&gt;.
        /// </summary>
        public static implicit operator ciiam<Tls13Error, T>(Tls13Result<T> tls13Result)
        {
            return tls13Result.Match(ErrorToEither, ValueToEither);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            // Only a boxed Tls13Result<T> with the same T passes; a boxed T or a Tls13Error is
            // never equal, even when its contents match.
            if (!ReferenceEquals(obj.GetType(), GetType()))
            {
                return false;
            }

            return Equals((Tls13Result<T>)obj);
        }

        /// <summary>
        /// Instances differ when only one holds an error. If both do, the two errors are compared;
        /// otherwise the two values are compared.
        /// </summary>
        public bool Equals(Tls13Result<T> other)
        {
            if (isError != other.isError)
                return false;

            if (other.IsError)
            {
                // Errors are compared through object.Equals, which reaches Tls13Error.Equals and
                // so also compares the propagated flag.
                return Equals(error, other.error);
            }

            return EqualityComparer<T>.Default.Equals(value, other.value);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Example: a value result has a null error, so its hash is valueHash * 397. An
                // error result keeps default(T), whose comparer hash is 0 for reference or
                // nullable T, so its hash is just the error's own hash.
                return (EqualityComparer<T>.Default.GetHashCode(value) * 397) ^ (error != null ? error.GetHashCode() : 0);
            }
        }

        public static bool operator ==(Tls13Result<T> left, Tls13Result<T> right)
        {
            // The static object.Equals boxes both operands and reaches the overridden Equals,
            // which unboxes and compares case by case.
            return Equals(left, right);
        }

        public static bool operator !=(Tls13Result<T> left, Tls13Result<T> right)
        {
            return !Equals(left, right);
        }

        public override string ToString()
        {
            // Formats the error with ErrorFormat, or the value with ValueFormat, through
            // qpukl.jgopu.
            return Match(FormatError, FormatValue);
        }

        private static Tls13Result<T> FromError(Tls13Error error)
        {
            return new Tls13Result<T>(error);
        }

        private static Tls13Result<T> FromValue(T value)
        {
            // Returns through the implicit conversion from T, which is the same as calling the
            // value constructor.
            return value;
        }

        private static ciiam<Tls13Error, T> ErrorToEither(Tls13Error error)
        {
            return error;
        }

        private static ciiam<Tls13Error, T> ValueToEither(T value)
        {
            return value;
        }

        private static string FormatError(Tls13Error error)
        {
            return qpukl.jgopu(ErrorFormat, error);
        }

        private static string FormatValue(T value)
        {
            return qpukl.jgopu(ValueFormat, value);
        }
    }
}
