/*
 * Declares an internal class that adds no logic of its own and only forwards its constructor
 * arguments to its base type.
 */
using System.Collections.Generic;
using System.Collections;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;


using System.Resources;
using ww;
namespace blhug {
internal class NodeAdapter : hhfyh.mxmek, hhfyh.ypihl, hhfyh.jhcrx, IEnumerable<hhfyh.jhcrx>, IEnumerable {

	/// <summary>
	/// If settings is omitted, null is passed on to the base constructor.
	/// </summary>
	public NodeAdapter(hhfyh.ypihl owner, hhfyh.mipoy provider, hhfyh.jhcrx node, hhfyh.dqajd settings = null)
		: base(owner, provider, node, settings)
	{ }

}; // class

} // namespace
