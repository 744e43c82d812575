namespace akjei{
	internal struct fhbak<T> : cujbx<T>
	{
		public trgyo<T> nzpit(int length)
		{
			var t = pnaag<T>.ozmkh.edyez(length);
			// The same object fills both constructor arguments, the first cast to nehpn<T>.
			return new trgyo<T>((nehpn<T>)t, t);
		}

		public void rgbsa(trgyo<T> array)
		{
			// Passes the kmreo member to the same static ozmkh instance that nzpit calls.
			pnaag<T>.ozmkh.czshz(array.kmreo, true);
		}
	}
}
