/*
 * One-shot hashing: byte data goes in and hash bytes come out, with no streaming state.
 */
namespace tvxml
{
    internal interface IHashFunction
    {
        byte[] ComputeHash(byte[] data);
    }
}
