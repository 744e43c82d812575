/*
 * A value-type IDisposable whose Dispose does nothing.
 */
using System;

namespace idwzl {
  internal struct EmptyDisposable : IDisposable {
    public void Dispose() {
    }
  }
}
