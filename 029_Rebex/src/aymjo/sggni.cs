/*
 * Passes a packet to a T1 instance set up from jqmgr and wpjyk, then reads back a reply that
 * starts with a 4-byte length. The reply goes into an 8192-byte buffer taken through brkkp, which
 * is replaced by a larger one when the body needs more room. Failures come back inside the diqcm
 * rather than being thrown, and T1 is disposed on every path.
 */
namespace aymjo {
    using Rebex.Net;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Sockets;
    using System.Runtime;

    internal class sggni<T1>: ulftp where T1: ikdcf {
        public sggni(SshAuthenticationAgentType sshAuthAgent, int p1 = 200) :
            base(sshAuthAgent, p1) {
        }

        protected override diqcm tjmgl(lpinh<byte> packetData) {
            T1 t1 = default(T1);
            var node = lpinh<byte>.qhpnk;

            try {
                t1.dglwj(this.jqmgr, this.wpjyk);
                t1.cxvye(packetData);

                // read 4-byte length
                node = ayaqn.rdcll<byte>(brkkp<byte>.wmjnv.imfrr(8192));
                var dw = node.xhkrj(0, 4);
                var wasFirstRead = true;
                uint length = 0;

                do {
                    // fw counts the bytes bhkvw put into dw, and dw advances by that count so a
                    // partial read resumes where it stopped.
                    var fw = t1.bhkvw(dw);

                    // Zero bytes before the reply is complete is an error.
                    if (fw == 0) {
                        throw new Rebex.Net.SshException(lnkns);
                    }

                    dw = dw.qaqnr(fw);

                    if (dw.swjme && wasFirstRead) {
                        length = zkque.npswi(node.zxizf, 0);

                        // The cap runs before the int cast and before any buffer is sized.
                        if (length > 65540)
                            throw new Rebex.Net.SshException(yvbhm.fpssw(xgzxm, (object)length, (object)65540));

                        int length0 = (int)length;

                        // For example, length 10000 needs 10004 bytes, which exceeds 8192, so the
                        // header is copied into a new 10004-byte buffer and the old one goes to
                        // fhxhi.
                        if (length + 4 > 8192) {
                            var tempBuffer = ayaqn.icumi<byte>(brkkp<byte>.wmjnv.imfrr(length0 + 4), 0, length0 + 4);
                            var header = node.xhkrj(0, 4);
                            header.ikteo(tempBuffer);

                            ulftp.fhxhi(node);
                            node = tempBuffer;
                        }

                        dw = node.xhkrj(4, (int)length);
                        wasFirstRead = false;
                    }
                } while (!dw.swjme);

                var nfjmg = bzdty.hghau.kgoiy(node.xhkrj(4, (int)length));

                // On success the buffer is handed on in eakrb instead of being given to fhxhi.
                return new diqcm() { hgckt = length, eakrb = node, lqzth = nfjmg };
            }
            catch (Exception e) {
                // node starts as qhpnk, so this call still has a value when the failure comes
                // before the buffer is taken.
                ulftp.fhxhi(node);
                return new diqcm() { vgecx = e };
            }
            finally {
                t1.Dispose();
            }
        }
    }
}
