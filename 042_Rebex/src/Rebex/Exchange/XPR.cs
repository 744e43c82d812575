/*
 * Adapts the base class's untyped DH call to a typed DH for R, so subclasses only write values of
 * type R.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal abstract class XPR<R> : VPR
	{
		public XPR(string type, string operation) : base(type, operation)
		{
		}

		public override void DH(XmlWriter writer, object value)
		{
			// Requires the exact type, so a subclass of R is rejected too, and a null value fails
			// at GetType.
			if (value.GetType() != typeof(R))
			{
				throw new System.ArgumentException($"Expected instance type '{typeof(R)}' but it was {value.GetType()}.", "instance");
			}
			DH(writer, (R)value);
		}

		public abstract void DH(XmlWriter writer, R value);
	}
}
