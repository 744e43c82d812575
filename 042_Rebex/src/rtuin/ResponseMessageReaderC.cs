namespace rtuin
{
    using System;
    using System.Xml;

    /// <summary>
    /// Passes every element or attribute to the shared vmnyu reader. This type adds no elements of
    /// its own.
    /// </summary>
    internal class ResponseMessageReaderC : dlzjm<nxekd>
    {
        private vmnyu responseReader;

        public static ResponseMessageReaderC GetReader(string elementName)
        {
            ResponseMessageReaderC instance = tjugs.dcvcu<ResponseMessageReaderC>(elementName);
            if (instance == null)
            {
                instance = new ResponseMessageReaderC(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public ResponseMessageReaderC(string elementName) : base(elementName)
        {
            this.responseReader = vmnyu.akmer(null);
        }

        /// <summary>
        /// Follows the same loop and cursor rules as the other reply readers in this namespace.
        /// </summary>
        public override void pnnag(XmlReader reader, nxekd target)
        {
            if (this.lbfyj(reader))
                this.kauyc(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    this.responseReader.pnnag(reader, target);
                }

                if (this.tmjpg)
                    this.kauyc(reader);
            }
            while (this.xjgse(reader));
        }
    }
}
