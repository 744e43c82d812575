/*
 * Public flag set in which each nonzero member is a distinct single bit, so any combination splits
 * back uniquely; dlblu (0) means no flag is set.
 */
namespace qkgxu;

[global::System.Flags]
public enum kqqxf : int
{
	dlblu = 0,
	jqtek = 1,
	uuoty = 2,
	usmrs = 256,
	bcwlk = 512,
	ejiek = 1024,
	vyrkm = 2048,
	pokqp = 4096,
	bwxrf = 8192,
	tddaa = 32768,
	lldxk = 65536,
	eltza = 131072,
	dafsg = 262144,
	datty = 524288,
	gskdd = 1048576,
	yivuo = 2097152,
	fpjgp = 4194304,
	nfhfn = 8388608,
	lnpvt = 16777216,
}
