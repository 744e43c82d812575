/*
 * Builds a fixed pljrc record of product values, including a name, a numeric build, a dotted
 * version string and a framework range.
 */
using System.Runtime.CompilerServices;

namespace pjcti
{
    static class BuildInfo
    {
        public static pljrc GetProductInfo()
        {
            // Each call creates a new pljrc instance.
            return new pljrc(
                ukjvy.QHSYWZ5O2GIT1PAN8LDKB4F9MJCX7URE3VD2H16ZGVFA7MCUPXQ93WH08BJT5KQYR4CASD,
                "FileTransfer",
                9147,
                "7.0.9147",
                ".NET Framework 4.6-4.8",
                dmbvv.NIVXEB3KG1QHWPRZ2LYOFAD5SC4MJ7TUJ968GK0PULBDE9UNXSZTI6OQMC2167BAKC7XIPG
            );
        }
        
    }
}
