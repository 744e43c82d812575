// Written from its callers (oouxk, wcuae, ossnn, gbxxm): what a path is matched as, as Rebex.IO.FileSetMatchMode has it under plain names.
namespace przdo
{
	public enum vjist
	{
		/// <summary>Matched as a file.</summary>
		rqssf = 1,

		/// <summary>Matched as a folder.</summary>
		qggir = 2,

		/// <summary>Whether a folder is walked into.</summary>
		daeyt = 3,
	}
}
