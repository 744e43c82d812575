/*
 * Builds a new fixed product description on each call, naming FileTransfer version 7.0.9649 for
 * .NET 6.
 */
namespace mokme
{
    internal static class ProductInfoProvider
    {
        public static global::mokme.vdytz GetProductInfo()
        {
            // The buildDate value matches the version's last component, so the two should change
            // together.
            return
                new global::mokme.vdytz(
                    product: kgayq.puazp,
                    name: "FileTransfer",
                    buildDate: 9649,
                    version: "7.0.9649",
                    platform: ".NET 6",
                    platformId: kayii.malowcmrhvecdxtrkygntkpm);
        }
    }
}
