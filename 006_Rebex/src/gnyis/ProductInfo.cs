using System;

#nullable enable

namespace gnyis {

    /// <summary>
    /// Version related information.
    /// </summary>
    internal static class ProductInfo {

        /// <summary>
        /// Product identification.
        /// </summary>
        public static bhgpp GetProduct() {

            // The build number 9820 must match the last part of the version string "8.0.9820".
            return new bhgpp(viwpv.ehfyqpbf_LUJYLBGYEKRY, @"FileTransfer", 9820, @"8.0.9820", @".NET 5", tdkmt.fnffsbqs);
        }
    }
}
