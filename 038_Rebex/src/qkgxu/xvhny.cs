namespace qkgxu;internal interface IBufferPool<T>{ebbdk<T>Rent(int size);void Return(ebbdk<T>buffer);T[]RentArray(int size);void ReturnArray(T[]array);}
