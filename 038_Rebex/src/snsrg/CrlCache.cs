/*
 * Specializes kfarr for CRLs. It overrides three string properties with fixed text and forwards
 * its path to the base constructor.
 */
namespace snsrg;

/// <summary>
/// Cache providing the caching of CRLs.
/// </summary>
internal class CrlCache : kfarr
{
    /// <summary>
    /// A shared instance, created once with a null path.
    /// </summary>
    public static readonly CrlCache Default = new CrlCache(null);

    protected override string gqfha
    {
        get
        {
            return "CrlCache";
        }
    }

    protected override string gaxph
    {
        get
        {
            return "CRL";
        }
    }

    protected override string eeomb
    {
        get
        {
            return "CRL";
        }
    }

    public CrlCache(string path) : base(path)
    {
    }
}
