/*
 * Stage contract opened by Begin or Branch with a context, final flag and size, fed through Write
 * and closed by End or Fail.
 */
using System.Net.Sockets;

namespace gnyis
{
    internal interface IPipelineStage
    {
        void Begin(wcrrm context, bool final, int size);

        IPipelineStage Branch(wcrrm context, bool final, int size);

        void Write(byte[] buffer, int offset, int count);

        void End();

        void Fail(yusng error);
    }
}
