using System;
using Rebex.Net;
using Rebex.Security.Authentication;

namespace Rebex.Security.Authentication
{
	/// <summary>Represents a TLS channel binding.</summary>
	public sealed class ChannelBinding : IEquatable<ChannelBinding>
	{
		private ChannelBindingSpecification specification;
		private byte[] bindingData;

		/// <summary>
		/// Initializes a new instance of the <see cref="ChannelBinding"/> class.
		/// </summary>
		/// <param name="bindingType">The type of the channel binding data.</param>
		/// <param name="bindingData">The channel binding data.</param>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="bindingData"/> is <see langword="null" />.</exception>
		/// <exception cref="T:System.ArgumentException"><paramref name="bindingType"/> is not a supported channel binding type.</exception>
		public ChannelBinding(ChannelBindingType bindingType, byte[] bindingData) : this(ChannelBindingSpecification.FromType(bindingType), bindingData) { }


		internal ChannelBinding(ChannelBindingSpecification specification, byte[] bindingData)
		{
			if (specification == null) throw new ArgumentNullException("specification");
			if (bindingData == null) throw new ArgumentNullException("bindingData");
			// The array is stored as passed, not copied, so later changes by the caller show
			// through BindingData.
			Specification = specification;
			BindingData = bindingData;
		}


		/// <summary>
		/// Gets the type of the channel binding.
		/// </summary>
		/// <value>The type of the channel binding.</value>
		public ChannelBindingType Type
		{
			get { return Specification.Type; }
		}


		internal ChannelBindingSpecification Specification
		{
			get { return specification; }
			private set { specification = value; }
		}


		/// <summary>
		/// Gets the binding data of the channel binding.
		/// </summary>
		/// <value>The binding data.</value>
		public byte[] BindingData
		{
			get { return bindingData; }
			private set { bindingData = value; }
		}

		/// <summary>
		/// Gets an indication whether the channel binding is empty - i.e. whether the <see cref="ChannelBinding.BindingData"/> array is empty.
		/// </summary>
		/// <value><c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
		public bool IsEmpty
		{
			// Null data is rejected in the constructor and the setter is private, so this never
			// throws.
			get { return BindingData.Length == 0; }
		}

		/// <summary>
		/// Determines wether this <see cref="ChannelBinding"/> equals to another object.
		/// </summary>
		/// <param name="other">An object to compare to this instance.</param>
		/// <returns><c>true</c> if this instance is equal to the specified <see cref="ChannelBinding"/>; otherwise, <c>false</c>.</returns>
		public bool Equals(ChannelBinding other)
		{
			if (other == null) return false;
			if ((object)this == (object)other) return true;
			return Specification.Equals(other.Specification)
				&& BindingData.AsSpan().SequenceEqual(other.BindingData);
		}


		/// <summary>Determines wether this <see cref="ChannelBinding"/> equals to another object.</summary>
		/// <param name="obj">An object to compare to this instance.</param>
		/// <returns><c>true</c> if this instance is equal to the specified <see cref="ChannelBinding"/>; otherwise, <c>false</c>.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if ((object)this == obj) return true;
			return obj is ChannelBinding && Equals((ChannelBinding)obj);
		}


		public override int GetHashCode()
		{
			return Specification.GetHashCode() * 397 ^ BindingData.Length;
		}

		public override string ToString()
		{
			return StringUtil.Format("Specification: {0}, IsEmpty: {1}", Specification, IsEmpty);
		}


		internal static ChannelBinding CreatePrefixed(ChannelBindingSpecification specification, byte[] data)
		{
			byte[] prefix = specification.PrefixBytes;
			// The result is the ASCII prefix followed by the data. For example, tls-unique with 12
			// data bytes gives 11 + 12 = 23 bytes. The data must be non-null.
			byte[] result = new byte[prefix.Length + data.Length];
			prefix.CopyTo(result, 0);
			data.CopyTo(result, prefix.Length);
			return new ChannelBinding(specification, result);
		}


		internal static ChannelBinding CreateEmpty(ChannelBindingSpecification specification)
		{
			// The shared empty array is used without a prefix, so IsEmpty is true for the result.
			return new ChannelBinding(specification, Array.Empty<byte>());
		}
	}
}
