/*
 * amanb declares a cancellable asynchronous write of a buffer range together with a read-only bool
 * property dyzow.
 */
using System.Threading;
using System.Threading.Tasks;
using System;

namespace idwzl {
internal interface amanb
{
    bool dyzow { get; }
    Task WriteAsync(Byte[] buffer, Int32 offset, Int32 count, CancellationToken cancellationToken);

}
}
