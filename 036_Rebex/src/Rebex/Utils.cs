namespace Rebex
{
}
