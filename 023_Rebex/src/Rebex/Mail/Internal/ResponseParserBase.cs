/*
 * Abstract parser base that makes each subclass implement Parse, which returns a ParseResult.
 */
namespace Rebex.Mail.Internal
{
    internal abstract class ResponseParserBase : ParserBase
    {
        public abstract ParseResult Parse();

        /// <summary>
        /// Only forwards context and settings to ParserBase.
        /// </summary>
        public ResponseParserBase(ParserContext context, ParserSettings settings) : base(context, settings)
        {
        }
    }
}
