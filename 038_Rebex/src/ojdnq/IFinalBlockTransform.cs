/*
 * Adds to ICipherTransform a final step that writes into a buffer at an offset.
 */
using System;
namespace ojdnq;
internal interface IFinalBlockTransform : ICipherTransform, IDisposable
{
    int TransformFinal(byte[] buffer, int offset);
}
