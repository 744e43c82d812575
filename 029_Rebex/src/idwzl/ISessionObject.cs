/*
 * Session-bound object that Initialize configures with an id, name, settings, role, log, level and
 * handlers; AddReference and Release each return an int.
 */
namespace idwzl
{
	internal interface ISessionObject
	{

		int ObjectId { get; }

		string Name { get; }

		cjbnu Log { get; }

		ftntf Settings { get; }

		bool IsServer { get; }

		void Reset();

		void Initialize(int objectId, string name, ftntf settings, bool isServer, cjbnu log, int level, exkvi<sxdbl> handlers);

		int AddReference();

		int Release();
	}
}
