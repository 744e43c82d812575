/*
 * Owns one LiteDB database file and the three providers built on it, for login history, group
 * entities and user accounts. The constructor opens the file, makes enums persist as their int
 * value, then creates the providers. The user-account provider receives Remove, so deleting an
 * account also deletes that username's login history and entity records. Dispose closes the
 * database at most once.
 */
using System;
using System.Threading;
using LiteDB;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.LiteDB
{
	public class LiteDbStorageInstance : IDisposable
	{
		private LiteDatabase? _database;

		private readonly EntityProvider _groupProvider;
		private readonly UserLoginHistoryProvider _wrongUserProvider;
		private readonly UserAccountProvider _userProvider;

		public LiteDbStorageInstance(string filename)
		{
			_database = new LiteDatabase(filename ?? throw new ArgumentNullException(nameof(filename)));
			// An enum member whose value is 2 is stored as BSON int 2 and read back through
			// Enum.ToObject on the member's declared type.
			_database.Mapper.ResolveMember = (_, _, mapper) =>
			{
				if (mapper.DataType.IsEnum)
				{
					mapper.Serialize = (obj, _) => new BsonValue((int)obj);
					mapper.Deserialize = (val, map) => Enum.ToObject(mapper.DataType, (int)val);
				}
			};

			try
			{
				// The two providers that Remove uses are created before the user provider that is
				// given Remove.
				_wrongUserProvider = UserLoginHistoryProvider.CreateProvider(_database);
				_groupProvider = EntityProvider.CreateProvider(_database);
				_userProvider = UserAccountProvider.CreateProvider(_database, Remove);
			}
			catch (UnauthorizedAccessException ex)
			{
				// A permission failure is logged as fatal and then rethrown.
				StartupLog.Fatal(ex, "Cannot create database. We do not have enough permission to create {filename} database. Maybe service cannot be started by fewer privileges user. Or user does not have permission to read {directoryPath} directory, or to write to {filePath} file");
				throw;
			}
			catch
			{
				// Any other failure disposes the database before rethrowing, so a half-built
				// instance does not keep the file open.
				_database.Dispose();
				throw;
			}
		}

		public IUserAccountProvider? Users
		{
			get { return _userProvider; }
		}

		public IUserLoginHistoryProvider? WrongUsers
		{
			get { return _wrongUserProvider; }
		}

		public IEntityProvider? GroupsProvider
		{
			get { return _groupProvider; }
		}

		public void Dispose()
		{
			// Interlocked.Exchange nulls the field atomically, so repeated or concurrent Dispose
			// calls dispose the database only once.
			var database = Interlocked.Exchange(ref _database, null);

			if (database == null) return;

			database.Dispose();
		}

		void Remove(UserAccount user) // remove user
		{
			var refUser = _wrongUserProvider;
			var username = user.Username;

			refUser?.RemoveLockout(username);
			_groupProvider.RemoveEntity(user.Username);
		}
	}
}
