/*
 * Bridges an object-taking write override to a typed abstract write, checking the runtime type
 * before casting.
 */
using System;
using System.Xml;

namespace blhug {
	abstract internal class TypedElementSerializer<T> : vawtx {
		public abstract void WriteTyped(XmlWriter xml, T instance);
		public TypedElementSerializer(string requiredElement, string requiredNamespace) : base(requiredElement, requiredNamespace) {
		}
		public override void tcymf(XmlWriter writer, object instance) {
			// Requires the exact type, so subclasses of T are rejected, and a null instance throws
			// on GetType.
			if (instance.GetType() != typeof(T)) {
				throw new ArgumentException(bbjih.wxqmq("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}
			WriteTyped(writer, (T)instance);
		}
	}
}
