/*
 * Opens one LiteDB file and builds the user, login-history and user-state stores on it, wiring
 * user deletion to remove that user's history and state records. Disposing the set disposes the
 * shared database.
 */
using System;
using System.Threading;
using LiteDB;

namespace Rebex.SftpServer.Users.Internal
{
	class UserDatabaseSet : IDisposable
	{
		LiteDatabase? database;
		readonly UserStateDb userStates;
		readonly UserLoginHistoryDb loginHistory;
		readonly BsonDocumentSftpUserDb users;

		public UserDatabaseSet(string userfileName)
		{
			database = new LiteDatabase(userfileName ?? throw new ArgumentNullException(nameof(userfileName)));
			// Every enum member LiteDB maps is stored as its int value and rebuilt with
			// Enum.ToObject, matching the ints the hand-written serializers use.
			database.Mapper.ResolveMember = (type, member, memberMapper) =>
			{
				if (!memberMapper.DataType.IsEnum)
					return;

				memberMapper.Serialize = (value, mapper) => new BsonValue((int)value);
				memberMapper.Deserialize = (bsonValue, mapper) => Enum.ToObject(memberMapper.DataType, bsonValue.AsInt32);
			};

			try
			{
				loginHistory = UserLoginHistoryDb.Create(database);
				userStates = UserStateDb.Create(database);
				users = BsonDocumentSftpUserDb.Create(database, DeleteUserRecords);
			}
			catch (UnauthorizedAccessException ex)
			{
				// Access denial is logged and rethrown; other failures close the file before
				// rethrowing.
				ExceptionLogger.Logged(ex, "Access to the user database file was denied.");
				throw;
			}
			catch
			{
				database.Dispose();
				throw;
			}
		}

		public ISftpUserDatabase Users => users;

		public IUserLoginHistoryDatabase LoginHistory => loginHistory;

		public IUserStateDatabase UserStates => userStates;

		public void Dispose()
		{
			// Exchange lets only the first Dispose call see the database; later calls get null and
			// do nothing.
			var db = Interlocked.Exchange(ref database, null);
			db?.Dispose();
		}

		void DeleteUserRecords(UserAccount user)
		{
			loginHistory.Delete(user.Username);
			userStates.Delete(user.Username);
		}
	}
}
