/*
 * Abstract subclass of qjqcc whose nhlio override returns whatever each subclass supplies through
 * wjqaq.
 */
namespace elsario
{
    abstract class iqcjj : qjqcc
    {
        public abstract hyddi wjqaq
        {
            get;
        }
        public iqcjj(llbwd owner, ycozd settings) : base(owner, settings)
        {

        }
        /// <summary>
        /// Reads wjqaq on each call and caches nothing here.
        /// </summary>
        public override hyddi nhlio()
        {
            return wjqaq;
        }
    }
}
