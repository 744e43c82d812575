/*
 * Generic one-argument converter from T0 to T1, as its own delegate type.
 */
namespace ojdnq;
internal delegate T1 Transformer<T0, T1>(T0 input);
