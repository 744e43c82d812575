/*
 * Binds the dyzbx base to one cjhep type T, routing each byte buffer through wbkku<T>.
 */
namespace krqyc
{
    internal class TypedMessageHandler<T> : dyzbx
        where T : cjhep
    {
        /// <summary>
        /// Without a limit argument, the base receives 200.
        /// </summary>
        public TypedMessageHandler(ncozp owner, int limit = 200)
            : base(owner, limit)
        {
        }

        internal override dyzbx.ixhgc pqdgw(qmrme<byte> data)
        {
            return dyzbx.wbkku<T>(data, base.tyuef, base.nksvz);
        }
    }
}
