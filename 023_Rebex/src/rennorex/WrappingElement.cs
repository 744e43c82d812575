/*
 * Abstract element base that forwards its model and formatting to bhito and requires every
 * subclass to supply a renderer.
 */
namespace rennorex {
    internal abstract class WrappingElement : bhito {

        public abstract rnegl GetRenderer();

        #region construction

        public WrappingElement(eiuac model, lwkqk formatting)
            : base(model, formatting) {
        }

        #endregion
    }
}
