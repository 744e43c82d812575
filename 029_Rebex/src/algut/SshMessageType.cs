/*
 * Integer message type codes where several members share a value, so a value alone cannot tell
 * those members apart.
 */
using Rebex.Common;

namespace algut;

internal enum SshMessageType : int
{
	vdgae = 1,
	cxrkp = 2,
	rwafj = 3,
	lvhiq = 4,
	qwjxu = 5,
	khhds = 6,
	sbjmc = 7,
	sujbu = 20,
	ilfeb = 21,
	/// <summary>
	/// znsxp, cclpk, wtcyh and bwhkj all equal 30, and their neighbours repeat 31 to 34. A switch
	/// may list only one label per value, and ToString(30) returns just one of the names.
	/// </summary>
	znsxp = 30,
	sxhkc = 31,
	cclpk = 30,
	xjkdx = 31,
	uvalv = 32,
	pdbxv = 33,
	udvor = 34,
	wtcyh = 30,
	xajml = 31,
	bwhkj = 30,
	jchri = 31,
	hoivx = 32,
	wkhkp = 33,
	ectom = 34,
	lvxwh = 40,
	nlobc = 41,
	vwcpi = 50,
	nrxem = 51,
	tlnie = 52,
	yjpnp = 53,
	/// <summary>
	/// fdork, sysgu, jnbxe and myqgw equal 60; myfsa and qqpdx equal 61.
	/// </summary>
	fdork = 60,
	sysgu = 60,
	jnbxe = 60,
	myfsa = 61,
	myqgw = 60,
	qqpdx = 61,
	ybasl = 63,
	euqtb = 64,
	qykyb = 65,
	qntrn = 66,
	tlkmd = 80,
	wzlel = 81,
	fttxw = 82,
	hxbop = 90,
	ythjx = 91,
	clevv = 92,
	rcnju = 93,
	hvfaa = 94,
	ojyps = 95,
	ddyxy = 96,
	ubasb = 97,
	hdmtt = 98,
	jonhl = 99,
	sjtwa = 100
}
