/*
 * Lets a handler replace the mcied time information of a node. The node is converted, and the time
 * information is copied. Assigning TimeInfo marks a result, and CreateResult returns the original
 * xtecu with the current TimeInfo.
 */
using System;

namespace grcdc;

public class TimeInfoEventArgs : ResultEventArgs
{
    private readonly Tuple<xtecu, mcied> _arguments;
    private mcied _timeInfo;
    private gtlxb _node;

    internal TimeInfoEventArgs(Tuple<xtecu, mcied> arguments)
    {
        if (arguments == null)
            throw new ArgumentNullException(nameof(arguments));

        _arguments = arguments;
        Node = jrrff.rnxzs<gtlxb>(arguments.Item1);
        _timeInfo = arguments.Item2;
    }

    public gtlxb Node { get => _node; private set => _node = value; }

    public mcied TimeInfo
    {
        get
        {
            return _timeInfo;
        }
        set
        {
            _timeInfo = value;
            MarkResultSet();
        }
    }
    /// <summary>
    /// The node is the original tuple item rather than Node converted back, so only the time
    /// information can differ.
    /// </summary>
    internal override ResultHolder CreateResult() => ResultHolder.Create(Tuple.Create(_arguments.Item1, TimeInfo));
}
