/*
 * Adapts the untyped Write call to a typed one by checking the instance's runtime type, casting it
 * to T0, and passing it to the WriteValue method that subclasses implement.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
    internal abstract class TypedXmlValueWriter<T0> : XmlValueWriter
    {
        public TypedXmlValueWriter(string elementName, string namespaceName) : base(elementName, namespaceName)
        {
        }

        public override void Write(global::System.Xml.XmlWriter writer, object instance)
        {
            // The check needs an exact type match, so an instance of a class derived from T0 is
            // rejected, and a null instance throws from GetType.
            if (instance.GetType() != typeof(T0))
            {
                throw new global::System.ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.",
                    typeof(T0),
                    instance.GetType()), "instance");
            }
            this.WriteValue(writer, (T0)instance);
        }

        public abstract void WriteValue(global::System.Xml.XmlWriter writer, T0 value);
    }
}
