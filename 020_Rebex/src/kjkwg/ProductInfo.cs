using kjkwg;

#nullable restore
#nullable disable
namespace kjkwg
{
    /// <summary>Defines properties of this trial product.</summary>
    internal static class ProductInfo
    {
        /// <summary>Creates a new product description.</summary>
        /// <returns>Returns a new instance of the <see cref="ecnpk"/> struct filled with data of this product.</returns>
        public static ecnpk CreateDescription()
        {
            // All fields are fixed constants, so every call returns an equal description marked as
            // a trial.
            return new ecnpk((xldbl)512, "Security", 9649, "7.0.9649", ".NET 7", crjkw.Trial);
        }
    }
}
