using System.Threading.Tasks;

namespace belreno
{
    interface mrigz
    {
        Task ajebj(object buffer);

        /// <summary>
        /// Returns ValueTask, which may be awaited only once.
        /// </summary>
        ValueTask kjqzr();
    }
}
