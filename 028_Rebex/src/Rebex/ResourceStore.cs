/*
 * Gives the partial ResourceStore class a parameterless constructor that does no work.
 */
namespace Rebex
{
    internal partial class ResourceStore
    {
        public ResourceStore()
        {

        }


    }
}
