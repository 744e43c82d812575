/*
 * Two key encodings numbered from 1; default(KeyFormat) names neither.
 */
namespace gejbz
{
    internal enum KeyFormat
    {
        Pkcs8 = 1,
        Ssh = 2,
    }
}
