/*
 * Declares internal delegate types: two callbacks over an ArraySegment that return rfkjr<int>,
 * plus Action and Func shapes taking five or six arguments.
 */
using System;

namespace alvodor {
    internal delegate rfkjr<int> SegmentReadCallback<T>(ArraySegment<T> segment);

    /// <summary>
    /// Same signature as SegmentReadCallback but a distinct type: one method group converts to
    /// either, yet an instance of one cannot be assigned to the other.
    /// </summary>
    internal delegate rfkjr<int> SegmentWriteCallback<T>(ArraySegment<T> segment);

    internal delegate void Action5<T1, T2, T3, T4, T5>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5);

    internal delegate TResult Func5<T1, T2, T3, T4, T5, TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5);

    internal delegate TResult Func6<T1, T2, T3, T4, T5, T6, TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6);
}
