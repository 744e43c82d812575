/*
 * Twenty consecutive values from 1, so zcaxy is 20 and 0 has no name.
 */
namespace egurq;

internal enum cdhae
{
	rmquv = 1,
	koxbx,
	yizrv,
	yfekn,
	nldpx,
	fxbqp,
	szbrr,
	plowi,
	rksnl,
	tntjk,
	grrqv,
	tgpmn,
	eivdh,
	bxhaj,
	jmwfh,
	gvihb,
	fpwbc,
	bmaey,
	gcicn,
	zcaxy
}
