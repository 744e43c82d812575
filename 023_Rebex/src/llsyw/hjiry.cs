/*
 * Abstract base that hands context and transport to oasnb and answers cyeyi with the subclass's
 * jozsr.
 */
namespace llsyw {
    internal abstract class hjiry : oasnb {
        public abstract qqeeq jozsr { get; }

        #region .ctor

        public hjiry(lumzi context, zmwtp transport) : base(context, transport) {
        }


        /// <summary>
        /// Reads jozsr on each call, so each subclass supplies the returned value.
        /// </summary>
        public override qqeeq cyeyi() {
            return jozsr;
        }


        #endregion
    }
}
