namespace drxhr
{
    internal struct vcoyy<T0>: zfvtm<T0>
    {
        /// <summary>
        /// Rents an array of the specified minimum length from the shared pool and returns a wrapper around it.
        /// </summary>
        /// <remarks>
        /// The rented array should be returned by <see cref="hxnsg"/> method after use. 
        /// </remarks>
        public vzrru<T0> pkckh(int minimumLength)
        {
            T0[] array = echpn<T0>.scqpb.iejjf(minimumLength);
            // The array may be longer than minimumLength.
            return new vzrru<T0>(array, array);
        }

        /// <summary>
        /// Returns a rented array to the shared pool, clearing its contents.
        /// </summary>
        public void hxnsg(vzrru<T0> buf)
        {
            // The true argument clears the array before it goes back to the pool, so data from
            // this use is not seen by the next renter.
            echpn<T0>.scqpb.kkrzc(buf.jcflk, true);
        }
    }
}
