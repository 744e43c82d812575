/*
 * Opens a LiteDB database, stores enum members as integers, and builds login-history,
 * failed-attempt and user-store repositories over it, handing the user store utcux, which deletes
 * a user's history and failed-attempt records by name.
 */
using System;
using System.Threading;
using LiteDB;
using Rebex.SftpServer.Users;

namespace ralridex
{
	public class ezjuy: IDisposable
	{
		private LiteDatabase? database;
		private readonly nefph failedAttempts;
		private readonly kdnft loginHistory;
		private readonly czici userStore;

		public ezjuy( string databasePath)
		{
			database= new LiteDatabase( databasePath ?? throw new ArgumentNullException(nameof(databasePath)));

			database.Mapper.ResolveMember = (type, member, memberMapper) =>
			{
				if (memberMapper.DataType.IsEnum)
				{
					memberMapper.Serialize = ( value, bsonMapper) => new BsonValue( (int)value);
					memberMapper.Deserialize = ( bson, bsonMapper) => Enum.ToObject( memberMapper.DataType, (int)bson);
				}
			};

			// An access-denied failure is logged and rethrown with the database left open; any
			// other failure disposes it first.
			try
			{
				loginHistory = kdnft. entyk( database);
				failedAttempts = nefph. oeczh( database);
				userStore = czici. qwtkk( database, utcux);
			}
			catch (UnauthorizedAccessException exception)
			{
				vzvft.ydbay( exception, "Cannot access database file: {dbFile}");
				throw;
			}
			catch
			{
				database. Dispose();
				throw;
			}
		}

		public uawhl jlauc => userStore;
		public iopii wjklq => loginHistory;
		public djtku xrvsn => failedAttempts;

		public void Dispose()
		{
			// Swapping in null atomically means only the first Dispose call disposes the database.
			var current = Interlocked.Exchange( ref database, null);
			current?. Dispose();
		}

		private void utcux( crwyx user)
		{
			var history = loginHistory;
			var userName = user.twsej;
			history. brhgd( userName);
			failedAttempts. xxlwo( user.twsej);
		}
	}
}
