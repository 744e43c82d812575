/*
 * Converts the five bhxak members to tokens from SendToNone to SendToChangedAndSaveCopy, writing
 * them as XML text in WriteValue or returning them from ToXmlString. Any value outside those five
 * throws ArgumentOutOfRangeException.
 */
namespace alvodor
{
	internal class MeetingInvitationsOrCancellationsSerializer
	{
		public static void WriteValue(global::System.Xml.XmlWriter writer, global::alvodor.bhxak value)
		{
			switch (value)
			{
			case global::alvodor.bhxak.vgoge:
				writer.WriteValue("SendToNone");
				break;
			case global::alvodor.bhxak.dpuwr:
				writer.WriteValue("SendOnlyToAll");
				break;
			case global::alvodor.bhxak.kczuj:
				writer.WriteValue("SendOnlyToChanged");
				break;
			case global::alvodor.bhxak.ipmse:
				writer.WriteValue("SendToAllAndSaveCopy");
				break;
			case global::alvodor.bhxak.joqgs:
				writer.WriteValue("SendToChangedAndSaveCopy");
				break;
			default:
				// Reached by any bhxak value without a case, for example one made by casting an
				// integer; the throw happens before anything is written.
				throw new global::System.ArgumentOutOfRangeException("value", global::alvodor.bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Keeps the same five mappings as WriteValue, so the two switches must change together.
		/// </summary>
		public static string ToXmlString(global::alvodor.bhxak value)
		{
			switch (value)
			{
			case global::alvodor.bhxak.vgoge:
				return "SendToNone";
			case global::alvodor.bhxak.dpuwr:
				return "SendOnlyToAll";
			case global::alvodor.bhxak.kczuj:
				return "SendOnlyToChanged";
			case global::alvodor.bhxak.ipmse:
				return "SendToAllAndSaveCopy";
			case global::alvodor.bhxak.joqgs:
				return "SendToChangedAndSaveCopy";
			default:
				throw new global::System.ArgumentOutOfRangeException("value", global::alvodor.bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
