/*
 * Abstract base that passes its model and formatting arguments to anfdw.
 */
namespace kdbmv
{
    internal abstract class ModelFormatterBase : anfdw {
        /// <summary>
        /// Each concrete subclass supplies its own izhzx result.
        /// </summary>
        public abstract izhzx CreateResult();

        public ModelFormatterBase(iwdhj model, zxwzm formatting) : base(model, formatting) {
        }
    }


}
