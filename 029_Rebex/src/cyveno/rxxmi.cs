/*
 * Extends IDataFlowNode with three methods that take an item and an euouk. One returns a Task, one
 * returns nothing and one returns bool; the item type is contravariant.
 */
using System.Threading.Tasks;

namespace cyveno
{
    internal interface rxxmi<in T0> : IDataFlowNode
    {
        #region Dependencies

        Task tqfuu(T0 p0, euouk p1);
        void tremt(T0 p0, euouk p1);
        bool hpqap(T0 p0, euouk p1);

        #endregion
    }
}
