/*
 * Rents arrays through smesu<T>.zxywp, either bare or wrapped in niukg, and returns them with
 * clearArray set.
 */
namespace tzguv
{
	internal struct irehg<T0> : rqrhv<T0>
	{
		#region Methods

		public niukg<T0> hgkhm(int minimumLength)
		{
			T0[] array = smesu<T0>.zxywp.koinh(minimumLength);
			// The same rented array is passed as both constructor arguments.
			return new niukg<T0>(array, array);
		}

		public void dvkyq(niukg<T0> buffer)
		{
			smesu<T0>.zxywp.rfklu(buffer.prlwv, clearArray: true);
		}

		public T0[] iuzul(int minimumLength)
		{
			return smesu<T0>.zxywp.koinh(minimumLength);
		}

		public void ypyue(T0[] array)
		{
			smesu<T0>.zxywp.rfklu(array, clearArray: true);
		}

		#endregion Methods
	}
}
