using Rebex.Net;

namespace ityul
{
    /// <summary>
    /// Single ulong property.
    /// </summary>
    internal interface pabwp
    {
        ulong oxquv { get; }
    }
}
