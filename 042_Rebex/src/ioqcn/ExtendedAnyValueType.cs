/*
 * Wraps an AnyValueType value together with arbitrary XML attributes, deriving from fufcv.
 */
namespace ioqcn
{
	internal class ExtendedAnyValueType : fufcv
	{
		public AnyValueType Value;

		public System.Xml.XmlAttribute[] AnyAttributes;
	}
}
