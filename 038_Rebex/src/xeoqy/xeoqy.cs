using System;

namespace xeoqy
{
	/// <summary>
	/// Marks itself with its own attribute; it has no AttributeUsage, so the defaults apply and it
	/// can tag any element, including the attribute classes below.
	/// </summary>
	[Strippable]
	internal sealed class StrippableAttribute : Attribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="StrippableAttribute"/> class.
		/// </summary>
		public StrippableAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class |
		AttributeTargets.Property  |
		AttributeTargets.Field | AttributeTargets.Event |
		AttributeTargets.Parameter | AttributeTargets.ReturnValue |
		AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
	[Strippable]
	internal sealed class BinaryDataAttribute : Attribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BinaryDataAttribute"/> class.
		/// </summary>
		/// <param name="value">
		/// The single byte to store.
		/// </param>
		public BinaryDataAttribute(byte value)
		{
			// A single byte is wrapped in a one-element array so Data has the same shape whichever
			// constructor is used.
			Data = new byte[] { value };
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BinaryDataAttribute"/> class.
		/// </summary>
		/// <param name="value">
		/// The bytes to store.
		/// </param>
		public BinaryDataAttribute(byte[] value)
		{
			// The array is stored as given, with no copy and no null check.
			this.Data = value;
		}

		/// <summary>
		/// Gets the stored bytes.
		/// </summary>
		public readonly byte[] Data;
	}

	/// <summary>
	/// Allows at most one per module, so each module records exactly one version.
	/// </summary>
	[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
	[Strippable]
	internal sealed class ModuleVersionAttribute : Attribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ModuleVersionAttribute"/> class.
		/// </summary>
		/// <param name="versionId">
		/// A value representing the version.
		/// </param>
		public ModuleVersionAttribute(int versionId)
		{
			VersionId = versionId;
		}

		/// <summary>
		/// A value representing the version.
		/// </summary>
		public readonly int VersionId;
	}

	internal static class ProductInfo
	{
		/// <summary>
		/// The build number 9209 also appears as the third part of the version string "7.0.9209".
		/// </summary>
		public static triwe GetVersionInfo() => new triwe(jqoci.lmknk, "Common", 9209, "7.0.9209", ".NET 7", bavql.eqtok);
	}
}
