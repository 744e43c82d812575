using System;

namespace Rebex.FileTransfer.Internal
{
	[GeneratedMarker]
	internal sealed class GeneratedMarkerAttribute : Attribute
	{
		public GeneratedMarkerAttribute()
		{
		}
	}
	[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
	[GeneratedMarker]
	internal sealed class ModuleIdAttribute : Attribute
	{
		public readonly int Id;

		public ModuleIdAttribute(int id)
		{
			Id = id;
		}
	}
	internal static class ProductInfoProvider
	{
		public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(ProductVersionLine.V8, "FileTransfer", 9673, "8.0.9673", ".NET 7", ProductEdition.Evaluation);
		}
	}
}
