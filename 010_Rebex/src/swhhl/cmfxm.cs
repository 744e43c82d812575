/*
 * Contract that formats an owner of any type as a string; gelya uses it to make default drive
 * names.
 */
namespace swhhl {
	interface cmfxm {
		string Format<TA>(TA owner);
	}
}
