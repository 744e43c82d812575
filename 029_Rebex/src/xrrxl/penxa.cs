/*
 * Contravariant in T0, so an implementation for a base type also serves derived types. It handles
 * an item with a czklp context asynchronously, synchronously, or as a bool test.
 */
namespace xrrxl {
    using System.Threading.Tasks;
    using Rebex;

    internal interface penxa<in T0> : yqzht {
        Task asdhg(T0 item, czklp context);
        void exwiw(T0 item, czklp context);
        bool udgxt(T0 item, czklp context);
    }
}
