/*
 * Serialize takes an untyped object, rejects any value whose runtime type is not exactly T0, and
 * hands the cast value to SerializeInstance, which subclasses implement.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Serialization
{
    internal abstract class TypedElementSerializer<T0> : ElementSerializer
    {
        #region Constructor
        public TypedElementSerializer(String xmlElement, String xmlNamespace)
            : base(xmlElement, xmlNamespace)
        {
        }
        #endregion

        public override void Serialize(XmlWriter writer, object instance)
        {
            // The comparison is exact, so an instance of a type derived from T0 is rejected too.
            if (instance.GetType() != typeof(T0))
            {
                throw new System.ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
            }

            SerializeInstance(writer, (T0)instance);
        }

        public abstract void SerializeInstance(XmlWriter writer, T0 instance);
    }
}
