/*
 * Reads an attendee element into a bzidi, copying only the ExternalDirectoryObjectId text into
 * tdebd and ignoring every other node name. obwan supplies the instance: it asks nddso.peips for
 * one by tag name and constructs and registers a new one with nddso.qovip only when none is
 * returned. uyzam then steps through the reader, matching names by local name, so any namespace
 * prefix is accepted.
 */
using System;
using System.Xml;

namespace alvodor
{
    /// <summary>
    /// Processes the attendee XML <see cref="bzidi" />
    /// </summary>
    internal class iwipo : loqhh<bzidi>
    {
        #region ...Singleton... //////////////////////////////////////////////////
        /// <summary>
        /// Gets or creates new instance.
        /// </summary>
        public static iwipo obwan(string s)
        {
            iwipo o = nddso.peips<iwipo>(s);
            if (o == null)
            {
                o = new iwipo(s);
                nddso.qovip(o);
            }
            return o;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="iwipo" /> class.
        /// </summary>
        /// <param name="tagName">Name of the tag.</param>
        public iwipo(string tagName)
            : base(tagName)
        {
        }
        #endregion

        #region ...Methods... ////////////////////////////////////////////////////

        public override void uyzam(XmlReader getExternalObtainableICalAttendeesResponseMessage, bzidi attendee)
        {
            // dive into enclosing element, if necessary
            if (qqgqu(getExternalObtainableICalAttendeesResponseMessage))
                uzcoh(getExternalObtainableICalAttendeesResponseMessage);

            // Nodes whose local name is not ExternalDirectoryObjectId fall through the switch
            // without effect, and the loop keeps going while ovvrv returns true.
            do
            {
                if (getExternalObtainableICalAttendeesResponseMessage.NodeType == XmlNodeType.Element || getExternalObtainableICalAttendeesResponseMessage.NodeType == XmlNodeType.Attribute)
                {
                    switch (getExternalObtainableICalAttendeesResponseMessage.LocalName)
                    {
                        case "ExternalDirectoryObjectId":
                        {
                            // For an empty element like <ExternalDirectoryObjectId/> nothing is
                            // read and tdebd is left unchanged; otherwise the text is stored as a
                            // raw string with no trimming or validation.
                            if (getExternalObtainableICalAttendeesResponseMessage.IsEmptyElement) break;
                            getExternalObtainableICalAttendeesResponseMessage.Read();
                            string value = getExternalObtainableICalAttendeesResponseMessage.Value;
                            attendee.tdebd = value;
                            break;
                        }
                    }
                }

                if (ibdvv)
                    uzcoh(getExternalObtainableICalAttendeesResponseMessage);

            } while (ovvrv(getExternalObtainableICalAttendeesResponseMessage));
        }
        #endregion
    }
}
