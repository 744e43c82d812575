/*
 * Holds a node-name check result, a flag and message, convertible to and from bool; true converts
 * with an empty message.
 */
namespace swhhl
{
    using Rebex.IO.FileSystem;

    internal struct mcmbf
    {
        public bool nencu;
        public string pkyrl;
        public static implicit operator bool(mcmbf pathCheckResult) => 
            pathCheckResult.nencu;

        public static implicit operator mcmbf(bool result) => 
            new mcmbf { 
                nencu = result,
                pkyrl = string.Empty
            };
    }
}
