/*
 * Two generic void delegates, each taking one event-arguments value.
 */
using System;
namespace Rebex.Threading
{

    /// <summary>
    /// Needs AsyncCompletedEventArgs, narrower than RIV's EventArgs constraint.
    /// </summary>
    internal delegate void FIV<TEventArgs>(TEventArgs arg) where TEventArgs : System.ComponentModel.AsyncCompletedEventArgs;

    internal delegate void RIV<TEventArgs>(TEventArgs arg) where TEventArgs : System.EventArgs;

}
