/*
 * Fills a dlgxe time-zone object from XML, reading Bias as an Int32, DayOrder and Month as Int16
 * values, and Time, DayOfWeek and Year as raw strings. wszxd supplies the instance: it takes one
 * from nddso.peips by tag name and constructs and registers one with nddso.qovip only when that
 * lookup returns null. uyzam walks the nodes the reader exposes and assigns a field whenever a
 * recognised local name is met. The same dlgxe therefore collects values from wherever those names
 * appear.
 */
using System;
using System.Xml;

namespace alvodor
{
    /// <summary>
    /// Suppresses the class-coupling code-analysis rule CA1506 for this type; it affects analysis
    /// only, not behaviour at run time.
    /// </summary>
    [ System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506") ]
    internal class rkbje : loqhh<dlgxe>
    {
        #region ...Singleton... //////////////////////////////////////////////////

        /// <summary>
        /// Gets or creates new instance.
        /// </summary>
        public static rkbje wszxd(string s)
        {
            rkbje o = nddso.peips<rkbje>(s);
            if (o == null)
            {
                o = new rkbje(s);
                nddso.qovip(o);
            }
            return o;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="rkbje" /> class.
        /// </summary>
        /// <param name="tagName">The name of <see cref="dlgxe" /> object XML root element name.</param>
        public rkbje(string tagName)
            : base(tagName)
        {
        }
        #endregion

        #region ...Members... ////////////////////////////////////////////////////

        /// <summary>
        /// Reads timezone from XML and stores the data into the passed timezone object.
        /// </summary>
        /// <param name="tzDefinition">XML Reader to read XML from.</param>
        /// <param name="timeZone">Empty timezone object to fill with data.</param>
        public override void uyzam(XmlReader tzDefinition, dlgxe timeZone)
        {
            // dive into enclosing element, if necessary
            if (qqgqu(tzDefinition))
                uzcoh(tzDefinition);

            // Nothing here resets timeZone, so fields whose elements are absent keep whatever the
            // caller's object held, and a name met twice leaves the later value.
            do
            {
                if (tzDefinition.NodeType == XmlNodeType.Element || tzDefinition.NodeType == XmlNodeType.Attribute)
                {
                    switch (tzDefinition.LocalName)
                    {
                        case "Bias":
                        {
                            if (tzDefinition.IsEmptyElement) break;
                            tzDefinition.Read();
                            string value = tzDefinition.Value;
                            // Convert.ToInt32 uses the current culture, so "-60" gives -60, while
                            // text such as "1.5" throws FormatException and values past the Int32
                            // range throw OverflowException.
                            timeZone.gjiod = Convert.ToInt32(value);
                            break;
                        }

                        case "Time":
                        {
                            if (tzDefinition.IsEmptyElement) break;
                            tzDefinition.Read();
                            string value = tzDefinition.Value;
                            timeZone.wzfim = value;
                            break;
                        }

                        case "DayOrder":
                        {
                            if (tzDefinition.IsEmptyElement) break;
                            tzDefinition.Read();
                            string value = tzDefinition.Value;
                            // Convert.ToInt16 accepts -32768 to 32767: "5" gives 5, "40000" throws
                            // OverflowException, and no further range check is made here.
                            timeZone.voopm = Convert.ToInt16(value);
                            break;
                        }

                        case "Month":
                        {
                            if (tzDefinition.IsEmptyElement) break;
                            tzDefinition.Read();
                            string value = tzDefinition.Value;
                            // Month is stored as parsed, so "13" is accepted as 13; nothing here
                            // checks for 1 to 12.
                            timeZone.ucfxa = Convert.ToInt16(value);
                            break;
                        }

                        case "DayOfWeek":
                        {
                            if (tzDefinition.IsEmptyElement) break;
                            tzDefinition.Read();
                            string value = tzDefinition.Value;
                            timeZone.vvqvx = value;
                            break;
                        }

                        case "Year":
                        {
                            if (tzDefinition.IsEmptyElement) break;
                            tzDefinition.Read();
                            string value = tzDefinition.Value;
                            timeZone.gppsa = value;
                            break;
                        }
                    }
                }

                if (ibdvv)
                    uzcoh(tzDefinition);

            } while (ovvrv(tzDefinition));
        }

        #endregion
    }
}
