/*
 * Turns eeyqo into one of the tokens Shallow, Deep or SoftDeleted, either written via
 * XmlWriter.WriteValue or returned by ToXmlString. Other values throw ArgumentOutOfRangeException.
 */
namespace alvodor
{
	internal class FolderQueryTraversalSerializer
	{
		public static void WriteValue(global::System.Xml.XmlWriter writer, global::alvodor.eeyqo value)
		{
			switch (value)
			{
			case global::alvodor.eeyqo.eexhj:
				writer.WriteValue("Shallow");
				break;
			case global::alvodor.eeyqo.ksujk:
				writer.WriteValue("Deep");
				break;
			case global::alvodor.eeyqo.fgizi:
				writer.WriteValue("SoftDeleted");
				break;
			default:
				throw new global::System.ArgumentOutOfRangeException("value", global::alvodor.bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Must list the same three pairs as WriteValue; eeyqo.fgizi, for example, gives
		/// SoftDeleted in both methods.
		/// </summary>
		public static string ToXmlString(global::alvodor.eeyqo value)
		{
			switch (value)
			{
			case global::alvodor.eeyqo.eexhj:
				return "Shallow";
			case global::alvodor.eeyqo.ksujk:
				return "Deep";
			case global::alvodor.eeyqo.fgizi:
				return "SoftDeleted";
			default:
				throw new global::System.ArgumentOutOfRangeException("value", global::alvodor.bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
