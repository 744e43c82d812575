/*
 * Routes one received packet. It stamps the receive time, updates shared fields under the xnifg
 * lock and logs the packet, then picks a handler from the category that tfkyi.vkmlv returns.
 * Categories 0–2 go to zyaob, 3–4 go to the negotiation in uhdvp, and 5–7 go to the authentication
 * in klnbs. Any other packet goes to jcuap if it is set, or otherwise gets an smtqm reply through
 * fokhi when tfkyi.uwucd is false. Each shared field is copied to a local under the lock, so every
 * await runs outside the lock.
 */
using System;
using System.Threading.Tasks;
using Rebex;

namespace axqwa
{
    internal abstract partial class wdynb
    {
        private async ValueTask<jteuf> dispatchPacketAsync(gylkf packetType, ahifc packet, int sequenceNumber)
        {
            // The tick count is read once, so npztk and bxzyy get the same timestamp for this
            // packet.
            int now = Environment.TickCount;
            lock (xnifg)
                this.npztk = now;

            if (packetType == gylkf.zzrzz)
            {
                lock (xnifg)
                {
                    this.byeay = zxdxi.hgnrf;
                    this.sddmb = hcapx.emnfw;
                }
            }

            if (packetType == gylkf.weddp || packetType == gylkf.gtpls)
            {
                lock (xnifg)
                    this.bxzyy = now;
            }

            var logWriter = this.exyfx;
            if (logWriter != null)
            {
                // When mtkel is 0 and Debug is enabled, a single Debug write holds both the
                // message and the packet bytes. Otherwise the message is logged at bysuu, and the
                // raw data is logged only when the writer's level is strictly below bysuu.
                if (this.mtkel == 0 && logWriter.Level <= LogLevel.Debug)
                {
                    string message = kmhqr.fgotn("Received packet {0} ({1} bytes).", tfkyi.boogf(packetType), packet.ggrza);
                    logWriter.Write(LogLevel.Debug, this.ffywa, this.oiqzc, "SSH", message, packet.viumz(), 0, packet.ggrza);
                }
                else if ((int)logWriter.Level <= (int)this.bysuu)
                {
                    this.pzztc(this.bysuu, "Received packet {0} ({1} bytes).", tfkyi.boogf(packetType), packet.ggrza);
                    if ((int)logWriter.Level < (int)this.bysuu)
                        logWriter.Write(LogLevel.Verbose, this.ffywa, this.oiqzc, "SSH", "Received packet data:", packet.viumz(), 0, packet.ggrza);
                }
            }

            // dueds is set by any packet other than mrqeg while bqmyu is false, and nothing here
            // clears it.
            if (packetType != gylkf.mrqeg && !bqmyu)
            {
                dueds = true;
            }

            switch (tfkyi.vkmlv(packetType))
            {
                case 0:
                case 1:
                case 2:
                    return await zyaob(packetType, packet, sequenceNumber).ConfigureAwait(false);

                case 3:
                case 4:
                    {
                        uufrj negotiation;
                        lock (xnifg)
                            negotiation = uhdvp;

                        if (negotiation == null)
                            throw yeyaa(ptffa.ubhlo, "Negotiation packet received while negotiation was not in progress.", true);

                        await negotiation.tjnkv(packetType, packet).ConfigureAwait(false);
                        return jteuf.basaz;
                    }

                case 5:
                case 6:
                case 7:
                    {
                        nviwm authentication;
                        uufrj negotiation;
                        lock (xnifg)
                        {
                            authentication = klnbs;
                            negotiation = uhdvp;
                        }

                        if (authentication == null)
                            throw yeyaa(ptffa.ubhlo, "Authentication packet received while authentication was not in progress.", true);

                        // Authentication packets are rejected while uhdvp is non-null, even when
                        // an authentication object exists.
                        if (negotiation != null)
                            throw yeyaa(ptffa.ubhlo, "Authentication packet received while negotiation was in progress.", true);

                        if (await authentication.kvprw(packetType, packet).ConfigureAwait(false))
                            return jteuf.basaz;

                        // hcyah runs only when kvprw returns false.
                        await hcyah().ConfigureAwait(false);
                        return jteuf.basaz;
                    }
            }

            bool negotiating;
            lock (xnifg)
                negotiating = vvbuj;

            // While vvbuj is true, any packet outside categories 0–7 is rejected before jcuap is
            // consulted.
            if (negotiating)
                throw yeyaa(ptffa.ubhlo, "Unexpected packet " + ((int)packetType) + ".", true);

            dfrvu handler;
            lock (xnifg)
                handler = jcuap;

            if (handler != null)
            {
                await handler.zbwfi(packetType, packet, sequenceNumber).ConfigureAwait(false);
                return jteuf.basaz;
            }

            // A packet type for which uwucd is false gets an smtqm reply carrying the received
            // sequence number. Any other type reaching this point throws.
            if (!tfkyi.uwucd(packetType))
            {
                await fokhi(new smtqm(sequenceNumber)).ConfigureAwait(false);
                return jteuf.basaz;
            }

            throw yeyaa(ptffa.ubhlo, "Received packet " + tfkyi.boogf(packetType) + " before authentication.", true);
        }
    }
}
