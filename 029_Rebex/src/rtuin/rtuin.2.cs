/*
 * Turns already-parsed headers and their message bodies into typed message objects. Each class
 * extends bxmll<T> and overrides vmniw, which receives a positioned reader plus the parsed header
 * fnuac and builds one message type. The classes are handed the constructor's rules and reader
 * pool, which they pass on to the base unchanged. Where a message carries extensions, the base
 * method doadd reads them after the fixed fields.
 */
using HA32K;

#nullable disable

namespace rtuin
{
    internal class zhuoh : bxmll<llgjn>
    {
        public zhuoh(ibvyc extensionMessagesRules, mctqd bigEndiandReaderPool)
            : base(extensionMessagesRules, bigEndiandReaderPool)
        {
        }

        /// <summary>
        /// Reads no fixed fields: the llgjn is built only from the header and whatever doadd
        /// returns.
        /// </summary>
        protected override llgjn vmniw(ckjjr reader, fnuac header)
        {
            hjsju extensions = doadd(reader, header);
            return new llgjn(header, extensions);
        }
    }

    internal class ozfkd : bxmll<fpndr>
    {
        public ozfkd(ibvyc extensionMessagesRules, mctqd bigEndiandReaderPool)
            : base(extensionMessagesRules, bigEndiandReaderPool)
        {
        }

        /// <summary>
        /// Reads nothing from the reader, so the resulting fpndr carries only the header.
        /// </summary>
        protected override fpndr vmniw(ckjjr reader, fnuac header)
        {
            return new fpndr(header);
        }
    }

    internal class zwpqg : bxmll<mivxi>
    {
        public zwpqg(ibvyc extensionMessagesRules, mctqd bigEndiandReaderPool)
            : base(extensionMessagesRules, bigEndiandReaderPool)
        {
        }

        /// <summary>
        /// The whole payload is taken as one block whose size comes from header.ntujp; a value of
        /// 5, for example, yields a 5-byte rmsom.
        /// </summary>
        protected override mivxi vmniw(ckjjr reader, fnuac header)
        {
            rmsom<byte> data = reader.pbmqc((int)header.ntujp);
            return new mivxi(header, data);
        }
    }

    internal class uwfhv : bxmll<pdnwl>
    {
        public uwfhv(ibvyc extensionMessagesRules, mctqd bigEndiandReaderPoolForHandshakeSerializer)
            : base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer)
        {
        }

        protected override pdnwl vmniw(ckjjr reader, fnuac header)
        {
            // A single byte is cast straight to lfope; C# allows the cast even when the byte
            // matches no declared member.
            lfope value = (lfope)reader.tbymr();
            return new pdnwl(header, value);
        }
    }

    internal class zlkoc : bxmll<btubp>
    {
        public zlkoc(ibvyc extensionMessagesRules, mctqd bigEndiandReaderPoolForHandshakeSerializer)
            : base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer)
        {
        }

        protected override btubp vmniw(ckjjr reader, fnuac header)
        {
            // Field order: two uint values, a nonce with a one-byte length prefix, a ticket with a
            // two-byte length prefix, then extensions. A nonce prefix of 8 makes pbmqc return 8
            // bytes; the ticket prefix caps its length at 65535.
            uint ticketLifetime = reader.hzcrp();
            uint ticketAgeAdd = reader.hzcrp();
            byte nonceLength = reader.tbymr();
            rmsom<byte> nonce = reader.pbmqc((int)nonceLength);
            ushort ticketLength = reader.zbxcs();
            rmsom<byte> ticket = reader.pbmqc((int)ticketLength);
            hjsju extensions = doadd(reader, header);
            return new btubp(header, ticketLifetime, ticketAgeAdd, nonce, ticket, extensions);
        }
    }

    internal class ebava : bxmll<bggff>
    {
        public ebava(ibvyc extensionMessagesRules, mctqd bigEndiandReaderPoolForHandshakeSerializer)
            : base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer)
        {
        }

        protected override bggff vmniw(ckjjr reader, fnuac header)
        {
            // Fixed layout: a ushort version cast to llrik, a 32-byte random, a session id with a
            // one-byte length prefix, a ushort cipher suite, one compression byte, then
            // extensions.
            ushort rawVersion = reader.zbxcs();
            llrik version = (llrik)rawVersion;
            byte[] random = reader.bkfvk(32);
            byte sessionIdLength = reader.tbymr();
            rmsom<byte> sessionId = reader.pbmqc((int)sessionIdLength);
            ushort cipherSuite = reader.zbxcs();
            byte compressionMethod = reader.tbymr();
            hjsju extensions = doadd(reader, header);
            // The constructor takes compressionMethod before cipherSuite, the opposite of the
            // order in which they are read.
            bggff serverHello = new bggff(header, version, (rmsom<byte>)random, sessionId, compressionMethod, cipherSuite, extensions);
            // When alkxh is set, excjf.zdfol checks each extension type against the header, and
            // the first rejected type throws jhqeq, so no bggff is returned.
            if (serverHello.unlxd().alkxh)
            {
                foreach (lkgnw extension in serverHello.liqzj)
                {
                    nsjtp extensionType = extension.vcnhq;
                    if (!excjf.zdfol(header, extensionType))
                    {
                        throw new jhqeq(hhbsn.ojryw(odqgu, extensionType));
                    }
                }
            }
            return serverHello;
        }
    }
}
