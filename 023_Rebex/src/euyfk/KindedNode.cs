/*
 * Abstract node base that lets subclasses declare their kind as a property.
 */
using hybos;
using msrltf.cflce;
using plflmcs;
using ryfsgsec.ckfho;
using twt.weyjt;

namespace euyfk
{
	internal abstract class KindedNode : NodeBase
	{
		public abstract NodeKind Kind { get; }

		public KindedNode(NodeOwner owner, NodeContext context) : base(owner, context)
		{
		}

		/// <summary>
		/// Forwards to Kind, so subclasses override only that property.
		/// </summary>
		public override NodeKind GetKind()
		{
			return Kind;
		}
	}
}
