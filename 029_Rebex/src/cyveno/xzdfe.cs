using System.Collections.Generic;
using System.Threading.Tasks;

namespace cyveno
{
    /// <summary>
    /// This describes a node with child nodes, a settable name, start and stop calls, fault
    /// reporting and a completion task.
    /// </summary>
    internal interface xzdfe
    {
        #region Dependencies

        IEnumerable<xzdfe> gkfzl { get; }
        string nahbk { get; set; }
        void iqfax();
        void revfi();
        void mivoq(System.Exception exception);
        /// <summary>
        /// This completes when the node finishes.
        /// </summary>
        Task vedpp { get; }
        #endregion

    }
}
