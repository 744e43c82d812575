namespace lznoe;

internal static class ProductInfoProvider
{
    /// <summary>
    ///   Returns a string-based info block with some information about
    ///   the assembly.
    /// </summary>
    public static cvsff GetProductInfo() => new(ktfsa.jnibu, "Common", 9561, "7.0.9561", ".NET 10", qdkgo.nguzj);
}
