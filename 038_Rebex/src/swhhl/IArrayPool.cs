/*
 * Pool contract in which Rent pairs with Return and RentSegment pairs with ReturnSegment.
 */
namespace swhhl {

    internal interface IArrayPool<T> {
        eosad<T> RentSegment(int length);
        void ReturnSegment(eosad<T> segment);
        T[] Rent(int length);
        void Return(T[] array);
    }
}
