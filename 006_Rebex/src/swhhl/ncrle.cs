namespace swhhl
{
    /// <summary>
    /// Only builds and returns a fixed record, so every call yields equal field values.
    /// </summary>
    internal static class ncrle
    {
        /// <summary>
        /// Returns the product information of this component.
        /// </summary>
        /// <returns>Product information of this component.</returns>
        public static bjcfu qpyva()
        {
            // The build number 9820 is repeated as the last part of the version text "8.0.9820".
            return new bjcfu(rhoxj.FileTransfer, @"FileTransfer", 9820, "8.0.9820", ".NET Framework 2.0-3.5", masor.Release);
        }
    }
}
