/*
 * Abstract element passing model and formatting to subot; subclasses build ofctb.
 */
namespace scuxq {
    internal abstract class FormattedElementBase : subot {
        public FormattedElementBase(nupfr model, jgugv formatting) : base(model, formatting) {
        }

        public abstract ofctb CreateResult();
    }
}
