/*
 * Wraps an SSH channel in a tunnel object whose channel id is captured once at construction. sphyy
 * and cfgwv each pass the segment's array, offset and count to a channel method, wrapped in
 * dwxsl.garse. ewzeg closes only the channel through eiqba. fjvuz, opvzk and Dispose all end in
 * Dispose, which logs the tunnel's closure and disposes the channel.
 */
using System;

namespace idwzl
{
    class qerik : mpfzv, rcyyr, yvszf, mxpya, IDisposable, dfofa, vmwln
    {
        readonly Rebex.Net.Ssh session;
        readonly Rebex.Net.SshChannel channel;
        readonly int channelId;

        public qerik(Rebex.Net.Ssh ssh, Rebex.Net.SshChannel channel)
        {
            session = ssh;
            this.channel = channel;
            channelId = channel.dnyvg;
        }

        public int qpkpl
        {
            get { return channelId; }
        }

        public void Dispose()
        {
            session.uxehy(Rebex.LogLevel.Info, "SSH", "Closing tunnel {0} (SOCKS5).", channelId);
            channel.Dispose();
        }

        public async uasit fjvuz()
        {
            // Wraps CloseTunnel, and so Dispose, with dwxsl.lbhsz and awaits it through
            // cibgh.qxheh, passing false.
            await cibgh.qxheh(dwxsl.lbhsz(CloseTunnel), false);
        }

        public uybxl<int> sphyy(ArraySegment<byte> buffer)
        {
            return dwxsl.garse<int>(() => channel.qudda(buffer.Array, buffer.Offset, buffer.Count));
        }

        public uybxl<int> cfgwv(ArraySegment<byte> buffer)
        {
            return dwxsl.garse<int>(() => channel.ftupj(buffer.Array, buffer.Offset, buffer.Count));
        }

        public uasit ewzeg()
        {
            return dwxsl.lbhsz(CloseChannel);
        }

        /// <summary>
        /// Explicit empty implementation: calling it through vmwln does nothing for this type.
        /// </summary>
        void vmwln.xxqgy()
        {
        }

        public void opvzk()
        {
            Dispose();
        }

        void CloseTunnel()
        {
            Dispose();
        }

        void CloseChannel()
        {
            channel.eiqba();
        }
    }
}
