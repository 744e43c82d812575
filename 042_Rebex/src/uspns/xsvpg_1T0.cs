/*
 * Routes untyped serialization to a typed override: erabo checks the object's runtime type and
 * passes it, cast to T0, to the abstract tqwul.
 */
namespace uspns {
	using System;
	using System.Xml;
	internal abstract class
	xsvpg<T0>
	: ihqwy {
		public xsvpg(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace) {}

		///<inheritdoc />
		public override void
		erabo(XmlWriter xmlWriter, object instance) {
			var isExpectedType = true;
			var instanceType = instance.GetType();
			// The match is exact, so instances of types derived from T0 are rejected too; a null
			// instance already throws at GetType.
			if(instanceType != typeof(T0)) {isExpectedType = false;}
			if(isExpectedType == false) {throw new ArgumentException(rzlva.brvaq("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), nameof(instance));}
			this.tqwul(xmlWriter, (T0)instance);}

		/// <summary>
		/// Serializes the element instance.
		/// </summary>
		/// <param name="xmlWriter">Selected serializer.</param>
		/// <param name="instance">Instance to serialize.</param>
		public abstract void
		tqwul(XmlWriter xmlWriter, T0 instance);}}
