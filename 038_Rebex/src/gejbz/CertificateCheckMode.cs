/*
 * Three certificate checking levels, with None as the zero default.
 */
namespace gejbz
{
    internal enum CertificateCheckMode
    {
        None = 0,
        Partial = 1,
        Full = 2,
    }
}
