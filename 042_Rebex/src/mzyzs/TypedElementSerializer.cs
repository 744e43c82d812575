/*
 * Passes the untyped write entry point to a subclass's typed writer after checking the instance's
 * type.
 */
using mzwai;
using System;
using System.Xml;

namespace mzyzs {
	internal abstract class TypedElementSerializer<T0> : pibhm {
		public TypedElementSerializer(string name , string ns ) : base(name, ns) { } 
		public override void jmvpt(XmlWriter writer, object instance) {
			// The type must match exactly, so an instance of a class derived from T0 is rejected.
			if (instance.GetType() != typeof(T0)) {
				throw new ArgumentException(azjlb.duhdw("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
			}

			this.WriteTyped(writer, (T0)instance);
		}
		public abstract void WriteTyped(XmlWriter writer, T0 instance);
	}
}
