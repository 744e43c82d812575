/*
 * Distribution list item: names, a ContactSource with its Specified flag, and MemberType entries.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class DistributionListType:ItemType
	{
		public string DisplayName;

		public string FileAs;

		public ContactSourceType ContactSource;

		public bool ContactSourceSpecified;

		public MemberType[] Members;
	}
}
