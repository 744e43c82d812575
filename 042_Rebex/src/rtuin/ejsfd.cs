/*
 * Fills an rxwzy from one XML element by copying the text of a Name child into xjjph and the text
 * of a Value child into pjdhj. lobiu returns the instance that tjugs.dcvcu yields for the element
 * name; when that is null it creates a new one and passes it to tjugs.bxkbt. pnnag then walks the
 * reader node by node until xjgse ends the loop.
 */
using System;
using System.Xml;

namespace rtuin
{
    internal class ejsfd : dlzjm<rxwzy>
    {
        public static ejsfd lobiu(string elementName)
        {
            var instance = tjugs.dcvcu<ejsfd>(elementName);
            if (instance == null)
            {
                instance = new ejsfd(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public ejsfd(string elementName) : base(elementName)
        {
        }

        public override void pnnag(XmlReader reader, rxwzy target)
        {
            bool continueReading = lbfyj(reader);
            if (continueReading)
                kauyc(reader);
            do
            {
                // Names are matched by LocalName and case-sensitively. A child in any namespace
                // counts, and a child with any other name leaves the target unchanged.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Name":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueName = reader.Value;
                            target.xjjph = valueName;
                            break;
                        case "Value":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueValue = reader.Value;
                            target.pjdhj = valueValue;
                            break;
                    }
                }

                if (tmjpg)
                    kauyc(reader);
            } while (xjgse(reader));
        }
    }
}
