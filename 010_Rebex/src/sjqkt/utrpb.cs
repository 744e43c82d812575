/*
 * Contract taking an ftkuq provider through yjmfe, plus three parameterless operations.
 */
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;

namespace sjqkt
{
	internal interface utrpb
	{
		void yjmfe(ftkuq provider);

		void dskos();

		void jdiis();

		void hofnw();
	}
}
