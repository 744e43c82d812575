/*
 * Writes a group of time zone transitions: an Id value, then one child element per entry in the
 * transition array, with no wrapper around them. Each entry is dispatched on its exact runtime
 * type to one of four serializers: AbsoluteDateTransition, RecurringDayTransition,
 * RecurringDateTransition or plain Transition. All four pass through TransitionSerializer, which
 * writes the optional To target.
 */
using System.Xml.Serialization;
using System.Xml;
namespace xxeeh {
    /// <summary>
    /// Serializer for a group of time zone transitions.
    /// </summary>
    internal class TransitionsGroupSerializer: sqdeb<yulli>  {
        /// <summary>
        /// Each of these four fields is reassigned on every matching item inside the loop and keeps
        /// the instance obtained last.
        /// </summary>
        private AbsoluteDateTransitionSerializer absoluteDateTransitionSerializer;
        
        private RecurringDayTransitionSerializer recurringDayTransitionSerializer;
        
        private RecurringDateTransitionSerializer recurringDateTransitionSerializer;
        
        private TransitionSerializer transitionSerializer;
        
        public static TransitionsGroupSerializer GetSerializer(string elementName, string xmlNamespace) {
            TransitionsGroupSerializer item = zisuh.wrqqn<TransitionsGroupSerializer>(xmlNamespace + "/" + elementName);
            if (item == null) {
                item = new TransitionsGroupSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(item);
            }
            return item;
        }
        
        public TransitionsGroupSerializer(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Serializes an instance to a specified XmlWriter, wrapped in the configured element name and namespace when one is set.
        /// </summary>
        public override void mrrhq(XmlWriter writer, yulli obj) {
            if ((this.zimpc != null)) {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            ylrii.zvqnb(writer, obj.obhrs, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // A null array writes only Id. Entries are written in array order, so the XML order
            // matches the array.
            if ((obj.yzvuw != null)) {
                dtvdv[] transitions = obj.yzvuw;
                for (int index = 0; index < transitions.Length; index++) {
                    dtvdv item = transitions[index];
                    // The type tests use exact equality rather than is-checks. An entry whose
                    // runtime type is a further subclass therefore matches no branch and is
                    // skipped with no output. At most one branch can match, because an object has
                    // one runtime type. A null entry makes GetType throw NullReferenceException.
                    if ((item.GetType() == typeof(pfdgj))) {
                        this.absoluteDateTransitionSerializer = AbsoluteDateTransitionSerializer.GetSerializer("AbsoluteDateTransition", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.absoluteDateTransitionSerializer.mrrhq(writer, ((pfdgj)(item)));
                    }
                    if ((item.GetType() == typeof(bulvi))) {
                        this.recurringDayTransitionSerializer = RecurringDayTransitionSerializer.GetSerializer("RecurringDayTransition", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.recurringDayTransitionSerializer.mrrhq(writer, ((bulvi)(item)));
                    }
                    if ((item.GetType() == typeof(mfuhc))) {
                        this.recurringDateTransitionSerializer = RecurringDateTransitionSerializer.GetSerializer("RecurringDateTransition", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.recurringDateTransitionSerializer.mrrhq(writer, ((mfuhc)(item)));
                    }
                    // The base type is tested last, but since the checks are exact, the order does
                    // not change which branch runs. A plain dtvdv gets a Transition element
                    // holding only its optional To target.
                    if ((item.GetType() == typeof(dtvdv))) {
                        this.transitionSerializer = TransitionSerializer.GetSerializer("Transition", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.transitionSerializer.mrrhq(writer, item);
                    }
                }
            }
            if ((this.zimpc != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
