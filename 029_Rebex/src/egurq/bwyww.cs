/*
 * A disposable interface with two methods, each taking a zgxdd and an hquid value.
 */
using global::System;

namespace egurq
{
	internal interface bwyww : IDisposable
	{
		yoiik lrgaw(zgxdd p0, hquid p1);

		bool wivgb(zgxdd p0, hquid p1, rncag<byte> p2);
	}
}
