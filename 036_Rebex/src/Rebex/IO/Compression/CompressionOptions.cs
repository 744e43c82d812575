namespace Rebex.IO.Compression
{
}
