/*
 * Returns a fixed product record, built anew per call, with hard-coded name, build, version and
 * platform.
 */
namespace eazeg
{

    internal static class ProductInfoProvider
    {

        public static rdeqf GetProductInfo()

        {
            return new rdeqf((mwuky)8, "FileTransfer", 9147, "7.0.9147", ".NET Standard 2.0", (bxpry)1);
        }

    }

}
