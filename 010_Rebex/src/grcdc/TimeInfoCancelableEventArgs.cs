/*
 * Passes a node and its mcied time information to a cancelable handler, which can read them or
 * call Cancel.
 */
using System;

namespace grcdc;

public class TimeInfoCancelableEventArgs : NodeCancelableEventArgs
{
    private mcied _timeInfo;

    internal TimeInfoCancelableEventArgs(Tuple<xtecu, mcied> arguments) : base(arguments.Item1) => TimeInfo=arguments.Item2;

    public mcied TimeInfo { get => _timeInfo; private set => _timeInfo = value; }
}
