/*
 * Two-valued kind; Primary is first, so a default value is Primary.
 */
namespace isowr;

internal enum ObjectKind
{
	Primary,

	Secondary
}
