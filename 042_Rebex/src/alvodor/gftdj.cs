/*
 * Fills an ensya from three child elements: UmEnabled and PlayOnPhoneEnabled become booleans
 * through Convert.ToBoolean, and PlayOnPhoneDialString is copied as raw text. hbnxh returns the
 * instance from nddso.peips for a name or builds and registers one. Names the switch does not list
 * go to a suzmd fallback that parses into the same target.
 */
namespace alvodor
{
    using System;
    using System.Xml;
    using System.Runtime.CompilerServices;

    internal class gftdj : loqhh<ensya>
    {
        /// <summary>
        /// Created once per instance with a null name and reused for every unlisted element.
        /// </summary>
        private suzmd baseParser;

        public static gftdj hbnxh(string name)
        {
            gftdj m = nddso.peips<gftdj>(name);
            if ((m == null))
            {
                m = new gftdj(name);
                nddso.qovip(m);
            }
            return m;
        }

        public gftdj(string name) : 
                base(name)
        {
            this.baseParser = suzmd.anakf(null);
        }

        public override void uyzam(XmlReader reader, ensya target)
        {
            if ((this.qqgqu(reader) == true))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element)
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string elementName = reader.LocalName;
                    switch (elementName)
                    {
                        case "UmEnabled":
                            // An empty element leaves the flag at its prior value; otherwise the
                            // following text node is converted.
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string umEnabledText = reader.Value;
                                // Convert.ToBoolean accepts "True" or "false" in any letter case
                                // but throws FormatException for "1", so a numeric XML boolean
                                // here ends the parse.
                                target.leepf = System.Convert.ToBoolean(umEnabledText);
                            }
                            break;
                        case "PlayOnPhoneDialString":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string dialString = reader.Value;
                                // The dial string is stored exactly as read, with no trimming or
                                // checking.
                                target.myxhy = dialString;
                            }
                            break;
                        case "PlayOnPhoneEnabled":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string playOnPhoneText = reader.Value;
                                target.utumm = System.Convert.ToBoolean(playOnPhoneText);
                            }
                            break;
                        default:
                            this.baseParser.uyzam(reader, target);
                            break;
                    }
                }
                if ((this.ibdvv == true))
                {
                    this.uzcoh(reader);
                }
            }
            while ((this.ovvrv(reader) == true));
            return;
        }
    }
}
