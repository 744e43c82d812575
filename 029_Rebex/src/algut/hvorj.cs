using Rebex.Common;

namespace algut;

/// <summary>
/// Generic delegate that maps one T0 argument to a T1 result, with the same shape as Func&lt;T0,
/// T1&gt;.
/// </summary>
internal delegate T1 hvorj<T0, T1>(T0 ta1);
