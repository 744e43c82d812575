/*
 * Two extra SshOptions values cast from the single-bit constants 0x200000 and 0x400000.
 */
namespace fenronix
{
    internal static class txwbd
    {
        public const Rebex.Net.SshOptions nuvkw = (Rebex.Net.SshOptions)0x200000;
        public const Rebex.Net.SshOptions ayzao = (Rebex.Net.SshOptions)0x400000;
    }
}
