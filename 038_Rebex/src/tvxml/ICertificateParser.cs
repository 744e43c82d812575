/*
 * Turns raw byte data into a luorw through a single Parse call.
 */
namespace tvxml
{
    internal interface ICertificateParser
    {
        luorw Parse(byte[] data);
    }
}
