/*
 * Declares ctevh, a lemzq subclass that is enumerable as qqwff items and adds nothing beyond its
 * constructor.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Rebex;
using Rebex.FileSystem;
using Rebex.IO;
namespace okrfd
{
	class ctevh : lemzq, qzqqm, qqwff, IEnumerable<qqwff>, IEnumerable
	{
		/// <summary>
		/// All four arguments go to lemzq unchanged, and options is null when omitted.
		/// </summary>
		public ctevh(qzqqm owner, hmhfm path, qqwff parent, zudyw options = null) : base(owner, path, parent, options) { }
	}
}
