using TargetPlatform = Rebex.TargetPlatform;
using KnownProducts = Rebex.KnownProducts;

namespace kweew
{
   /// <summary>
   /// Wrapper for product information of this product for use in product-independent assemblies.
   /// </summary>
   internal static class TlsProductInfo
   {
      /// <summary>
      /// Supplies the fixed product name, build and platform identity of this component.
      /// </summary>
      public static gekik GetProductInfo()
      {
         return new gekik(KnownProducts.Tls, "Tls", 9561, "7.0.9561", ".NET Core 3.1", TargetPlatform.Anycpu);
      }
   }
}
