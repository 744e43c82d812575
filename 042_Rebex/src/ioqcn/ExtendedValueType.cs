/*
 * Pairs an iitzq value with arbitrary XML attributes, deriving from fufcv.
 */
namespace ioqcn
{
	internal class ExtendedValueType : fufcv
	{
		public iitzq Value;

		public System.Xml.XmlAttribute[] AnyAttributes;
	}
}
