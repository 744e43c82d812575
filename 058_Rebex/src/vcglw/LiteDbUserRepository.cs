/*
 * Opens one LiteDB file and builds the user, login-history and database-config repositories on it,
 * handing them out as interfaces. The constructor first installs a mapper hook that stores enum
 * members as integers, then creates the three repositories. The user repository gets
 * OnUserRemoved, so deleting a user also deletes the login history and database config stored
 * under that username. Dispose releases the database at most once.
 */
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using System.Threading;
using JetBrains.Annotations;
using LiteDB;

namespace vcglw;

public class LiteDbUserRepository: IDisposable
{
	private LiteDatabase? database;
	private readonly DatabaseConfigRepository databaseConfigRepository;
	private readonly UserLoginHistoryRepository userLoginHistoryRepository;
	private readonly UserRepository userRepository;

	public LiteDbUserRepository([NotNull] string userfileName)
	{
		// A null file name throws before any database is opened.
		this.database = new LiteDatabase(userfileName ?? throw new ArgumentNullException(nameof(userfileName)));
		// Only members whose data type is an enum are changed: a value with underlying number 2 is
		// stored as 2 and cast back to the enum on read.
		this.database.Mapper.ResolveMember = (type, member, mapper) =>
		{
			if (mapper.DataType.IsEnum)
			{
				mapper.Serialize = (obj, _) => new BsonValue((int) obj);
				mapper.Deserialize = (bson, _) => Enum.ToObject(mapper.DataType, (int) bson);
			}
		};


		try
		{
			this.userLoginHistoryRepository = UserLoginHistoryRepository.Create(database);
			this.databaseConfigRepository = DatabaseConfigRepository.Create(database);
			// The other two repositories are assigned first, so OnUserRemoved finds both fields
			// set when it is later invoked.
			this.userRepository = UserRepository.Create(database, this.OnUserRemoved);
		}
		catch (UnauthorizedAccessException x)
		{
			// Access failures are logged before being rethrown.
			UiLog.Error(x, "Cannot access users database");
			throw;
		}
		catch
		{
			// Any other failure disposes the opened database before rethrowing.
			this.database.Dispose();
			throw;
		}
	}

	public IUserRepository Users => userRepository;
	public IUserLoginHistoryRepository LoginHistory => userLoginHistoryRepository;
	public IDatabaseConfigRepository DatabaseConfigs => databaseConfigRepository;

	public void Dispose()
	{
		// Exchange swaps in null atomically, so repeated or concurrent Dispose calls dispose the
		// database only once.
		LiteDatabase? database = Interlocked.Exchange(ref this.database, null);
		database?.Dispose();
	}

	private void OnUserRemoved(User user)
	{
		this.userLoginHistoryRepository.Remove(user.Username);
		this.databaseConfigRepository.Remove(user.Username);
	}
}
