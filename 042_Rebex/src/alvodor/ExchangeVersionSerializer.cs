/*
 * Maps each of seven kmxfk members to a fixed token, Exchange2007 through Exchange2013_SP1.
 * WriteValue writes the token through the given XmlWriter and ToXmlString returns it; both throw
 * ArgumentOutOfRangeException for any other value.
 */
namespace alvodor
{
	internal class ExchangeVersionSerializer
	{
		public static void WriteValue(global::System.Xml.XmlWriter writer, global::alvodor.kmxfk value)
		{
			switch (value)
			{
			case global::alvodor.kmxfk.iwqwg:
				writer.WriteValue("Exchange2007");
				break;
			case global::alvodor.kmxfk.uqhbc:
				writer.WriteValue("Exchange2007_SP1");
				break;
			case global::alvodor.kmxfk.uxkad:
				writer.WriteValue("Exchange2010");
				break;
			case global::alvodor.kmxfk.xxuzg:
				writer.WriteValue("Exchange2010_SP1");
				break;
			case global::alvodor.kmxfk.wtika:
				writer.WriteValue("Exchange2010_SP2");
				break;
			case global::alvodor.kmxfk.qktwf:
				writer.WriteValue("Exchange2013");
				break;
			case global::alvodor.kmxfk.nowdu:
				writer.WriteValue("Exchange2013_SP1");
				break;
			default:
				// Any value without a case lands here, such as a number cast to kmxfk. The
				// exception names the parameter value, its message comes from bhyyi.koaov given
				// the format text and the value, and nothing is written.
				throw new global::System.ArgumentOutOfRangeException("value", global::alvodor.bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Holds the same member-to-token pairs as WriteValue, so adding a version means editing
		/// both switches identically.
		/// </summary>
		public static string ToXmlString(global::alvodor.kmxfk value)
		{
			switch (value)
			{
			case global::alvodor.kmxfk.iwqwg:
				return "Exchange2007";
			case global::alvodor.kmxfk.uqhbc:
				return "Exchange2007_SP1";
			case global::alvodor.kmxfk.uxkad:
				return "Exchange2010";
			case global::alvodor.kmxfk.xxuzg:
				return "Exchange2010_SP1";
			case global::alvodor.kmxfk.wtika:
				return "Exchange2010_SP2";
			case global::alvodor.kmxfk.qktwf:
				return "Exchange2013";
			case global::alvodor.kmxfk.nowdu:
				return "Exchange2013_SP1";
			default:
				throw new global::System.ArgumentOutOfRangeException("value", global::alvodor.bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
