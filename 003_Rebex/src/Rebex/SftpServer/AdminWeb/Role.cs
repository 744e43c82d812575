/*
 * Plain role record holding an identifier and a name, with no behavior.
 */
namespace Rebex.SftpServer.AdminWeb
{
	public class Role
	{
		public string Id { get; set; }

		public string Name { get; set; }
	}
}
