/*
 * Parses "StatisticsOnly" or "PreviewOnly" into the matching pmnyi member. Every other value,
 * including null or a different casing, throws InvalidOperationException.
 */
namespace xxeeh
{
    internal class medry
    {
        public static pmnyi txjxc(string value)
        {
            switch (value)
            {
                case "StatisticsOnly":
                    return pmnyi.paufo;
                case "PreviewOnly":
                    return pmnyi.bhsaq;
                default:
                    throw new global::System.InvalidOperationException(global::xxeeh.ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'SearchResultType'.", value));
            }
        }
    }
}
