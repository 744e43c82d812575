/*
 * Supplies swrxq build data from hard-coded constants; each Create call returns a new instance.
 */
using Rebex;

namespace fvsqv
{
    internal static class BuildInfoFactory
    {
        public static swrxq Create()
        {

            swrxq buildInfo = new swrxq((kmutd)8,"FileTransfer",9649,"7.0.9649", ".NET 8", (eksxe)1);


            return buildInfo;
        }
    }
}
