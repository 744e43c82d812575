/*
 * Compatibility levels with a gap: Level1 is 1, Level3 jumps to 3, Level6 is 6, and All is 15.
 */
namespace Rebex.IO.Compression
{
        internal enum CompatibilityLevel
        {
                None,
                Level1,
                Level3 = 3,
                Level4,
                Level5,
                Level6,
                All = 15
        }
}
