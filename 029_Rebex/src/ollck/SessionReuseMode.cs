/*
 * Has no Flags attribute; Always is 4, so Default counts up to 5.
 */
using Rebex;

namespace ollck;

public enum SessionReuseMode
{
	None,

	Never,

	Once,

	Always = 4,

	Default
}
