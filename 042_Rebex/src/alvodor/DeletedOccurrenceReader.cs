/*
 * Reads one XML element into an sblrb, taking only a Start child, whose text Convert.ToDateTime
 * turns into gfsbc, and passing over every other name. The loop uses base-class steps: a first
 * uzcoh when qqgqu holds, then a body that always runs once and repeats while ovvrv returns true.
 */
namespace alvodor
{
    #region usings
    using System;
    using System.Xml;
    #endregion

    internal class DeletedOccurrenceReader : loqhh<sblrb>
    {
        #region ReaderInstance
        #endregion ReaderInstance

        public static DeletedOccurrenceReader GetInstance(string elementName)
        {
            DeletedOccurrenceReader instance = nddso.peips<DeletedOccurrenceReader>(elementName);
            if (instance == null)
            {
                instance = new DeletedOccurrenceReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public DeletedOccurrenceReader(string elementName) : base(elementName)
        {
        }


        public override void uyzam(System.Xml.XmlReader reader, sblrb target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Start":
                            // A self-closed Start leaves gfsbc as it was. Written as open and
                            // close tags with nothing between, it is not empty here: Read lands on
                            // the end tag, Value is empty and Convert.ToDateTime throws
                            // FormatException.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.gfsbc = System.Convert.ToDateTime(value);
                            }
                            break;
                    }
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
