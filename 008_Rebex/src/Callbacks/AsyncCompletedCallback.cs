/*
 * Generic callback whose single argument must be an AsyncCompletedEventArgs or a subclass of it.
 */
namespace Callbacks {
  using System.ComponentModel;


  internal delegate void AsyncCompletedCallback<T>(T arg)
    where T : AsyncCompletedEventArgs;
}
