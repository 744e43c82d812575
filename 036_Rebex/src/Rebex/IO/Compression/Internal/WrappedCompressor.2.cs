using System.Runtime.CompilerServices;

namespace Rebex.IO.Compression.Internal
{
}
