/*
 * Groups and personas returned together by the IM list responses.
 */
namespace Rebex.Exchange
{
	internal class ImItemListType
	{
		public ImGroupType[] Groups;

		public PersonaType[] Personas;
	}
}
