/*
 * Turns an untyped XML write call into a typed one, writing only instances whose runtime type is
 * exactly T0 through the subclass's WriteTyped.
 */
namespace xxeeh {
	internal abstract class TypedElementSerializer<T0> : zwemy {
		public abstract void WriteTyped(System.Xml.XmlWriter writer, T0 instance);

		public TypedElementSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		public override void rckvu(System.Xml.XmlWriter writer, object instance) {
			int typeMatches;
			// Exact type equality, so an instance of a subclass of T0 also throws; a null instance
			// fails at GetType first.
			if (instance.GetType() != typeof(T0)) {
				typeMatches = 0;
			} else {
				typeMatches = 1;
			}
			if (typeMatches == 0) {
				throw new System.ArgumentException(ujacn.vkglh("Expected instance type '{0}' but it was {1}.", (object)typeof(T0), (object)instance.GetType()), "instance");
			}
			WriteTyped(writer, (T0)instance);
		}
	}
}
