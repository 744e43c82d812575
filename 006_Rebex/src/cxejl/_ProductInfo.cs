using System;

namespace cxejl
{
	/// <summary>
	/// Indicates that this class contains product information string table.
	/// </summary>
	 [ProductInfoTableAttribute]
	internal sealed class ProductInfoTableAttribute 
		: Attribute
	{
	}
	
	/// <summary>
	/// Indicates that the module refers to some product.
	/// </summary>
	/// <remarks><see cref="ProductInfoTableAttribute"/>
	/// <see cref="ProductInfoTable.GetProductInfo"/></remarks>
	 [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)] [ProductInfoTableAttribute]
	internal sealed class ProductReferenceAttribute 
		: Attribute
	{
		public readonly int ProductId;

		/// <summary>
		/// The attribute applies once per module and is not inherited.
		/// </summary>
		public ProductReferenceAttribute(int productId)
		{
			ProductId = productId;
		}
	}

	/// <summary>
	/// Single source of this module's product identity; the build number argument and the last
	/// segment of the version text are both 8581 and must be kept in step.
	/// </summary>
	static class ProductInfoTable
	{
		 public static singu GetProductInfo()
		{
			return new singu((ahsui)8, "FileTransfer", (int)8581, "7.0.8581", ".NET 7.0", (gmsgz)2);
		}
	}
}
