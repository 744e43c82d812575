/*
 * Wraps a Serilog logger so that each event written through it starts with a fixed prefix. The
 * constructor binds the prefix template and its arguments once and stores the parsed template and
 * properties. Write then places the prefix text and tokens in front of each event's own template,
 * adds the prefix properties, and forwards the combined event to the wrapped logger.
 */
namespace mhtpo {
    public partial class PrefixedLogger : Serilog.ILogger {
        public PrefixedLogger(Serilog.ILogger baseLogger, string template, params object[] args) {
            if (template == null)
                throw new System.ArgumentNullException(global::v.am(23678));
            // The template is checked before the base logger, so a null template is reported first
            // when both are null.
            mcxwn = baseLogger ?? throw new System.ArgumentNullException(global::v.am(23671));
            // The stored prefix template and properties come from this bind; if it returns false,
            // the constructor fails.
            if (!((Serilog.ILogger)this).BindMessageTemplate(template, args, out eraub, out pinrs))
                throw new System.ArgumentException(global::v.am(17282));
        }
        public void Write(Serilog.Events.LogEvent logEvent) {
            // The prefix text comes first, so the event's token positions must shift past it.
            Serilog.Events.MessageTemplate template = Combine(eraub, logEvent.MessageTemplate);
            // The prefix properties come before the event's own, and the event's properties are
            // rebuilt from their key and value pairs.
            System.Collections.Generic.IEnumerable<Serilog.Events.LogEventProperty> properties = System.Linq.Enumerable.Concat(pinrs, System.Linq.Enumerable.Select(logEvent.Properties, property => new Serilog.Events.LogEventProperty(property.Key, property.Value)));
            Serilog.Events.LogEvent combined = new Serilog.Events.LogEvent(logEvent.Timestamp, logEvent.Level, logEvent.Exception, template, properties);
            mcxwn.Write(combined);
        }
        private static Serilog.Events.MessageTemplate Combine(Serilog.Events.MessageTemplate prefix, Serilog.Events.MessageTemplate template) {
            // For example, a prefix text "[A] " has length 4, so an event token at index 0 ends up
            // at index 4 in the combined text.
            int offset = prefix.Text.Length;
            System.Collections.Generic.IEnumerable<Serilog.Parsing.MessageTemplateToken> tokens = System.Linq.Enumerable.Concat(prefix.Tokens, System.Linq.Enumerable.Select(template.Tokens, token => ShiftToken(token, offset)));
            return new Serilog.Events.MessageTemplate(string.Concat(prefix.Text, template.Text), tokens);
        }
        /// <summary>
        /// Rebuilds a token with its start index moved by offset, because each token stores its
        /// position in the template text.
        /// </summary>
        private static Serilog.Parsing.MessageTemplateToken ShiftToken(Serilog.Parsing.MessageTemplateToken token, int offset) {
            switch (token) {
                case Serilog.Parsing.TextToken text:
                    return new Serilog.Parsing.TextToken(text.Text, offset + text.StartIndex);
                case Serilog.Parsing.PropertyToken property:
                    // ToString supplies the token's raw placeholder text, which keeps its original
                    // format and alignment.
                    return new Serilog.Parsing.PropertyToken(property.PropertyName, property.ToString(), property.Format, property.Alignment, property.Destructuring, property.StartIndex + offset);
                default:
                    // Only text and property tokens are handled; any other token type fails, and
                    // the message includes that type's full name.
                    throw new System.NotSupportedException(string.Concat(global::v.am(17315), token.GetType().FullName, global::v.am(21552)));
            }
        }
    }
}
