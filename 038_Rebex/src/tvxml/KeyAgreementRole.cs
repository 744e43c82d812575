/*
 * Key agreement side, either Initiator or Responder; the values start at 1, so zero has no name.
 */
namespace tvxml
{
    public enum KeyAgreementRole
    {
        Initiator = 1,
        Responder = 2,
    }
}
