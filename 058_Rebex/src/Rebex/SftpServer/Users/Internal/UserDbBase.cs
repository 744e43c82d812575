/*
 * Base for the LiteDB user stores: holds the collection and a writer-lock factory, and keeps a
 * unique index over the lowercased _id so that Query finds user names case-insensitively.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using LiteDB;

namespace Rebex.SftpServer.Users.Internal
{
	abstract class UserDbBase<T>
	{
		const string UsernameIndexName = "ix_Username";
		const string UsernameIndexExpression = "LOWER($._id)";
		const string IdField = "_id";

		protected readonly LiteCollection<T> entities;
		protected readonly Func<LockControl> getWriterLock;

		protected UserDbBase(LiteCollection<T> entities, Func<LockControl> getWriterLock)
		{
			this.entities = entities;
			this.getWriterLock = getWriterLock;
		}

		/// <summary>
		/// Lowercases with the invariant culture to match LOWER in the index expression.
		/// </summary>
		protected static Query Query(string userName) => LiteDB.Query.EQ(UsernameIndexName, userName.ToLowerInvariant());

		protected void EnsureIndexes()
		{
			void DropSuspiciousIndexes(IndexInfo[] existingIndexes)
			{
				var allWellFormedIndexes = new[] 
				{ 
					UsernameIndexName
				};

				foreach (var index in existingIndexes.Where(i => !allWellFormedIndexes.Contains(i.Field) && i.Field != IdField))
					entities.DropIndex(index.Field);
			}

			var existingIndexes = entities.GetIndexes().ToArray();
			DropSuspiciousIndexes(existingIndexes);

			var indexInfo = existingIndexes.SingleOrDefault(i => i.Field == UsernameIndexName);
			if (indexInfo != null && indexInfo.Expression == UsernameIndexExpression)
				return;
			if (indexInfo != null)
				entities.DropIndex(indexInfo.Field);

			var uniqueId = true;
			// Unique over lowercased names, so "Alice" and "alice" cannot both be stored.
			entities.EnsureIndex(UsernameIndexName, UsernameIndexExpression, uniqueId);
		}
	}
}
