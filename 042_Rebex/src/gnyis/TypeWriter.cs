/*
 * Provides a base class that records a type's name and namespace along with a fresh tndtp state. A
 * generic subclass checks an object's runtime type, then hands the object, cast to T0, to an
 * abstract WriteValue that writes it with an XmlWriter.
 */
using System;
using System.Xml;

namespace gnyis
{
    internal class TypeWriter
    {
        private string typeName;
        private string typeNamespace;
        private tndtp state;
        public string TypeName
        {
            get
            {
                return typeName;
            }
            private set
            {
                typeName = value;
            }
        }
        public string TypeNamespace
        {
            get
            {
                return typeNamespace;
            }
            private set
            {
                typeNamespace = value;
            }
        }
        protected tndtp State
        {
            get
            {
                return state;
            }
            private set
            {
                state = value;
            }
        }
        public TypeWriter(string name, string ns)
        {
            State = new tndtp();
            this.TypeName = name;
            this.TypeNamespace = ns;
        }
    }
    internal abstract class TypeWriter<T0> : TypeWriter
    {
        public abstract void WriteValue(System.Xml.XmlWriter writer, T0 value);
        public TypeWriter(string name, string ns) : base(name, ns)
        {
        }
        /// <summary>
        /// Write requires the runtime type to be exactly T0. An instance of a subclass of T0 throws
        /// ArgumentException, and a null instance fails at GetType with NullReferenceException
        /// before WriteValue is reached.
        /// </summary>
        public void Write(System.Xml.XmlWriter writer, object instance)
        {
            if (instance.GetType() != typeof(T0))
            {
                throw new ArgumentException(gliwq.lapxf("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
            }
            this.WriteValue(writer, (T0)instance);
        }
    }
}
