/*
 * Holds two ldklk<byte> byte sequences, a required ClientHello payload and an extra payload, both
 * fixed at construction because their setters are private.
 */
namespace lznoe
{
    class ClientHelloData
    {
        ldklk<byte> clientHelloRawData, extraData;
        public ClientHelloData(ldklk<byte> clientHelloRawData, ldklk<byte> extraData)
        {
            // When fzobv is true this throws ArgumentNullException, while extraData is stored
            // without any check.
            if (clientHelloRawData.fzobv) throw new System.ArgumentNullException("clientHelloRawData");
            ClientHelloRawData = clientHelloRawData;
            ExtraData = extraData;
        }
        public ldklk<byte> ClientHelloRawData
        {
            get { return clientHelloRawData; }
            private set { clientHelloRawData = value; }
        }
        public ldklk<byte> ExtraData
        {
            get { return extraData; }
            private set { extraData = value; }
        }
        /// <summary>
        /// Both defaults are cast from czqri fields on every get.
        /// </summary>
        public static ldklk<byte> DefaultClientHelloRawData
        {
            get { return (ldklk<byte>)czqri.jmudc; }
        }
        public static ldklk<byte> DefaultExtraData
        {
            get { return (ldklk<byte>)czqri.chhyt; }
        }
    }
}
