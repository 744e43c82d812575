namespace Rebex.Net
{
}
