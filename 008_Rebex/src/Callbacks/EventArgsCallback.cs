/*
 * Generic one-argument callback whose argument type must derive from System.EventArgs.
 */
namespace Callbacks {
  using System;


  internal delegate void EventArgsCallback<T>(T arg)
    where T : System.EventArgs;

}
