/*
 * Declares internal contracts only, with no implementations: key creation, a stack of contexts,
 * value formatting, event handling, operation observation and tracking, scopes and a named
 * property bag. IContext ties several together: IContextStack pushes, restores and returns it, and
 * its With, Without, Merge and Apply methods each return an IContext.
 */
namespace alrenia
{
    internal interface IKeyFactory
    {
        dquit CreateTypedKey();

        bznoi Formatter { get; }

        oxmqh CreateKey();

        oxmqh CreateSecondaryKey();
    }

    internal interface IContextStack
    {
        void Reset();

        void Push(IContext context);

        void Restore(IContext context);

        IContext GetCurrent();

        /// <summary>
        /// Takes a function from IContext to IContext, the same delegate shape that IContext.Apply
        /// accepts.
        /// </summary>
        void Update(System.Func<IContext, IContext> update);

        zwxhi CreateScope();
    }

    internal interface IValueFormatter
    {
        string Format<TA>(TA value);
    }

    internal interface IEventSink
    {
        void Handle(xknhn item);
    }

    /// <summary>
    /// Backed by int with None as zero, so a default OperationState value is None.
    /// </summary>
    internal enum OperationState : int
    {
        None = 0,
        Active = 1,
        Completed = 2
    }

    internal interface IOperationObserver
    {
        void OnStart();

        void OnPause();

        void OnValue(adhhl value);

        void OnEnd();
    }

    internal interface IContext
    {
        bool IsEmpty { get; }

        adhhl GetValue(string key);

        adhhl GetValueOrDefault(string key, adhhl defaultValue);

        adhhl GetValue(oxmqh key);

        adhhl GetValueOrDefault(oxmqh key, adhhl defaultValue);

        adhhl GetValue(dquit key);

        adhhl GetValueOrDefault(dquit key, adhhl defaultValue);

        System.Collections.Generic.IEnumerable<string> GetKeys();

        System.Collections.Generic.IEnumerable<adhhl> GetValues();

        IContext With(string key, adhhl value);

        IContext Without(string key);

        IContext Merge(IContext other);

        IContext Apply(System.Func<IContext, IContext> transform);
    }

    internal interface IOperationTracker : System.IDisposable
    {
        void Begin();

        void End();

        int GetCount();

        void Reset();

        void SetName(string name);

        bool IsActive();
    }

    /// <summary>
    /// Parent is itself an IScope, so scopes can be linked into a chain.
    /// </summary>
    internal interface IScope : System.IDisposable
    {
        IScope Parent { get; }
    }

    /// <summary>
    /// GetValue is generic in its result, while SetValue accepts any object.
    /// </summary>
    internal interface IPropertyBag : System.IDisposable
    {
        T GetValue<T>(string name);

        void SetValue(string name, object value);
    }
}
