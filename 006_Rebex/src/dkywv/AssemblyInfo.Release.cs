/*
 * Supplies fixed build values through one factory method.
 */
namespace dkywv
{
    internal static class xtdez
    {
        /// <summary>
        /// Each call builds a new instance; 9709 repeats the version's last part.
        /// </summary>
        public static lwljr tjjiz()
            => new lwljr(bjahi.qecgm, "FileTransfer", 9709, "8.0.9709", ".NET 9", lowlt.dovbf);
    }
}
