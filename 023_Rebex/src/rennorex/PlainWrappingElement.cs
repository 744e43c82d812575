/*
 * Lets a wrapping element supply its renderer through the abstract Renderer property, which
 * GetRenderer simply returns on every call.
 */
namespace rennorex {
    internal abstract class PlainWrappingElement : WrappingElement {

        public abstract rnegl Renderer {
            get;
        }

        public override rnegl GetRenderer() {
            return Renderer;
        }

        #region construction

        public PlainWrappingElement(eiuac model, lwkqk formatting)
            : base(model, formatting) { }
        #endregion
    }
}
