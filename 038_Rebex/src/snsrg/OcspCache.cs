/*
 * Specializes kfarr for OCSP responses. It differs from CrlCache only in the three fixed strings
 * and forwards its path to the base constructor in the same way.
 */
namespace snsrg;

/// <summary>
/// Cache providing the caching of OCSP responses.
/// </summary>
internal class OcspCache : kfarr
{
    /// <summary>
    /// A shared instance, created once with a null path passed to kfarr.
    /// </summary>
    public static readonly OcspCache Default = new OcspCache(null);

    protected override string gqfha
    {
        get
        {
            return "OcspCache";
        }
    }

    protected override string gaxph
    {
        get
        {
            return "OCSP";
        }
    }

    protected override string eeomb
    {
        get
        {
            return "OCSP response";
        }
    }

    public OcspCache(string path) : base(path)
    {
    }
}
