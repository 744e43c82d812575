/*
 * Declares a generic callback that takes completion arguments derived from
 * AsyncCompletedEventArgs.
 */
using System.ComponentModel;
namespace Rebex.Threading
{
    internal delegate void AsyncCompletedCallback<TArgs>(TArgs arg) where TArgs : AsyncCompletedEventArgs;
}
