/*
 * Two abstract layers over qjgzh: the first makes subclasses supply content through GetContent,
 * the second answers GetContent from an abstract Content property.
 */
namespace fhbfp
{
    internal abstract class ContentElementBase : qjgzh
    {
        public abstract tiukd GetContent();

        public ContentElementBase(wnono model, pnroi formatting)
            : base(model, formatting)
        {
        }
    }
    internal abstract class FixedContentElement : ContentElementBase
    {
        public abstract tiukd Content { get; }

        public FixedContentElement(wnono model, pnroi formatting)
            : base(model, formatting)
        {
        }
        /// <summary>
        /// Returns whatever Content yields at the time of each call.
        /// </summary>
        public override tiukd GetContent()
        {
            return this.Content;
        }
    }
}
