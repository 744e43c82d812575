/*
 * Lets each formatter subclass declare its element kind once, through the abstract Kind property.
 */
namespace Formatting {
    internal abstract class FixedKindFormatter : FormatterBase {
        public abstract ElementKind Kind { get; }

        public FixedKindFormatter(FormatModel model, FormattingOptions formatting)
            : base(model, formatting) {
        }

        /// <summary>
        /// Reports the subclass's fixed Kind, so the kind never varies per call.
        /// </summary>
        public override ElementKind GetKind() {
            return Kind;
        }
    }
}
