/*
 * Base for derived types whose fqhnb result is whatever their StaticValue property returns.
 */
namespace wyysf {
    internal abstract class StaticValueBase : ourbi {
        public abstract kjmbh StaticValue {
            get;
        }

        public StaticValueBase(qplts owner, gcbri context) : base(owner, context) {
        }
        /// <summary>
        /// Reads StaticValue anew on every call.
        /// </summary>
        public override kjmbh fqhnb() {
            return StaticValue;
        }
    }
}
