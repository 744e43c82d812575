/*
 * Routes an untyped XML write to the typed abstract writer after checking the object's exact
 * runtime type.
 */
namespace rudkg
{
	internal abstract class armxa<T0> : ukeen
	{
		public abstract void ixjku(System.Xml.XmlWriter writer, T0 instance);

		public armxa(string name, string xmlNamespace) : base(name, xmlNamespace)
		{
		}

		public override void tzdby(System.Xml.XmlWriter writer, object instance)
		{
			// Exact comparison rejects instances of types derived from T0, not only unrelated
			// types.
			if (instance.GetType() != typeof (T0))
			{
				throw new System.ArgumentException(brhqo.okkxe("Expected instance type '{0}' but it was {1}.", (object) typeof (T0), (object) instance.GetType()), "instance");
			}
			ixjku(writer, (T0) instance);
		}
	}
}
