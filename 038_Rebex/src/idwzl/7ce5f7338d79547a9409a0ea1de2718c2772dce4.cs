/*
 * These are generic delegates for calls with five or six arguments, where the last type parameter,
 * if there is one, is the return type; knvuu maps one argument to one result.
 */
namespace idwzl {
internal delegate void jxmaz<A1, A2, A3, A4, A5>(A1 arg1, A2 arg2, A3 arg3, A4 arg4, A5 arg5);
internal delegate T5 iehor<A1, A2, A3, A4, A5, T5>(A1 arg1, A2 arg2, A3 arg3, A4 arg4, A5 arg5);
internal delegate T6 bjqxw<A1, A2, A3, A4, A5, A6, T6>(A1 arg1, A2 arg2, A3 arg3, A4 arg4, A5 arg5, A6 arg6);
internal delegate T1 knvuu<A1, T1>(A1 arg1);
}
