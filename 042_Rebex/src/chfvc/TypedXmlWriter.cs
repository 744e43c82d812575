using System;

namespace chfvc
{
    /// <summary>
    /// Routes the untyped yqidd call to WriteInstance, which subclasses implement for TInstance.
    /// </summary>
    internal abstract class TypedXmlWriter<TInstance> : wphvo
    {
        public TypedXmlWriter(string first, string second) : base(first, second)
        {
        }
        public override void yqidd(System.Xml.XmlWriter writer, object instance)
        {
            // Exact type match, so subclasses of TInstance are rejected; a null instance throws
            // here.
            if (instance.GetType() != typeof(TInstance))
            {
                throw new ArgumentException(ovfkx.vzbyv("Expected instance type '{0}' but it was {1}.", typeof(TInstance), instance.GetType()), "instance");
            }
            WriteInstance(writer, (TInstance)instance);
        }
        /// <summary>
        /// Receives only instances whose runtime type is exactly TInstance.
        /// </summary>
        public abstract void WriteInstance(System.Xml.XmlWriter writer, TInstance instance);
    }
}
