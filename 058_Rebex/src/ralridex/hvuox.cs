using System;
using System.Linq;
using LiteDB;
using Rebex.SftpServer.Users;

namespace ralridex
{
	public abstract class hvuox< T>
	{
		private const string UserNameIndex = "ix_Username";
		private const string LowerIdExpression = "LOWER($._id)";
		private const string IdField = "_id";

		protected readonly LiteCollection< T> cxicq;
		protected readonly Func< LockControl> qjbbv;

		protected hvuox( LiteCollection< T> collection, Func< LockControl> lockFactory)
		{
			cxicq = collection;
			qjbbv = lockFactory;
		}

		/// <summary>
		/// Lowercases the name so lookups match the lowercased index expression case-insensitively.
		/// </summary>
		protected static Query pvgsf( string userName)
		{
			return Query.EQ( "_Username", userName.ToLowerInvariant());
		}


		/// <summary>
		/// Drops every index except "_Username" and the primary id index, then rebuilds "_Username" when it is missing or its
		/// expression differs from LOWER($._id), keeping it unique.
		/// </summary>
		protected void kbakt()
		{
			var indexes = cxicq. GetIndexes().ToArray();
			ftjgp( indexes);
			var existing = indexes.SingleOrDefault( index => index.Field == "_Username");
			if (existing is null || existing.Expression != LowerIdExpression)
			{
				if (existing is not null)
				{
					cxicq.DropIndex( existing. Field );
				}
				var unique = true; // always unique
				// A unique index on the lowercased id means two names differing only in case
				// cannot both be stored.
				cxicq.EnsureIndex( "_Username", LowerIdExpression, unique);
			}
		}

		private void ftjgp( IndexInfo[] indexes){
			var keptIndexes = new[] { "_Username", IdField };
			foreach (var index in indexes.Where( info => !keptIndexes.Contains( info. Field) && info. Field != "_Username"))
			{
				cxicq.DropIndex( index.Field);
			}
		}
	}
}
