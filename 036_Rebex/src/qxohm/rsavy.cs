/*
 * Wraps a stream so that a given callback runs after the wrapped close logic in wwaeq, even when
 * that close throws; a null callback is skipped.
 */
namespace qxohm
{
    internal class rsavy : qticw
    {
        private readonly System.Action postCloseAction;

        public rsavy (System.IO.Stream inner, System.Action postCloseAction) : base(inner)
        {
            this.postCloseAction = postCloseAction;
        }

        protected override void wwaeq()
        {
            try
            {
                base.wwaeq ();
            }
            finally
            {
                if (this.postCloseAction != null)
                    this.postCloseAction ();
            }
        }
    }
}
