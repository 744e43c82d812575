namespace rtuin
{
    using System;
    using System.Xml;

    /// <summary>
    /// Passes every element or attribute to the shared vmnyu reader. This type adds no elements of
    /// its own.
    /// </summary>
    internal class ResponseMessageReaderA : dlzjm<rwigq>
    {
        private vmnyu responseReader;

        public static ResponseMessageReaderA GetReader(string elementName)
        {
            ResponseMessageReaderA instance = tjugs.dcvcu<ResponseMessageReaderA>(elementName);
            if (instance == null)
            {
                instance = new ResponseMessageReaderA(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public ResponseMessageReaderA(string elementName) : base(elementName)
        {
            this.responseReader = vmnyu.akmer(null);
        }

        /// <summary>
        /// Keeps the same loop shape as the other readers, so the cursor moves the same way before
        /// and after each element.
        /// </summary>
        public override void pnnag(XmlReader reader, rwigq target)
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
