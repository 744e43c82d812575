/*
 * Converts between atias keys and byte arrays in both directions.
 */
namespace tzguv;

internal interface IKeyCodec
{
    atias Decode(byte[] data);
    byte[] Encode(atias key);
}
