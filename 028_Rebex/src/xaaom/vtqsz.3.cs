/*
 * Handles several SFTP requests: extended requests, which are dispatched by name; flushing an open
 * file; protocol version negotiation at init; and opening files and directories as handles. The
 * version that the init handler stores in hupsm later decides how the open handler parses its
 * access and flag words. Rejected requests are answered through csyib with a status code and
 * message, and the handler returns early. File and directory handles are registered through ljbod.
 * When ljbod returns null, the opened resource is released and an fsllx is thrown.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Rebex;

namespace xaaom
{
    internal partial class vtqsz : bqowx, IAsyncDisposable
    {
        private async ValueTask HandleExtendedAsync(pepks packet, int requestId)
        {
            // The extended request name read by gplim picks the handler, and any unrecognised name
            // is answered with the uvjwm status.
            switch (packet.gplim())
            {
                case qddva:
                    await cauyp(packet, requestId).ConfigureAwait(false);
                    break;
                case gpvno:
                    await ipyms(packet, requestId).ConfigureAwait(false);
                    break;
                case ibpcw:
                    await xpxjn(packet, requestId).ConfigureAwait(false);
                    break;
                case emyvq:
                    await aqweb(packet, requestId).ConfigureAwait(false);
                    break;
                default:
                    await csyib(requestId, bzpcv.uvjwm, "Extended request not supported.").ConfigureAwait(false);
                    break;
            }
        }

        private async ValueTask HandleFileSyncAsync(pepks packet, int requestId)
        {
            // A null handle ends the request here, and this method sends no further reply.
            rqlek handle = await ygpeq(packet, requestId, false).ConfigureAwait(false);
            if (handle == null)
            {
                return;
            }

            fccng file = handle.hpzyg;
            // If the handle has no file, nothing is flushed and the request still gets the otnct
            // reply.
            if (file is not null)
            {
                bool supported;
                // Only NotSupportedException from the flush becomes an uvjwm status, and any other
                // exception propagates to the caller.
                try
                {
                    await file.ezurp().ConfigureAwait(false);
                    supported = true;
                }
                catch (NotSupportedException)
                {
                    supported = false;
                }

                if (!supported)
                {
                    await csyib(requestId, bzpcv.uvjwm, "Extended request not supported on this file system.").ConfigureAwait(false);
                    return;
                }
            }

            await otnct(requestId).ConfigureAwait(false);
        }

        private async ValueTask HandleInitAsync(pepks packet)
        {
            int clientVersion = packet.qtywv();
            // The client's version is clamped to the range 1..fdluo, so a client asking for 0 gets
            // version 1 and one asking above fdluo gets fdluo.
            hupsm = Math.Max(1, Math.Min(clientVersion, fdluo));
            // Extensions are added as alternating name and value entries, so each pair of dipco
            // calls is one extension.
            famgm<string, vequs<string>> extensions = swoyx.nbnen<string>(8);
            // Up to version 3, the vendor newline and charset extensions advertise the current
            // encoding. From version 4 on, the encoding is forced to UTF-8 and the standard
            // newline extension is used.
            if (hupsm <= 3)
            {
                extensions.dipco("newline@sftp.ws");
                extensions.dipco(dbbgl.ncaxi);
                extensions.dipco("charset@sftp.ws");
                extensions.dipco(dbpyw.WebName);
            }
            else
            {
                dbpyw = Encoding.UTF8;
                extensions.dipco("newline");
                extensions.dipco(dbbgl.ncaxi);
            }
            if (megjz.usjxf)
            {
                extensions.dipco(emyvq);
                extensions.dipco("1");
            }
            // The qddva extension is advertised only below version 5, and emyvq is advertised only
            // when megjz.usjxf is set.
            if (hupsm < 5)
            {
                extensions.dipco(qddva);
                extensions.dipco("1");
            }
            byte[] supportedVersions = null;
            // Only version 5 carries the supported-versions data, and every other version sends
            // null.
            if (hupsm == 5)
            {
                supportedVersions = mncuj.Value;
            }
            uqjcv.oieke(LogLevel.Debug, "Using SFTPv{0}.", hupsm);
            jtfyl response = new jtfyl(hupsm, extensions.mqhnk(), supportedVersions);
            // The packet takes the negotiated encoding, which from version 4 on is the UTF-8 just
            // assigned.
            packet.fsdms = dbpyw;
            await dikeo(null, response).ConfigureAwait(false);
        }

        private async ValueTask HandleOpenAsync(pepks packet, int requestId)
        {
            string path = hlxcp(packet);
            ixgva mode;
            uqopn access;
            bool append;
            bool textMode;
            if (hupsm <= 4)
            {
                // Up to version 4 there is a single flags word, and any bit above 0x7F is
                // rejected. For example, 0x80 masked with 0xFFFFFF80 is nonzero.
                uint flags = packet.hbbgb();
                if ((flags & 0xFFFFFF80u) != 0)
                {
                    await csyib(requestId, bzpcv.hbotm, "Unsupported file open mode.").ConfigureAwait(false);
                    return;
                }
                zuand openFlags = (zuand)flags;
                mode = wzcpw(openFlags);
                if (mode == 0)
                {
                    await csyib(requestId, bzpcv.hbotm, "Invalid file open mode.").ConfigureAwait(false);
                    return;
                }
                access = xiztw(openFlags);
                if (access == 0)
                {
                    await csyib(requestId, bzpcv.hbotm, "Invalid file access mode.").ConfigureAwait(false);
                    return;
                }
                append = (openFlags & zuand.dvypk) != 0;
                textMode = (openFlags & zuand.gjzol) != 0;
            }
            else
            {
                // From version 5 on, an access mask comes first, followed by a flags word.
                int accessMask = packet.qtywv();
                int flags = packet.qtywv();
                append = (flags & 8) != 0;
                textMode = (flags & qexdz) != 0;
                // Bits 0x4 and 0x180 are cleared so that they are ignored, and anything left
                // outside bits 0 and 1 is rejected. For example, 0x183 becomes 0x3 and is
                // accepted, while 0x10 is refused.
                accessMask &= ~4;
                accessMask &= ~0x180;
                if ((accessMask & ~3) != 0)
                {
                    await csyib(requestId, bzpcv.hbotm, "Unsupported file access mode.").ConfigureAwait(false);
                    return;
                }
                access = (uqopn)accessMask;
                // The low three bits give a disposition from 0 to 4, which maps to mode 1 to 5;
                // for example, disposition 2 becomes mode 3.
                int disposition = flags & 7;
                if (disposition > 4)
                {
                    await csyib(requestId, bzpcv.hbotm, "Invalid file open mode.").ConfigureAwait(false);
                    return;
                }
                mode = (ixgva)(1 + disposition);
                // The gxvqn flag is accepted only together with the append bit 8.
                if ((flags & gxvqn) != 0 && (flags & 8) == 0)
                {
                    await csyib(requestId, bzpcv.hbotm, "Atomic append not supported.").ConfigureAwait(false);
                    return;
                }
                if ((flags & 0x1C0) != 0)
                {
                    await csyib(requestId, bzpcv.hbotm, "File locks not supported.").ConfigureAwait(false);
                    return;
                }
            }

            new mwmdm(packet, hupsm);
            string fullPath = ctbph(path);
            fccng file = mkggb.bdkfm(fullPath, mode, access);
            rqlek handle = ljbod(fullPath, null, file, append, textMode);
            // The file is opened before the handle is registered, so it must be closed here when
            // registration fails.
            if (handle == null)
            {
                await ((gnzek)file).prrbm(false).ConfigureAwait(false);
                throw new fsllx("SFTP subsystem already closed.");
            }
            await tmscw(requestId, handle.iaysp).ConfigureAwait(false);
        }

        private async ValueTask HandleOpenDirectoryAsync(pepks packet, int requestId)
        {
            string path = hlxcp(packet);
            path = ctbph(path);
            // The directory is listed with the "*" pattern, and the handle keeps the listing in
            // place of a file.
            iulev listing = mkggb.jchyh(path, "*");
            rqlek handle = ljbod(path, listing, null, false, false);
            if (handle == null)
            {
                ((ljcep)listing).vbnpr(false);
                throw new fsllx("SFTP subsystem already closed.");
            }
            await tmscw(requestId, handle.iaysp).ConfigureAwait(false);
        }
    }
}
