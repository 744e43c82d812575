/*
 * Gives an untyped serializer base a typed form: the inherited object-based write method checks
 * the instance's runtime type, then casts it and hands it to the abstract WriteInstance that
 * subclasses implement.
 */
using atqpv = global::__Internal.eensa;
namespace bbxbl {
    
    
    internal abstract class TypedXmlSerializer<T> : kiewt {
        
        public abstract void WriteInstance(global::System.Xml.XmlWriter writer, T instance);
        
        public  TypedXmlSerializer(string name, string ns) : 
                base(name, ns) {
        }
        
        public  override void zgmce(global::System.Xml.XmlWriter writer, object instance) {
            // The type must match exactly, so an instance of a subclass of T is rejected as well.
            if ((instance.GetType() != typeof(T))) {
                throw new System.ArgumentException(atqpv.hwlab("Expected instance type \'{0}\' but it was {1}.", typeof(T), instance.GetType()), "instance");
            }
            this.WriteInstance(writer, ((T)(instance)));
        }
    }
}
