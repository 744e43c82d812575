#if !( NET20 || NET35 )
#endif

namespace Rebex
{
	internal enum ChangeKind
	{
		Add,
		Remove,
		Replace,
		Move,
		Reset,
		Clear,
		Insert,
	}
}
