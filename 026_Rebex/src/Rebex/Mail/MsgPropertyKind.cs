/*
 * Three kinds of MAPI property: tagged, or named by a number or by a string.
 */
namespace Rebex.Mail;

public enum MsgPropertyKind
{
	Tagged,
	NumericalNamed,
	StringNamed
}
