/*
 * Response message returning one PersonaType beside the inherited status fields.
 */
namespace Rebex.Exchange
{
	internal class AddNewImContactToGroupResponseMessageType:ResponseMessageType
	{
		public PersonaType Persona;
	}
}
