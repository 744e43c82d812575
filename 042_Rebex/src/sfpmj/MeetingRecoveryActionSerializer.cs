/*
 * Turns nine jgwxt values into action or outcome words such as SendCancellation, ReviveMeeting or
 * FailedToRevive. Write places the word in an XmlWriter and ToXmlString returns it. Both methods
 * repeat the same nine pairs in the same order, so any change has to be made in both switches. A
 * value not among the nine throws ArgumentOutOfRangeException rather than writing or returning
 * anything.
 */
using System.Xml;

namespace sfpmj
{
	internal class MeetingRecoveryActionSerializer
	{
		/// <summary>
		/// Emits the word with WriteValue into the element or attribute the caller is positioned
		/// in. For example, jgwxt.kcbqf writes SendUpdateForMaster. Nothing is written when the
		/// value is unmatched.
		/// </summary>
		public static void Write(XmlWriter writer, jgwxt value)
		{
			switch (value)
			{

				case jgwxt.tjqbu:
				{
					writer.WriteValue("SendCancellation");
					break;
				}

				case jgwxt.bgrbs:
				{
					writer.WriteValue("ReviveMeeting");
					break;
				}

				case jgwxt.kcbqf:
				{
					writer.WriteValue("SendUpdateForMaster");
					break;
				}

				case jgwxt.jymef:
				{
					writer.WriteValue("MeetingAlreadyExists");
					break;
				}

				case jgwxt.xledm:
				{
					writer.WriteValue("ExistingOccurrence");
					break;
				}

				case jgwxt.vqxyk:
				{
					writer.WriteValue("HasDelegates");
					break;
				}

				case jgwxt.ypcjn:
				{
					writer.WriteValue("DeletedVersionNotFound");
					break;
				}

				case jgwxt.inuhz:
				{
					writer.WriteValue("PairedCancellationFound");
					break;
				}

				case jgwxt.zchcu:
				{
					writer.WriteValue("FailedToRevive");
					break;
				}

				default:
				{
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}

		/// <summary>
		/// Returns the word Write would emit. For example, jgwxt.inuhz gives
		/// PairedCancellationFound.
		/// </summary>
		public static string ToXmlString(jgwxt value)
		{
			switch (value)
			{

				case jgwxt.tjqbu:
				{
					return ("SendCancellation");
				}

				case jgwxt.bgrbs:
				{
					return ("ReviveMeeting");
				}

				case jgwxt.kcbqf:
				{
					return ("SendUpdateForMaster");
				}

				case jgwxt.jymef:
				{
					return ("MeetingAlreadyExists");
				}

				case jgwxt.xledm:
				{
					return ("ExistingOccurrence");
				}

				case jgwxt.vqxyk:
				{
					return ("HasDelegates");
				}

				case jgwxt.ypcjn:
				{
					return ("DeletedVersionNotFound");
				}

				case jgwxt.inuhz:
				{
					return ("PairedCancellationFound");
				}

				case jgwxt.zchcu:
				{
					return ("FailedToRevive");
				}

				default:
				{
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}
	}
}
