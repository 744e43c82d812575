/*
 * Writes a value's wknoa member as an IndexedFieldURI, ExtendedFieldURI or FieldURI element,
 * chosen by its exact runtime type, inside an optional wrapper element named by wwxre. Instances
 * are looked up by a namespace-and-name key and registered on a miss. Each branch obtains a writer
 * for its element name and hands it the cast value through qcduy.
 */
using System;

namespace ekzwm
{
    internal class ovdvx : ekzwm.flhhl
    {
        /// <summary>
        /// Each branch assigns its writer field just before using it, so these hold only the last
        /// writer used.
        /// </summary>
        ekzwm.aomfe indexedFieldWriter = null;
        ekzwm.dydzj extendedFieldWriter = null;
        ekzwm.qhnuc fieldWriter = null;
        public static ekzwm.ovdvx jaril(string elementName, string namespaceUri)
        {
            ekzwm.ovdvx ret = unlnv.ctsjp<ekzwm.ovdvx>(namespaceUri + '/' + elementName);
            if (ret == null)
            {
                ret = new ekzwm.ovdvx(elementName, namespaceUri);
                unlnv.zmwkj(ret);
            }
            return ret;
        }
        public ovdvx(System.String elementName, System.String namespaceUri)
            : base(elementName, namespaceUri) {
        }
        public void fvmcc(System.Xml.XmlWriter writer, ekzwm.zpejz value)
        {
            if (this.wwxre != null)
            {
                writer.WriteStartElement(tnwai.uylbc(this.epkmj), this.wwxre, this.epkmj);
            }
            // A null wknoa leaves just the wrapper, or no output at all when wwxre is null.
            if (value.wknoa != null)
            {
                // Exact type equality rather than is: a subclass of any of the three types matches
                // no branch and writes nothing.
                if (value.wknoa.GetType() == typeof(ekzwm.vmyhk))
                {
                    indexedFieldWriter = ekzwm.aomfe.nentv("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldWriter.qcduy(writer, (ekzwm.vmyhk)(object)value.wknoa);
                }
                if (value.wknoa.GetType() == typeof(ekzwm.sauti))
                {
                    extendedFieldWriter = ekzwm.dydzj.gyfzr("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldWriter.qcduy(writer, (ekzwm.sauti)(object)value.wknoa);
                }
                if (value.wknoa.GetType() == typeof(ekzwm.xcxmo))
                {
                    fieldWriter = ekzwm.qhnuc.eyidy("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldWriter.qcduy(writer, (ekzwm.xcxmo)(object)value.wknoa);
                }
            }
            
            // Closes the wrapper only when it was opened, keeping start and end elements paired.
            if (this.wwxre != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
