/*
 * Opens a named key from a container and looks up a certificate for that key and name.
 */
namespace tvxml
{
    internal interface IKeyStoreProvider
    {
        mhunf OpenKey(hkhsh container, string name);
        arwmi GetCertificate(mhunf key, string name);
    }
}
