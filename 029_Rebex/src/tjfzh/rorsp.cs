/*
 * Holds two constants of the Rebex SshChannelExtendedDataMode type made by casting 2 and 42.
 * Because they are const, their values are copied into each calling assembly at compile time.
 */
namespace tjfzh
{

    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections;
    using global::Rebex;
    using global::Rebex.IO;
    using global::Rebex.Networking;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.IO;
    internal static class rorsp
    {
        public const global::Rebex.Net.SshChannelExtendedDataMode xqvts = (global::Rebex.Net.SshChannelExtendedDataMode)(2);
        public const global::Rebex.Net.SshChannelExtendedDataMode mwaaa = (global::Rebex.Net.SshChannelExtendedDataMode)(42);
    }
}
