/*
 * Exposes one build switch, Enabled, which is set to true and never reassigned.
 */
namespace idwzl
{
    internal static class BuildFlags
    {
        public static readonly bool Enabled = true;
    }
}
