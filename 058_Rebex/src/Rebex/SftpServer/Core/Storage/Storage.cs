/*
 * Opens a LiteDB file, registers integer mapping for enums, runs the index migration and then
 * builds the login history, user lock and user record stores over the same database. The user
 * records store receives a callback into this class that deletes both the login history and the
 * lock entry for a given user. Dispose clears the database field atomically.
 */
using LiteDB;
using System;
using System.Threading;
using Rebex.SftpServer.Core.Users;
using Rebex.SftpServer.Logging;
using Rebex.SftpServer.Users;
using Serilog;

#nullable enable

namespace Rebex.SftpServer.Core.Storage
{
	/// <summary>
	/// Encapsulates data stores.
	/// </summary>
	public class Storage : IDisposable
	{
		internal LiteDatabase? _nullableDb;

		private readonly UserRecords _userRecords;
		private readonly StorageLoginTracker _loginTracker;
		private readonly StorageUserLocks _userLocks;

		/// <summary>
		/// Creates storage object.
		/// </summary>
		public Storage(string filename)
		{
			_nullableDb = new LiteDatabase(filename ?? throw new ArgumentNullException(nameof(filename)));
			// Every enum member is stored as its integer value and read back with Enum.ToObject.
			// Stored documents therefore depend on the enum's numeric values rather than its
			// names, so renumbering an enum changes how existing records read.
			_nullableDb.Mapper.ResolveMember = (type, memberInfo, memberMapper) =>
			{
				if (memberMapper.DataType.IsEnum)
				{
					memberMapper.Serialize = (value, mapper) => new BsonValue((int)value);
					memberMapper.Deserialize = (value, mapper) =>
						Enum.ToObject(memberMapper.DataType, (int)value);
				}
			};

			Migration.Migrate(_nullableDb);

			try
			{
				_loginTracker = new StorageLoginTracker(_nullableDb);
				_userLocks = new StorageUserLocks(_nullableDb);
				_userRecords = new UserRecords(_nullableDb, RemoveLoginTracker);
			}
			catch (UnauthorizedAccessException ex)
			{
				LogHelper.Fatal(ex, "UnauthorizedAccessException when creating database");
				throw;
			}
			catch
			{
				// Any failure other than UnauthorizedAccessException while building the stores
				// closes the database before rethrowing.
				_nullableDb.Dispose();
				throw;
			}
		}

		/// <summary>
		/// User accounts.
		/// </summary>
		public IUserRecords UserRecords => _userRecords;

		/// <summary>
		/// Information about recent user logins.
		/// </summary>
		public ILoginTracker LoginTracker => _loginTracker;

		/// <summary>
		/// Locking information about user accounts.
		/// </summary>
		public IUserLocks UserLocksTracker => _userLocks;

		/// <inheritdoc />
		public void Dispose()
		{
			// Interlocked.Exchange takes and clears the field in one step, so repeated or
			// concurrent Dispose calls dispose the database at most once.
			var db = Interlocked.Exchange(ref _nullableDb, null);
			db?.Dispose();
		}

		/// <summary>
		/// Passed to UserRecords in the constructor; removes the login history and lock entries
		/// keyed by the user's LoginName.
		/// </summary>
		private void RemoveLoginTracker(UserRecord userRecord)
		{
			var userName = userRecord.LoginName;

			_loginTracker.Remove(userName);
			_userLocks.Remove(userRecord.LoginName);
		}
	}
}
