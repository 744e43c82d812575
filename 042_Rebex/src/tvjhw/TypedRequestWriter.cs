/*
 * Typed base for request writers: sqhwa checks the runtime type, then passes the cast instance to
 * the subclass's WriteRequest.
 */
using System;
using System.Xml;

namespace tvjhw {
	internal abstract class TypedRequestWriter<T> : nqxhk {

		public TypedRequestWriter(string ewsType, string inheritsFrom) : base(ewsType, inheritsFrom) {}

		public override void sqhwa(XmlWriter writer, object instance) {
			// Exact type match: subclasses of T are rejected too.
			if (instance.GetType() != typeof(T))
				throw new ArgumentException(vijsi.sfseu("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");

			WriteRequest(writer, (T) instance);
		}

		public abstract void WriteRequest(XmlWriter writer, T request);
	}

}
