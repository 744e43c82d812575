namespace Rebex.SftpServer.SqlLite;

using System;
using System.Threading;
using LiteDB;
using Rebex.SftpServer.Logging;
using Rebex.SftpServer.Users;

/// <summary>
/// Partially implements database as lite database storage including indexes, documents etc.
/// </summary>
public class DbLiteUserDatabase : IDisposable
{
	internal LiteDatabase userDatabase;

	private readonly DbLiteUserLocks _dbLiteUserLocks;
	private readonly DbLiteUserLoginHistory _dbLiteUserLoginHistory;
	private readonly DbLiteUsers _dbLiteUsers;

  /// <summary>
  /// Initializes a new instance of the <see cref="DbLiteUserDatabase"/> class.
  /// </summary>
  /// <param name="name">The name.</param>
	public DbLiteUserDatabase(string name)
	{
    this.userDatabase = new LiteDatabase(name ?? throw new ArgumentNullException(nameof(name)));
    // Enums are stored as their integer values and converted back to the member's enum type when
    // read.
    this.userDatabase.Mapper.ResolveMember = (type, info, mapper) =>
    {
      if (mapper.DataType.IsEnum)
      {
        mapper.Serialize = (value, _) => new BsonValue((int)value);
        mapper.Deserialize = (value, _) => Enum.ToObject(mapper.DataType, (int)value);
      }
    };

    // first, invalidate database and fix indexes
    DbLiteIndexFixer.RegisterBsonMapperTypeInit(this.userDatabase);

    try
		{
      this._dbLiteUserLoginHistory = new DbLiteUserLoginHistory(this.userDatabase);
      this._dbLiteUserLocks = new DbLiteUserLocks(this.userDatabase);
      // The user store calls back here when a user is removed, so that user's history and lock are
      // deleted too.
      this._dbLiteUsers = new DbLiteUsers(this.userDatabase, this.UserLockRemoved);
		}
		catch (UnauthorizedAccessException ex)
		{
      // Access errors are logged and rethrown without disposing the database.
      SftpServerLogEvents.Log(ex, "User database");
			throw;
		}
		catch
		{
			// Any other failure disposes the database before rethrowing, so the file is not left
			// open.
			this.userDatabase.Dispose();
			throw;
		}
	}

	/// <summary>
	/// Gets the database store for all (fs and database) user definitions.
	/// </summary>
	public IDbLiteUsers UsersStore => this._dbLiteUsers;

	/// <summary>
	/// Gets the user login history store.
	/// </summary>
	public IUserLoginHistory UserLoginHistoryStore => this._dbLiteUserLoginHistory;

	/// <summary>
	/// Gets the user lock store.
	/// </summary>
	public IUserLocks UserLockStore => this._dbLiteUserLocks;

	/// <inheritdoc />
	public void Dispose()
	{
    // Exchange makes disposal run once, even if Dispose is called again or from several threads.
    var database = Interlocked.Exchange(ref this.userDatabase, null);
    database?.Dispose();
	}

	private void UserLockRemoved(FsUserDefinition definition)
	{
    var username = definition.Username;
    this._dbLiteUserLoginHistory.RemoveUserHistory(username);
    this._dbLiteUserLocks.RemoveByUsername(definition.Username);
	}
}
