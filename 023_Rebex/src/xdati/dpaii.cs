namespace xdati{internal abstract class ValueNode:gzmnp{public abstract ffovy GetValue();public ValueNode(imlnb owner,zbeat context):base(owner,context){}}}
