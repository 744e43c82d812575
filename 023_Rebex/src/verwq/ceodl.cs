/*
 * Abstract ohiar subclass whose subclasses must implement jrbsn to return a ytrqw.
 */
using System.Security;

using verwq;

namespace verwq
{
    abstract class ceodl : ohiar
    {
        #region public methods

        public abstract ytrqw jrbsn();
        #endregion

        #region internal constructors
        /// <summary>
        /// Hands both arguments to the ohiar constructor and keeps no state of its own.
        /// </summary>
        public ceodl(butgw model, dvtks formatting)
            : base(model, formatting)
        {
        }
        #endregion
    }
}
