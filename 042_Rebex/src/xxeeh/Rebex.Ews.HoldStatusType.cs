/*
 * Maps one of five hold-status tokens to the matching rwypn member by an exact, case-sensitive
 * comparison. Any other input, including null, throws InvalidOperationException.
 */
namespace xxeeh
{
    internal class ffvhm
    {
        public static rwypn qqfnp(string value)
        {
            switch (value)
            {
                case "NotOnHold":
                    return rwypn.aqrlm;
                case "Pending":
                    return rwypn.kgrfu;
                case "OnHold":
                    return rwypn.ifypd;
                case "PartialHold":
                    return rwypn.xxtqm;
                case "Failed":
                    return rwypn.fmxex;
                // An input such as "onhold" or "On Hold" ends here, because matching is exact.
                default:
                    throw new global::System.InvalidOperationException(global::xxeeh.ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'HoldStatusType'.", value));
            }
        }
    }
}
