/*
 * Supplies Verbose as a raw SshOptions value, 0x200000, cast from an int.
 */
namespace pynbi
{
	internal static class SshOptionsExtra
    {
        /// <summary>
        /// Verbose mode.
        /// </summary>
	    public const Rebex.Net.SshOptions Verbose = (Rebex.Net.SshOptions)0x200000;
    }
}
