/*
 * Response message returning one PersonaType beside the inherited ResponseMessageType status
 * fields.
 */
namespace Rebex.Exchange
{
	internal class AddNewTelUriContactToGroupResponseMessageType:ResponseMessageType
	{
		public PersonaType Persona;
	}
}
