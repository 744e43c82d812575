/*
 * Disposable. unlfb takes an SshAuthenticationAgentType and an int, and wgrzz and oyfap each
 * return an int for byte data.
 */
using System;
using Rebex.Net;

namespace ityul
{
    internal interface gzuek : IDisposable
    {
        void unlfb(Rebex.Net.SshAuthenticationAgentType type, int value);

        void zpoir();

        int wgrzz(pwext<byte> data);

        int oyfap(pwext<byte> data);
    }
}
