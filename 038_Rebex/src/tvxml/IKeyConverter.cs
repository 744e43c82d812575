/*
 * Converts between byte data and bvqng keys in both directions.
 */
namespace tvxml
{
    internal interface IKeyConverter
    {
        bvqng Import(byte[] data);
        byte[] Export(bvqng key);
    }
}
