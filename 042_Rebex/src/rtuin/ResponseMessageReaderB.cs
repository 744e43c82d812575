namespace rtuin
{
    using System;
    using System.Xml;

    /// <summary>
    /// Passes every element or attribute to the shared vmnyu reader. This type adds no elements of
    /// its own.
    /// </summary>
    internal class ResponseMessageReaderB : dlzjm<fdzgo>
    {
        private vmnyu responseReader;

        public static ResponseMessageReaderB GetReader(string elementName)
        {
            ResponseMessageReaderB instance = tjugs.dcvcu<ResponseMessageReaderB>(elementName);
            if (instance == null)
            {
                instance = new ResponseMessageReaderB(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public ResponseMessageReaderB(string elementName) : base(elementName)
        {
            this.responseReader = vmnyu.akmer(null);
        }

        /// <summary>
        /// The loop and the cursor steps match the other readers, so the readers can be used in
        /// place of one another.
        /// </summary>
        public override void pnnag(XmlReader reader, fdzgo target)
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
