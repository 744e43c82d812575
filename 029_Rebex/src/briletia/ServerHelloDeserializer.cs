/*
 * Reads a wcmdk body field by field and checks its extensions afterwards, since ReadExtensions
 * skips the rule check for ccgmz.zaiky headers.
 */
using Rebex.Security.Certificates;

namespace briletia
{
    internal class ServerHelloDeserializer : HandshakeMessageDeserializer<wcmdk>
    {
        public ServerHelloDeserializer(ExtensionMessagesRules extensionMessagesRules, vyxjf bigEndiandReaderPoolForHandshakeSerializer) : base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) { }
        protected override wcmdk ReadMessage(epwjl reader, qiumx header)
        {
            // Wire order: ushort version, 32 random bytes, an id behind a one-byte length, ushort
            // cipher suite, one compression byte, then extensions. The constructor takes
            // compression before cipher suite.
            var version = (owjdb)reader.mhhkf();
            var serverRandom = reader.eoqgi(32);

            var idLength = reader.qbnwb();
            var id = reader.pqbpl(idLength);

            var cipherSuite = reader.mhhkf();
            var compressionMethod = reader.qbnwb();
            var extensions = ReadExtensions(reader, header);
            var serverHello = new wcmdk(header, version, serverRandom, id, compressionMethod, cipherSuite, extensions);
            // When zlmug() yields a value, the extensions are returned unchecked. Otherwise each
            // extension must pass the rules for this header's type.
            if (serverHello.zlmug().lnbhc)
                return serverHello;
            foreach (var extension in serverHello.pberh)
            {
                gkhji extensionId = extension.peofh;
                if (!this.Rules.IsAllowed(header, extensionId))
                    throw new unbfd(abihk.qarlp("Deserializer - unexpected extension in message. {0}", extensionId));
            }
            return serverHello;
        }
    }
}
