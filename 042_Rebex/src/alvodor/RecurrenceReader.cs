/*
 * Reads an rrjce by handing each element or attribute node to
 * RecurrenceBaseReader.ReadRecurrenceBase, which needs rrjce to be usable as a muipm. That call
 * runs its own do-while over the same XmlReader, so it advances the reader until its ovvrv returns
 * false before control comes back here for ibdvv and ovvrv.
 */
namespace alvodor
{
    #region usings
    using System;
    using System.Xml;
    #endregion

    internal class RecurrenceReader : loqhh<rrjce>
    {
        RecurrenceBaseReader baseReader;

#region ReaderInstance
#endregion ReaderInstance

        public static RecurrenceReader GetInstance(string elementName)
        {
            RecurrenceReader instance = nddso.peips<RecurrenceReader>(elementName);
            if (instance == null)
            {
                instance = new RecurrenceReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public RecurrenceReader(string elementName) : base(elementName)
        {
            // The helper is requested with a null element name, whatever elementName this reader
            // was built for.
            this.baseReader = RecurrenceBaseReader.GetInstance(null);
        }


        public override void uyzam(System.Xml.XmlReader reader, rrjce target)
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
