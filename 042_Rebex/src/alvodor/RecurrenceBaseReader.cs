/*
 * Supplies a loop that other recurrence readers call to fill a muipm. Every element or attribute
 * node it meets is passed, with the same target, to the celoi reader from celoi.lcybw(null), which
 * does all name matching. It has no override of its own, and callers run it on their own reader
 * while still inside their element.
 */
namespace alvodor
{
    #region usings
    using System;
    using System.Xml;
    #endregion

    internal class RecurrenceBaseReader : hzbur
    {
        #region ReaderInstance
        #endregion ReaderInstance

        /// <summary>
        /// Set once in the constructor and used for every element or attribute node.
        /// </summary>
        celoi baseReader;

        public static RecurrenceBaseReader GetInstance(string elementName)
        {
            RecurrenceBaseReader instance = nddso.peips<RecurrenceBaseReader>(elementName);
            if (instance == null)
            {
                instance = new RecurrenceBaseReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public RecurrenceBaseReader(string elementName) : base(elementName)
        {
            this.baseReader = celoi.lcybw(null);
        }


        public void ReadRecurrenceBase(System.Xml.XmlReader reader, muipm target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    this.baseReader.fysct(reader, target);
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
