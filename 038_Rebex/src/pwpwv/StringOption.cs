/*
 * Pairs a string value with a flag telling whether that value is enabled.
 */
namespace pwpwv
{
    internal struct StringOption
    {
        public string Value;
        public bool Enabled;
    }
}
