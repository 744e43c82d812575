/*
 * A struct that holds either a value or a Tls13Error, with hasError choosing the side. Callers
 * read it through HasValue/HasError and the throwing Value/Error getters, or branch with Match and
 * Switch. Implicit conversions build it from an error, a value or an awegi<Tls13Error, TValue>,
 * and turn it back into that awegi, so the two can be swapped in assignments. Equality compares
 * only the active side.
 */
namespace jalledor
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members instead of into them.
    /// </summary>
    [DebuggerStepThrough]
    internal struct Tls13Result<TValue> : IEquatable<Tls13Result<TValue>>
    {
        [eywlg]
        private TValue value;

        [eywlg]
        private Tls13Error error;

        /// <summary>
        /// default(Tls13Result&lt;TValue&gt;) leaves hasError false, so it reads as a value result
        /// holding default(TValue).
        /// </summary>
        [eywlg]
        private bool hasError;

        private const string ErrorFormat = "Error - {0}";
        private const string ValueFormat = "Value - {0}";
        private const string UninitializedMessage = "Detected use of the uninitialized instance of the Tls13result.";
        private const string NoValueMessage = "Tls13Result does not have value.";
        private const string NoErrorMessage = "Tls13Result does not have error.";

        /// <summary>
        /// A null error is rejected, so an error result always has a non-null Error.
        /// </summary>
        public Tls13Result(Tls13Error error)
            : this()
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }

            this.error = error;
            hasError = true;
        }

        /// <summary>
        /// Any value is accepted, including null for reference types.
        /// </summary>
        public Tls13Result(TValue value)
            : this()
        {
            this.value = value;
            hasError = false;
        }

        public TValue Value
        {
            get
            {
                if (HasValue == false)
                {
                    throw new InvalidOperationException("Result value is undefined.");
                }

                return value;
            }
        }

        public Tls13Error Error
        {
            get
            {
                if (hasError == false)
                {
                    throw new InvalidOperationException("Result error is undefined.");
                }

                return error;
            }
        }

        public bool HasError => hasError;

        public bool HasValue => hasError == false;

        /// <summary>
        /// Both delegates are checked before branching, so a null delegate throws even when the
        /// other side would have been chosen; exactly one delegate runs.
        /// </summary>
        public TR Match<TR>(Func<Tls13Error, TR> onError, Func<TValue, TR> onValue)
        {
            if (onError == null)
            {
                throw new ArgumentNullException("onError");
            }

            if (onValue == null)
            {
                throw new ArgumentNullException("onValue");
            }

            if (HasValue)
            {
                return onValue(Value);
            }

            return onError(error);
        }

        /// <summary>
        /// Uses the same checks and dispatch as Match, but tests HasError first and returns
        /// nothing.
        /// </summary>
        public void Switch(Action<Tls13Error> onError, Action<TValue> onValue)
        {
            if (onError == null)
            {
                throw new ArgumentNullException("onError");
            }

            if (onValue == null)
            {
                throw new ArgumentNullException("onValue");
            }

            if (HasError)
            {
                onError(error);
                return;
            }

            onValue(Value);
        }

        /// <summary>
        /// A null Tls13Error throws ArgumentNullException through the constructor instead of giving
        /// an empty result.
        /// </summary>
        public static implicit operator Tls13Result<TValue>(Tls13Error error)
        {
            return new Tls13Result<TValue>(error);
        }

        public static implicit operator Tls13Result<TValue>(TValue result)
        {
            return new Tls13Result<TValue>(result);
        }

        /// <summary>
        /// brdwq receives one lambda per side. The first builds an error result, and the second
        /// converts the value through the TValue operator above.
        /// </summary>
        public static implicit operator Tls13Result<TValue>(awegi<Tls13Error, TValue> either)
        {
            if (either == null)
            {
                throw new ArgumentNullException("either");
            }

            return either.brdwq(err => new Tls13Result<TValue>(err), val => (Tls13Result<TValue>)val);
        }

        /// <summary>
        /// Goes through Match, so the awegi is built from whichever side is set.
        /// </summary>
        public static implicit operator awegi<Tls13Error, TValue>(Tls13Result<TValue> tls13Result)
        {
            return tls13Result.Match(err => new awegi<Tls13Error, TValue>(err), val => (awegi<Tls13Error, TValue>)val);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The exact-type check rejects any other boxed type, including a Tls13Result with a
            // different TValue, before the unboxing cast.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return Equals((Tls13Result<TValue>)obj);
        }

        /// <summary>
        /// An error result never equals a value result; two values are compared by value and
        /// two errors by error.
        /// </summary>
        public bool Equals(Tls13Result<TValue> other)
        {
            if (hasError != other.hasError)
            {
                return false;
            }

            if (other.HasValue)
            {
                // EqualityComparer<TValue>.Default uses IEquatable<TValue> when TValue implements
                // it, which avoids boxing for value types.
                return System.Collections.Generic.EqualityComparer<TValue>.Default.Equals(value, other.value);
            }

            // object.Equals dispatches to Tls13Error's override, which compares alert, cause,
            // message, custom data and the closing flag.
            return Equals(error, other.error);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Both fields feed the hash. An error result hashes default(TValue) alongside its
                // error, and a value result adds 0 because error stays null.
                return (EqualityComparer<TValue>.Default.GetHashCode(value) * 397) ^ (error != null ? error.GetHashCode() : 0);
            }
        }

        /// <summary>
        /// The static object.Equals boxes both operands and then calls the Equals(object) override
        /// above.
        /// </summary>
        public static bool operator ==(Tls13Result<TValue> left, Tls13Result<TValue> right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(Tls13Result<TValue> left, Tls13Result<TValue> right)
        {
            return !Equals(left, right);
        }

        public override string ToString() => this.Match(err => aijqj.mavqy("Error - {0}", new object[] { err }), val => aijqj.mavqy("Value - {0}", new object[] { val }));
    }
}
