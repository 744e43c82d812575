namespace Rebex.IO.Compression.Internal
{
}
