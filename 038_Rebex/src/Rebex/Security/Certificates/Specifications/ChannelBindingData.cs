using System;

namespace Rebex.Security.Certificates.Specifications
{
	/// <summary>
	/// Channel binding class created by combining <see cref="ChannelBindingSpecification"/> and array of bytes of binding data.
	/// </summary>
	public sealed class ChannelBindingData : IEquatable<ChannelBindingData>
	{
		private ChannelBindingSpecification specification;
		private byte[] data;


		/// <summary>
		/// Initializes a new instance of the <see cref="ChannelBindingData" /> class.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <param name="bindingData">The binding data.</param>
		public ChannelBindingData(ChannelBindingType type, byte[] bindingData)
			: this(ChannelBindingSpecification.ByType(type), bindingData)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ChannelBindingData" /> class.
		/// </summary>
		/// <param name="specification">The channel binding type string.</param>
		/// <param name="bindingData">Channel binding data.</param>
		/// <exception cref="ArgumentNullException">Raised when specification or binding data is null.</exception>
		internal ChannelBindingData(ChannelBindingSpecification specification, byte[] bindingData)
		{
			if (specification == null)
			{
				throw new ArgumentNullException("specification");
			}
			if (bindingData == null)
			{
				throw new ArgumentNullException("bindingData");
			}

			// The array is stored as given without copying, so later changes by the caller show
			// through BindingData.
			this.Specification = specification;
			this.BindingData = bindingData;
		}

		/// <summary>
		/// Gets the type of the channel binding type specified by constant values.
		/// </summary>
		/// <value>The type.</value>
		public ChannelBindingType Type => this.Specification.BindingType;

		/// <summary>
		/// Gets the specification.
		/// </summary>
		/// <value>The specification.</value>
		internal ChannelBindingSpecification Specification { get => this.specification; private set => this.specification = value; }

		/// <summary>
		/// Gets the binding data.
		/// </summary>
		/// <value>The binding data.</value>
		public byte[] BindingData { get => this.data; private set => this.data = value; }

		/// <summary>
		/// Gets a value indicating whether this instance is empty.
		/// </summary>
		/// <value>True if binding data are empty, else false.</value>
		public bool IsEmpty => BindingData.Length == 0;


		/// <inheritdoc />
		public bool Equals(ChannelBindingData other)
		{
			if (other == null)
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			return Specification.Equals(other.Specification)
				&& BindingData.AsSpan().SequenceEqual(other.BindingData);
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			return obj is ChannelBindingData && Equals((ChannelBindingData)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			return (Specification.GetHashCode() * 397) ^ BindingData.Length;
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return SysTxt.Format("Specification: {0}, IsEmpty: {1}", Specification, IsEmpty);
		}


		internal static ChannelBindingData Create(ChannelBindingSpecification specification, byte[] bindings)
		{
			// The result is the prefix bytes followed by the binding bytes. Example: the 11-byte
			// "tls-unique:" prefix plus 12 data bytes gives 23 bytes.
			var bindingTypePrefix = specification.BindingTypePrefixBytes;
			var result = new byte[bindingTypePrefix.Length + bindings.Length];

			bindingTypePrefix.CopyTo(result, 0);
			bindings.CopyTo(result, bindingTypePrefix.Length);

			return new ChannelBindingData(specification, result);
		}

		internal static ChannelBindingData CreateEmpty(ChannelBindingSpecification specification)
		{
			// No prefix is added here, unlike Create. Create with empty bindings still holds the
			// prefix, so IsEmpty is false for it.
			return new ChannelBindingData(specification, ByteArrayHelper.Empty);
		}
	}
}
