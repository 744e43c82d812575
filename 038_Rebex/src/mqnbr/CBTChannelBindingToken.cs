using System;
using System.Collections.Generic;
using System.Globalization;

namespace mqnbr
{
    /// <summary>
    /// Defines a channel binding token (a.k.a. channel binding).
    /// </summary>
    public sealed class CBTChannelBindingToken : IEquatable<CBTChannelBindingToken>
    {
        /// <summary>
        /// Initializes a new <see cref="CBTChannelBindingToken"/> instance.
        /// </summary>
        /// <param name="bindingType">Binding type.</param>
        /// <param name="bindingData">Binding data.</param>
        /// <exception cref="ArgumentNullException"><paramref name="bindingData"/> is <see langword="null"/>.</exception>
        public CBTChannelBindingToken(CBTChannelBindingType bindingType, byte[] bindingData)
            : this(CBTChannelBindingTypeSpecification.FromType(bindingType), bindingData)
        {
        }

        /// <summary>
        /// Both arguments are required; an empty array is allowed and yields an empty token.
        /// </summary>
        internal CBTChannelBindingToken(CBTChannelBindingTypeSpecification specification, byte[] bindingData)
        {
            if (specification == null)
                throw new ArgumentNullException(nameof(specification));
            if (bindingData == null)
                throw new ArgumentNullException(nameof(bindingData));

            TypeSpecification = specification;
            // The array is stored as given, so later changes by the caller show through
            // BindingData.
            BindingData = bindingData;
        }

        /// <summary>
        /// Gets the CBT binding type.
        /// </summary>
        public CBTChannelBindingType BindingType { get { return TypeSpecification.BindingType; } }
        /// <summary>
        /// Gets the binding type specification.
        /// </summary>
        internal CBTChannelBindingTypeSpecification TypeSpecification { get; private set; }
        /// <summary>
        /// Gets the binding data.
        /// </summary>
        public byte[] BindingData { get; private set; }
        /// <summary>
        /// Gets a value indicating whether this token is an empty binding token.
        /// </summary>
        public bool IsEmptyToken
        {
            // True only for a zero-length array; BindingData is never null after construction.
            get { return BindingData.Length == 0; }
        }

        /// <inheritdoc/>
        public bool Equals(CBTChannelBindingToken? other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            // Arrays compare by content, so two tokens holding equal bytes in separate arrays
            // are equal.
            return TypeSpecification.Equals(other.TypeSpecification) &&
                BindingData.AsSpan().SequenceEqual(other.BindingData);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;

            if (obj is CBTChannelBindingToken)
                return Equals((CBTChannelBindingToken)obj);

            return false;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The hash uses the array length, which keeps it consistent with Equals.
            return unchecked(TypeSpecification.GetHashCode() * 397 ^ BindingData.Length);
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{{{0} IsEmptyToken={1}}}", TypeSpecification, IsEmptyToken);
        }

        /// <summary>
        /// The buffer is the type prefix followed by the data; with the 11-byte "tls-unique:"
        /// prefix and 12 data bytes it is 23 bytes long.
        /// </summary>
        internal static CBTChannelBindingToken FromApplicationData(CBTChannelBindingTypeSpecification specification, byte[] data)
        {
            byte[] prefix = specification.ApplicationDataBytes;
            byte[] buffer = new byte[prefix.Length + data.Length];
            prefix.CopyTo(buffer, 0);
            data.CopyTo(buffer, prefix.Length);
            return new CBTChannelBindingToken(specification, buffer);
        }

        /// <summary>
        /// Uses the shared empty array, so IsEmptyToken is true for the result.
        /// </summary>
        internal static CBTChannelBindingToken CreateEmpty(CBTChannelBindingTypeSpecification specification)
        {
            return new CBTChannelBindingToken(specification, Array.Empty<byte>());
        }
    }
}
