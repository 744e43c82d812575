/*
 * Bridges the base serializer's untyped WriteStart to a typed overload that subclasses implement,
 * casting only after checking that the instance's runtime type is exactly T.
 */
using System.Xml.Serialization;
using System.Xml;

namespace Rebex.Ews.Serialization
{
    abstract class TypeSerializer<T>: TypeSerializer
    {
	    public TypeSerializer(string name, string ns) : base(name, ns) { }

        public override void WriteStart(XmlWriter writer, object instance)
        {
            // An instance of a type derived from T fails this exact match and throws.
            if (instance.GetType() != typeof(T))
                throw new System.ArgumentException(StringHelper.Format("Expected instance type \'{0}\' but it was {1}.", typeof(T), instance.GetType()), "instance");
            WriteStart(writer, (T)instance);
        }
        public abstract void WriteStart(XmlWriter writer, T instance);
    }
}
