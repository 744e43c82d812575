/*
 * Contract with one Handle method that receives a gjscr item.
 */
namespace swhhl {
    internal interface IItemHandler {
        void Handle(gjscr item);

    }
}
