/*
 * Declares abstract formatter nodes that pass their model and formatting to the base constructor,
 * plus a variant that exposes its result as a property.
 */
namespace cyveno {
    internal abstract class ModelFormatterNode : hedcg {
        public abstract ghivp GetResult();

        public ModelFormatterNode(aesec model, igdvb formatting) : base(model, formatting) {
        }
    }

    internal abstract class PropertyModelFormatterNode : ModelFormatterNode {
        public abstract ghivp Result {get;}

        public PropertyModelFormatterNode(aesec model, igdvb formatting) : base(model, formatting) {
        }

        /// <summary>
        /// Returns the Result property, so property-based subclasses implement only its getter.
        /// </summary>
        public override ghivp GetResult() {
            return Result;
        }
    }
}
