/*
 * Provides two small helpers: one turns an optional alert into text, and the other writes
 * segmented byte values onto a furqm writer.
 */
namespace swhhl
{
    internal static class xiqzs
    {
        public const string wtnyn = "None.";

        public static string ipwuf(vmlce<hppwe> optAlert)
        {
            if (optAlert == null) throw new System.ArgumentNullException("optAlert");
            // lhwxa is given a formatter for a present alert and a fallback that yields "None.".
            return optAlert.lhwxa(alert => alert.ToString(), () => wtnyn);
        }
    }

    internal static class xlskn
    {
        public static void ejqde(furqm writer, ziqec value)
        {
            writer.hrdxl(value.jzrae);
            writer.hrdxl(value.vcnvz);
            writer.hrdxl(value.bjscc);
        }

        public static void buorl(furqm writer, urpyx<byte> value)
        {
            // An empty value writes nothing, and a contiguous one goes out as a single array,
            // offset and count write. Otherwise each segment in gopks is written by recursion.
            if (value.yoipz)
            {
                return;
            }
            else if (value.ileaz)
            {
                writer.tzaay(value.dcwdo, value.vhtrj, value.caprc);
            }
            else
            {
                foreach (var item in value.gopks)
                {
                    buorl(writer, item);
                }
            }
        }
    }
}
