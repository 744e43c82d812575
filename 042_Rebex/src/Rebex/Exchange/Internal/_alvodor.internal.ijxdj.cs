/*
 * Maps a body type string to BodyType, where the accepted text is cased differently from the
 * member names.
 */
namespace Rebex.Exchange.Internal
{
    class BodyTypeParser
    {
        public static BodyType Parse(string p0)
        {
            switch ( p0 )
            {
                // Only "HTML" in capitals yields BodyType.Html, while "Html" or "html" reaches
                // default and throws.
                case "HTML":
                    return BodyType.Html;
                case "Text":
                    return BodyType.Text;
                default:
                    throw new System.InvalidOperationException( StringUtil.Format("Could not parse string enum value '{0}' to enum type 'BodyTypeType'.", (object)p0 ) );
            }
        }
    }
}
