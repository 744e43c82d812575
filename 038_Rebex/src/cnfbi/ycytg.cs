/*
 * Generic one-argument delegate like Func<TInput,TResult>, yet a distinct type that is not
 * interchangeable with Func.
 */
namespace cnfbi;

internal delegate TResult ycytg<TInput, TResult>(TInput input);
