/*
 * Keeps per-user login history in a LiteDB collection, found by lower-cased user name and deleted
 * by id. entyk builds the repository and sets up indexes under the qjbbv lock; ftmaj, under the
 * same lock, reads the record or a new one for that name, applies the update, throws on null and
 * upserts only when a different object comes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LiteDB;
using Rebex.SftpServer.Users;

namespace ralridex
{
	public partial class kdnft : hvuox< UserLoginHistory>, iopii
	{
		public static kdnft entyk( LiteDatabase database)
		{
			var repository = new kdnft( database);

			using (repository. qjbbv())
			{
				repository. kbakt();
				return repository;
			}
		}

		public void brhgd( string userName)
		{
			cxicq. Delete( new BsonValue( userName));
		}

		public UserLoginHistory xxkeu( string userName)
		{
			return cxicq. FindOne( pvgsf( userName)) ?? new UserLoginHistory( userName);
		}

		public IReadOnlyCollection< UserLoginHistory> ajumu()
		{
			return cxicq. FindAll().ToArray();
		}

		public UserLoginHistory ftmaj( string userName, Func< UserLoginHistory, UserLoginHistory> update)
		{
			using (qjbbv())
			{
				var current = xxkeu( userName);
				var updated = update( current);
				if (updated is null)
				{
					throw new InvalidOperationException();
				}
				if (!ReferenceEquals( updated, current))
				{
					cxicq. Upsert( updated);
				}
				return updated;
			}
		}
	}
}
