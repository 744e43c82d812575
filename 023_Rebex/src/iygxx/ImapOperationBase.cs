/*
 * Abstract base whose subclasses must each produce a ratjj result through GetResult.
 */
using iygxx;

namespace iygxx {
    abstract class ImapOperationBase : haznm {
        public abstract ratjj GetResult();

        public ImapOperationBase(lsxtz context, lkxup state) : base(context, state) {
        }
    }
}
