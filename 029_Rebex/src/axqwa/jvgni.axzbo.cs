/*
 * Reports true for eephn values up to 2 and for diupc.
 */
namespace axqwa
{
    internal static class rdgzw
    {
        public static bool pylkf(this eephn flags)
        {
            return (uint)flags <= 2u || flags == eephn.diupc;
        }
    }
}
