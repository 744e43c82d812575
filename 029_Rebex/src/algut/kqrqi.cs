/*
 * Public cloneable set of read-write settings. ICloneable.Clone returns object, so callers must
 * cast the copy back to kqrqi.
 */
using Rebex.Common;

namespace algut;

public interface kqrqi : System.ICloneable
{
	bool fkzld {get; set;}

	mhsgu jswwu {get; set;}

	tsnvh zbeko {get; set;}

	rvryp zpvzx {get; set;}

	kncrg ywomw {get; set;}

	bool bpguo {get; set;}

	bool licjl {get; set;}

	bool wfxgu {get; set;}

	bool rzabq {get; set;}

	bool hvbuh {get; set;}

	bool bctsa {get; set;}

	Rebex.IO.ChecksumAlgorithm ahxvx {get; set;}
}
