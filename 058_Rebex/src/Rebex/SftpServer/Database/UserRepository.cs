using System;
using System.Threading;
using LiteDB;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Database;

/// <summary>
/// Stores user data.
/// </summary>
public class UserRepository : IDisposable
{
	private readonly UserStore _serializedAccess;
	private readonly UserLoginHistoryDb _histories;
	private readonly UserLoginRecordDb _loginRecords;

	/// <summary>
	/// Can not recover after disposing - so once it's disposed this instance is useless.
	/// </summary>
	private LiteDatabase? _db;

	/// <summary>
	/// Construct a repository located at the indicated path or, if none exists, create one there.
	/// </summary>
	/// <param name="path"></param>
	/// <exception cref="LiteException">If there is a database at the location, but it fails to load or initialize with said exception.</exception>
	/// <exception cref="ArgumentNullException"><paramref name="path"/> is 'null'.</exception>
	public UserRepository(string path)
	{
		// A null path is rejected before any database file is opened.
		_db = new LiteDatabase(path ?? throw new ArgumentNullException(nameof(path)));

		// Enums are stored as their integer values rather than names, so reordering or renumbering
		// enum members changes the meaning of stored data.
		_db.Mapper.ResolveMember = (type, member, mapper) =>
		{
			var isEnum = mapper.DataType.IsEnum;

			if (isEnum)
			{
				mapper.Serialize = (obj, _) => new BsonValue((int)obj);

				mapper.Deserialize = (v, _) => Enum.ToObject(mapper.DataType, v.AsInt32);
			}
		};

		try
		{
			// Each collection takes its own lock and builds its indexes; the history and login
			// stores must exist before UserStore because its remove callback deletes from them.
			_histories = UserLoginHistoryDb.Create(_db);
			_loginRecords = UserLoginRecordDb.Create(_db);
			_serializedAccess = UserStore.Create(_db, SerializedRemove);
		}
		catch (UnauthorizedAccessException uae)
		{
			ExceptionFactory.Raise<UnauthorizedAccessException>(uae, "failed opening {file}. Make sure you have read/write access rights to it");

			// The database is not disposed on this path, unlike the general catch below.
			throw;
		}
		catch
		{
			// Any other failure closes the database so the file is not left open by a half-built
			// instance.
			_db.Dispose();

			throw;
		}
	}

	/// <summary>
	/// Synchronized access over users.
	/// </summary>
	public IUserStore SerializedAccess => _serializedAccess;

	/// <summary>
	/// Stored login history data.
	/// </summary>
	public IUserLoginHistoryDb Histories => _histories;

	/// <summary>
	/// Stored last login data.
	/// </summary>
	public IUserLoginRecordDb LoginRecords => _loginRecords;

	/// <summary>
	/// Cleans up all resources, and closes down the database. This instance
	/// can no longer be used.
	/// </summary>
	public void Dispose() => Interlocked.Exchange(ref _db, null)?.Dispose();

	private void SerializedRemove(UserRecord obj)
	{
		// Runs before the user document is deleted, and passes the stored spelling of the id so
		// the exact-match deletes hit.
		_histories.Delete(obj.UserId);
		_loginRecords.Delete(obj.UserId);
	}
}
