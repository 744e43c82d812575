/*
 * Converts a member-status token into the matching rovpq member by exact match. "Unrecognized" is
 * itself an accepted token and returns rovpq.exvcz, whereas a truly unknown string throws
 * InvalidOperationException.
 */
namespace xxeeh
{
    internal class wgbwj
    {
        public static rovpq amces(string value)
        {
            switch (value)
            {
                case "Unrecognized":
                    return rovpq.exvcz;
                case "Normal":
                    return rovpq.wzbyz;
                case "Demoted":
                    return rovpq.cvmkg;
                default:
                    throw new global::System.InvalidOperationException(global::xxeeh.ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'MemberStatusType'.", value));
            }
        }
    }
}
