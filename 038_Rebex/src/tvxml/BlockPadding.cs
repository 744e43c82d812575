/*
 * Selects the block padding: none, PKCS style, or zero bytes, with None as the default.
 */
namespace tvxml
{
    public enum BlockPadding
    {
        None = 0,
        Pkcs = 1,
        Zeros = 2,
    }
}
