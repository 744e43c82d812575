/*
 * Generic get and set pair keyed by an object and a string name.
 */
namespace tvxml
{
	using System;
	
	internal interface hfmji
	{
		T mihxt<T>(Object heruv, string brbqn);
		void ngcmq<T>(Object oilep, string gfcwz, T rednu);
	}
}
