/*
 * Two abstract builders over nuost share the model and formatting given to its constructor; the
 * second meets BuildElement by returning its PresetElement property rather than building anything.
 */
namespace nizpp
{
    abstract internal class FormattedElementBuilder : nuost
    {
        public FormattedElementBuilder(dvkww model, gznxl formatting)
            : base(model, formatting)
        {
        }
        public abstract rqyza BuildElement();
    }
    abstract internal class PresetElementBuilder : FormattedElementBuilder
    {
        public PresetElementBuilder(dvkww model, gznxl formatting)
            : base(model, formatting)
        {
        }
        public abstract rqyza PresetElement
        {
            get;
        }
        /// <summary>
        /// Each call reads the getter again, so whether callers share one instance depends on the
        /// subclass.
        /// </summary>
        public override rqyza BuildElement()
        {
            return PresetElement;
        }
    }
}
