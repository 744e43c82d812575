/*
 * Abstract parser base that passes context and options to ParserBase unchanged and leaves Parse
 * for subclasses to implement.
 */
using Rebex.Mail.Internal;

namespace Rebex.Mail.Internal
{
    internal abstract class ResultParserBase : ParserBase
    {
        public ResultParserBase(ParserContext context, ParserOptions options) : base(context, options)
        {
        }

        public abstract ParseResult Parse();
    }
}
