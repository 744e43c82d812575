/*
 * Chooses between the default certificate source and a custom one, with Default as zero.
 */
namespace tvxml
{
    public enum CertificateSource
    {
        Default = 0,
        Custom = 1,
    }
}
