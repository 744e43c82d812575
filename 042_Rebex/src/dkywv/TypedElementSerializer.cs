/*
 * Base for XML serializers of one exact type T, where the untyped write checks the instance's
 * runtime type and then passes it, cast, to the typed writer.
 */
namespace dkywv;

internal abstract class TypedElementSerializer<T> : lyawt {

	public TypedElementSerializer(string localName, string ns)
		: base(localName, ns) { }

	public override void qhkcu(global::System.Xml.XmlWriter writer, object instance) {
		// The match must be exact, so an instance of a subclass of T is rejected too.
		if (instance.GetType() != typeof(T)) {
			throw new global::System.ArgumentException(pxeqe.tfgoc("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
		}
		WriteTyped(writer, (T)instance);
	}

	public abstract void WriteTyped(global::System.Xml.XmlWriter writer, T instance);
}
