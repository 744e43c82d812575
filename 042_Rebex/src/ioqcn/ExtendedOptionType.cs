/*
 * Pairs a vvoag option, preset to vvoag.khdlt by the constructor, with XML attributes.
 */
namespace ioqcn
{
	internal class ExtendedOptionType : fufcv
	{
		public vvoag Option;

		public System.Xml.XmlAttribute[] AnyAttributes;

		public ExtendedOptionType()
		{
			Option = vvoag.khdlt;
		}
	}
}
