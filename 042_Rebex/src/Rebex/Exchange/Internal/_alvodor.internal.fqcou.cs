/*
 * Converts a send prompt string to SendPrompt. It accepts exactly "None", "Send" and
 * "VotingOption" with matching case, and throws InvalidOperationException for any other value,
 * null included.
 */
namespace Rebex.Exchange.Internal
{
    class SendPromptParser
    {
        public static SendPrompt Parse(string p0)
        {
            switch ( p0 )
            {
                case "None":
                    return SendPrompt.None;
                case "Send":
                    return SendPrompt.Send;
                case "VotingOption":
                    return SendPrompt.VotingOption;
                default:
                    throw new System.InvalidOperationException( StringUtil.Format("Could not parse string enum value '{0}' to enum type 'SendPromptType'.", (object)p0 ) );
            }
        }
    }
}
