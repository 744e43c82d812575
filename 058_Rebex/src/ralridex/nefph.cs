/*
 * Keeps failed-attempt records as raw BsonDocuments, converting them to and from pypzg through
 * qasdi. Under the qjbbv lock, glprw reads the record (null when absent), applies the update,
 * throws on a null result and upserts only a different object.
 */
using System;
using LiteDB;

namespace ralridex;

public partial class nefph: hvuox< BsonDocument>, djtku
{
	public static nefph oeczh( LiteDatabase database)
	{
		var repository = new nefph( database);

		using (repository. qjbbv())
		{
			repository. kbakt();
			return repository;
		}
	}

	public pypzg? fxgks( string userName)
	{
		var document = cxicq. FindOne( pvgsf( userName));
		return document is not null ? qasdi. dontn( document) : null;
	}

	public pypzg glprw( string userName, Func< pypzg?, pypzg> update)
	{
		using (qjbbv())
		{
			var current = fxgks( userName);
			var updated = update( current);
			if (updated is null)
			{
				throw new InvalidOperationException();
			}
			if (!ReferenceEquals( updated, current))
			{
				cxicq. Upsert( qasdi. hcsrg( updated));
			}
			return updated;
		}
	}

	public void xxlwo( string userName)
	{
		cxicq. Delete( new BsonValue( userName));
	}

	public static class qasdi
	{
		public static BsonDocument hcsrg(pypzg attempt)
		{
			// The user name fills both _id, so xxlwo can delete by name, and _Username; the last
			// attempt is stored in UTC, or null when zdkjj yields no DateTime.
			return new BsonDocument
			{
				["_id"] = attempt.mkmep,
				["_Username"] = attempt.mkmep,
				["LastAttemptTime"] = zqquc. zdkjj( attempt.kxlll, time => time.ToUniversalTime()) is DateTime lastAttempt ? (BsonValue)lastAttempt : null
			};
		}

		public static pypzg dontn(BsonDocument document)
		{
			// Stored times come back converted to local time.
			return new pypzg( (string)document[ "_Username"])
			{
				kxlll = zqquc. zdkjj( rdkgv. dwgul( document[ "LastAttemptTime"]), time => time.ToLocalTime())
			};
		}
	}
}
