/*
 * Two SshChannelExtendedDataMode values cast from the integers 2 and 42, usable wherever that enum
 * type is expected.
 */
namespace fenronix
{
    internal static class xttxe
    {
        public const Rebex.Net.SshChannelExtendedDataMode nkpca = (Rebex.Net.SshChannelExtendedDataMode)2;
        public const Rebex.Net.SshChannelExtendedDataMode zotkg = (Rebex.Net.SshChannelExtendedDataMode)42;
    }
}
