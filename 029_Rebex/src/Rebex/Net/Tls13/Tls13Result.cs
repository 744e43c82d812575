using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Rebex.Net.Tls13
{
    using Rebex.Utils;
    using Rebex.Utils.Functional;

    using StringUtil = Rebex.StringUtil;

    /// <summary>
    /// Represents Result of TLS 1.3 operation
    /// </summary>
    /// <typeparam name="TValue">The type of the value.</typeparam>
    [DebuggerStepThrough]
    internal struct Tls13Result<TValue> : IEquatable<Tls13Result<TValue>>
    {

        /// <summary>
        /// The ReadOnlyField markers stand in for readonly. The struct still needs this() in its
        /// constructors so every field is initialised first.
        /// </summary>
        [ReadOnlyField]
        TValue _value;
        [ReadOnlyField]
        Tls13Error _error;
        /// <summary>
        /// default(Tls13Result) has _hasError set to false and a default value. An uninitialised
        /// instance therefore looks like a success holding default(TValue).
        /// </summary>
        [ReadOnlyField]
        bool _hasError;
        const string ERROR_REPRESENTATION = "Error - {0}";
        const string RESULT_REPRESENTATION = "Value - {0}";
        const string UNINITIALIZED_INSTANCE_ERROR = "Detected use of the uninitialized instance of the Tls13result.";
        const string DOES_NOT_HAVE_VALUE_ERROR = "Tls13Result does not have value.";
        const string DOES_NOT_HAVE_TLS13ERROR_ERROR = "Tls13Result does not have error.";

        /// <summary>
        /// Initializes a new instance of the <see cref="Tls13Result{TValue}"/> struct.
        /// </summary>
        /// <param name="error">The error.</param>
        /// <exception cref="System.ArgumentNullException">Argument null: error.</exception>
        public Tls13Result( Tls13Error error )
        : this()
        {
            // The error branch rejects null. Otherwise a result could claim an error while holding
            // none.
            if (error == null)
                throw new System.ArgumentNullException( "error" );

            _error = error;
            _hasError = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Tls13Result{TValue}"/> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        public Tls13Result( TValue value )
        : this()
        {
            // The value is allowed to be null for reference types. A null value still counts as
            // success.
            _value = value;
            _hasError = false;
        }

        /// <summary>
        /// Gets the result value or throws <see cref="InvalidOperationException"/> if 
        /// this isn't value (i.e. it is error)
        /// </summary>
        /// <value>
        /// The result value.
        /// </value>
        /// <exception cref="InvalidOperationException">Tls13Result does not have value.</exception>
        public TValue Value
        {
            get
            {
                if (!HasValue)
                    throw new InvalidOperationException( DOES_NOT_HAVE_VALUE_ERROR );

                return _value;
            }
        }

        /// <summary>
        /// Gets the error or throws <see cref="InvalidOperationException"/> if
        /// this isn't error (i.e. it is value)
        /// </summary>
        /// <value>
        /// The error.
        /// </value>
        /// <exception cref="InvalidOperationException">Tls13Result does not have error.</exception>
        public Tls13Error Error
        {
            get
            {
                if (!HasError)
                    throw new InvalidOperationException( DOES_NOT_HAVE_TLS13ERROR_ERROR );

                return _error;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has error.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has error; otherwise, <c>false</c>.
        /// </value>
        public Boolean HasError
        {
            get { return _hasError; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has value.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has value; otherwise, <c>false</c>.
        /// </value>
        public Boolean HasValue
        {
            get { return !_hasError; }
        }

        /// <summary>
        /// Matches between the error or value and executes the appropriate action.
        /// Representation of the F# pattern matching.
        /// </summary>
        /// <typeparam name="TR"></typeparam>
        /// <param name="errorFunc">The error action.</param>
        /// <param name="valueFunc">The value action.</param>
        public TR Match<TR>( Tls13ResultFunc2<Tls13Error, TR> errorFunc, Tls13ResultFunc2<TValue, TR> valueFunc )
        {
            // Exactly one delegate runs. The branch is chosen first, so the accessor on the taken
            // side cannot throw.
            return HasError ? errorFunc( Error ) : valueFunc( Value );
        }

        /// <summary>
        /// Matches between the error or value and executes the appropriate action.
        /// </summary>
        /// <param name="errorAction">The error action.</param>
        /// <param name="valueAction">The value action.</param>
        public void Match( Action<Tls13Error> errorAction, Action<TValue> valueAction )
        {
            if (HasError)
            {
                errorAction( Error );
                return;
            }

            valueAction( Value );
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="Tls13Error"/> to <see cref="Tls13Result{TValue}"/>.
        /// </summary>
        /// <param name="error">The error.</param>
        /// <returns>
        /// The result of the conversion.
        /// </returns>
        public static implicit operator Tls13Result<TValue>( Tls13Error error )
        {
            return new Tls13Result<TValue>( error );
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="TValue"/> to <see cref="Tls13Result{TValue}"/>.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <returns>
        /// The result of the conversion.
        /// </returns>
        public static implicit operator Tls13Result<TValue>( TValue result )
        {
            return new Tls13Result<TValue>( result );
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="Either{TLeft, TRight}"/> 
        /// to <see cref="Tls13Result{TValue}"/>.
        /// </summary>
        /// <param name="either">The either.</param>
        /// <returns>
        /// The result of the conversion.
        /// </returns>
        public static implicit operator Tls13Result<TValue>( Either<Tls13Error, TValue> either )
        {
            if (either == null)
                throw new System.ArgumentNullException( "either" );

            // The right branch relies on the implicit TValue conversion to build the result.
            return either.Match(
                    left => new Tls13Result<TValue>( left ),
                    right => right );
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="Tls13Result{TValue}"/> 
        /// to <see cref="Either{TLeft, TRight}"/> .
        /// </summary>
        /// <param name="tls13Result">The TLS13 result.</param>
        /// <returns>
        /// The result of the conversion.
        /// </returns>
        public static implicit operator Either<Tls13Error, TValue>( Tls13Result<TValue> tls13Result )
        {
            return tls13Result.Match(
                        (Tls13Error error) => new Either<Tls13Error, TValue>( error ),
                        (TValue value) => (Either<Tls13Error, TValue>)value );
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object" /> is equal to the current <see cref="T:System.Object" />.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object" /> to compare with the current <see cref="T:System.Object" />.</param>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        public override bool Equals( object obj )
        {
            // A boxed struct is never null. The null check only guards the object argument.
            if (ReferenceEquals( null, obj ))
                return false;
            // Only another Tls13Result with the same TValue can be equal. A bare TValue or a
            // Tls13Error never is.
            if (obj.GetType() != GetType())
                return false;

            return Equals( (Tls13Result<TValue>)obj );
        }

        /// <summary>
        /// Checks whether the other object is the same as this instance.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        /// true if the other is equal to this instance; otherwise, false.
        /// </returns>
        public bool Equals( Tls13Result<TValue> other )
        {
            // Instances differ when only one holds an error. An error is compared only by its
            // error, and a value only by its value.
            if (HasValue != other.HasValue)
                return false;

            if (!other.HasValue)
                return Equals( _error, other._error );

            return EqualityComparer<TValue>.Default.Equals( _value, other._value );
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object" />.
        /// </returns>
        public override int GetHashCode()
        {
            // For errors the value field is default(TValue), and for values the error is null.
            // Each state therefore hashes mostly on its own field.
            return (EqualityComparer<TValue>.Default.GetHashCode( _value ) * 397) ^ (_error != null ? _error.GetHashCode() : 0);
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==( Tls13Result<TValue> left, Tls13Result<TValue> right )
        {
            // This calls static object.Equals, which boxes both operands and then reaches the
            // override above.
            return Equals( left, right );
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=( Tls13Result<TValue> left, Tls13Result<TValue> right )
        {
            return !Equals( left, right );
        }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return Match( error => StringUtil.Format( ERROR_REPRESENTATION, error ),
                result => StringUtil.Format( RESULT_REPRESENTATION, result ) );
        }
    }
}
