/*
 * Maps one of five exact strings to a joxzw member, such as "And" to joxzw.rqhle. "True" is
 * matched as plain text, and any unlisted string throws InvalidOperationException.
 */
namespace xxeeh;

internal class ItemsChoiceType3Parser
{
    public static joxzw Parse(string value)
    {
        switch (value)
        {
            case "AllInternal": return joxzw.vebcl;

            case "And": return joxzw.rqhle;

            case "RecipientIs": return joxzw.kxwta;

            case "SenderDepartments": return joxzw.tarxi;

            case "True": return joxzw.krwrh;

            default: throw new System.InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType3'.", value));
        }
    }
}
