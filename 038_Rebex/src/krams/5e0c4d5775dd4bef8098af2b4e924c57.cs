/*
 * Declares shared enums and interfaces with no behaviour of their own: integer-backed enums for
 * levels, directions, strengths and an on/off state, one flags enum, and contracts for a named
 * value store, a byte-array transform, TaskCompletionSource completion helpers and two processors.
 */
namespace krams
{
    public enum ProcessingLevel : int
    {
        /// <summary>
        /// None is 0, so default(ProcessingLevel) and an unassigned field of this type read as
        /// None.
        /// </summary>
        None = 0,
        Partial = 1,
        Full = 2,
    }
    internal enum TransformDirection : int
    {
        /// <summary>
        /// No member is 0, so default(TransformDirection) matches neither Forward nor Reverse.
        /// </summary>
        Forward = 1,
        Reverse = 2,
    }
    public enum SecurityStrength : int
    {
        /// <summary>
        /// Values start at 1, so default(SecurityStrength) is 0 and matches no named level.
        /// </summary>
        Low = 1,
        Medium = 2,
        High = 3,
        Maximum = 4,
    }
    internal interface INamedValueStore
    {
        object GetValue(string p0);
        void SetValue(string p0, object p1);
    }
    internal interface IByteTransform
    {
        sngkh Algorithm { get; }
        byte[] Transform(byte[] p0);
    }
    internal interface ITaskCompletionHandler<T0>
    {
        bool TrySetResult(T0 p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);
        void SetResult(T0 p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);
        bool TrySetExceptions(System.Collections.Generic.IEnumerable<System.Exception> p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);
        bool TrySetException(System.Exception p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);
        void SetExceptions(System.Collections.Generic.IEnumerable<System.Exception> p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);
        void SetException(System.Exception p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);
        bool TrySetCanceled(System.Threading.Tasks.TaskCompletionSource<T0> p0);
        void SetCanceled(System.Threading.Tasks.TaskCompletionSource<T0> p0);
    }
    [System.Flags]
    internal enum FeatureFlags : int
    {
        Option1 = 1,
        Option2 = 2,
        Option3 = 4,
        Option4 = 8,
        Option5 = 16,
        Option6 = 32,
        Option7 = 64,
        /// <summary>
        /// 111 is 1+2+4+8+32+64, so Default sets every option except Option5 (16).
        /// </summary>
        Default = 111,
    }
    internal interface IAuthenticatedCipher : System.IDisposable
    {
        int Process(flwvy<byte> p0, flwvy<byte> p1, flwvy<byte> p2, flwvy<byte> p3, flwvy<byte> p4);
    }
    internal interface IKeyedProcessor
    {
        void Initialize(cjlyv p0, bool p1, int p2);
        IKeyedProcessor CreateInstance(cjlyv p0, bool p1, int p2);
        void Update(byte[] p0, int p1, int p2);
        void Reset();
        void Finish(ybmyn p0);
    }
    public enum ToggleState : int
    {
        Off = 0,
        On = 1,
    }
}
