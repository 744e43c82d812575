/*
 * Fills a knytb, passed where a muipm is expected, by sending every element or attribute node to
 * RecurrenceBaseReader.ReadRecurrenceBase; this class matches no names itself. Because the called
 * method loops over the same XmlReader, one call can consume several nodes before this loop checks
 * ibdvv and ovvrv again.
 */
namespace alvodor
{
    #region usings
    using System;
    using System.Xml;
    #endregion

    internal class RecurrenceTypeReader : loqhh<knytb>
    {
        /// <summary>
        /// Fetched once in the constructor through RecurrenceBaseReader.GetInstance with a null
        /// element name, then used for every forwarded node.
        /// </summary>
        RecurrenceBaseReader baseReader;

#region ReaderInstance
#endregion ReaderInstance

        public static RecurrenceTypeReader GetInstance(string elementName)
        {
            RecurrenceTypeReader instance = nddso.peips<RecurrenceTypeReader>(elementName);
            if (instance == null)
            {
                instance = new RecurrenceTypeReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public RecurrenceTypeReader(string elementName) : base(elementName)
        {
            this.baseReader = RecurrenceBaseReader.GetInstance(null);
        }


        public override void uyzam(System.Xml.XmlReader reader, knytb target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    this.baseReader.ReadRecurrenceBase(reader, target);
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }

    }
}
