/*
 * Registry holding a provider set ssrwe, read by xddjk and changed by qirwg or uebuc.
 */
using System;

namespace sjqkt
{
	internal interface efvtg
	{
		void csnor(ssrwe providers);

		void qirwg(ssrwe providers);

		ssrwe xddjk();

		void uebuc(Func<ssrwe, ssrwe> update);

		void qxhyy();

		djbuc ykwtw();
	}
}
