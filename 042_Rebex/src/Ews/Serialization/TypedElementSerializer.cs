/*
 * Restricts an element serializer to instances of exactly type T. Write checks the runtime type
 * and then hands the cast value to the subclass's WriteTyped.
 */
using System;
using Ews.Common;
using System.Xml;

namespace Ews.Serialization
{
    /// <summary>
    /// Element wrapper which only allows given type of instance.
    /// </summary>
    ///<exclude/>
    internal abstract class TypedElementSerializer<T> : ElementSerializer
    {
        protected TypedElementSerializer(string name, string type)
            : base(name, type)
        {
        }

        /// <summary>
        /// Called only from Write, after the type check has passed.
        /// </summary>
        public abstract void WriteTyped(XmlWriter writer, T instance);

        public override void Write(System.Xml.XmlWriter writer, object instance)
        {
            // Exact type equality, so an instance of a subclass of T is rejected too.
            if (instance.GetType() != typeof(T))
                throw new System.ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
            else
                this.WriteTyped(writer, (T)instance);
        }
    }
}
