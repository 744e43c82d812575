using hyohg = System.Threading.CancellationToken;
using uasit = System.Threading.Tasks.Task;
using System;

namespace idwzl {
internal interface amanb
{
    bool dyzow { get; }
    /// <summary>
    /// Writes buffer[offset..offset+count] and honours the cancellation token.
    /// </summary>
    uasit WriteAsync(Byte[] buffer, Int32 offset, Int32 count, hyohg cancellationToken);

}
}
