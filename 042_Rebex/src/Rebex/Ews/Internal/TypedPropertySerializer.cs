/*
 * Checks that an instance's runtime type is exactly T0 before handing it, cast, to the subclass's
 * typed WriteInstance.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal abstract class TypedPropertySerializer<T0> : PropertySerializer
	{
		public TypedPropertySerializer(string propname, string tag) : base(propname, tag)
		{
		}

		public override void Write(XmlWriter writer, object instance)
		{
			// This is an exact type comparison, so instances of classes derived from T0 are
			// rejected too; a null instance fails here before reaching the check.
			if (instance.GetType() != typeof(T0))
			{
				throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
			}
			this.WriteInstance(writer, (T0)instance);
		}

		public abstract void WriteInstance(XmlWriter writer, T0 instance);
	}
}
