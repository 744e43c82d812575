/*
 * Generic delegate that maps one TInput value to a TOutput value.
 */
namespace tomjb;

internal delegate TOutput ValueConverter<TInput, TOutput>(TInput input);
