/*
 * Creates a new boybv from fixed arguments: the FileSystem member of hpfod, three strings looked
 * up through k.z, the number 8769 and abckd.None.
 */
namespace briletia
{
    internal static class ProductInfo
    {
        public static global::briletia.boybv Create()
        {
            return new global::briletia.boybv(
                global::briletia.hpfod.FileSystem,
                global::k.z(19149),
                8769,
                global::k.z(19160),
                global::k.z(19233),
                global::briletia.abckd.None
            );
        }
    }
}
