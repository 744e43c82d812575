using System;
using System.IO;
using System.Collections.Generic;
using Rebex;

namespace Rebex.IO.Compression
{
	internal class ZYR : FBR<ZipShrinkProgressEventArgs>
	{
		public readonly JYR D;
		private readonly KHR tree;
		private readonly ZipItemCollection items;
		public readonly ZipItem U;
		// tables
		readonly List<YHR> headers;

		// variables
		private bool initialReadDone; // have we done the initial read?
		private uint initialCentralDirectoryLength; // [initial value from external source] cd end offset
		private bool changed; // did the archive's contents change?
		// recalculated: have we recalculated the local headers' offsets and inflator's central directory end offset?
		private bool recalculated;

		// binary search index dirty test values
		// items from those indexes and up are unsorted (dirty)
		private int dataDirtyFrom; // data start
		private int centralDirectoryDirtyFrom; // central directory start

		public ZYR( JYR owner )
		{
			this.D = owner;
			this.U = new ZipItem( YHR.GH( owner ) );
			this.headers = new List<YHR>();
			this.items = new ZipItemCollection();
			this.tree = new KHR( this );
			dataDirtyFrom = centralDirectoryDirtyFrom = int.MaxValue;
		}

		public ZipArchive N
		{
			get
			{
				return D.B;
			}
		}

		[System.Runtime.CompilerServices.IndexerName( "V" )]
		public YHR this[ int index ]
		{
			get
			{
				return headers[ index ];
			}
		}

		/// <summary>
		/// Gets number of directories and files in the archive.
		/// </summary>
		/// <remarks>
		/// Returns number of Central Directory headers.
		/// </remarks>
		public int Z
		{
			get
			{
				return headers.Count;
			}
		}

		public bool PE
		{
			get
			{
				return changed;
			}
			// Any change to the dirty state invalidates a previous recalculation.
			private set
			{
				changed = value;
				recalculated = false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the archive needs recalculation.
		/// </summary>
		/// <remarks>
		/// True if local headers offsets or inflator's central directory end offset needs recalculation.
		/// </remarks>
		public bool EE
		{
			get
			{
				return recalculated;
			}
		}

		public ArchiveOperationResult BE()
		{
			ArchiveOperationResult op = new ArchiveOperationResult();
			for ( int i = 0; i < headers.Count; i++ )
			{
				if ( headers[ i ].UY != ArchiveItemType.Directory )
				{
					op.FilesAffected++;
					op.FilesCompressedLength += headers[ i ].YB;
					op.FilesUncompressedLength += headers[ i ].HB;
				}
			}
			// table
			D.R.CE( -D.R.AE );
			D.R.ME = 0L; // file headers length
			D.R.GE = 0L; // central directory def.length
			headers.Clear();
			items.VE();
			// central directory indexes
			tree.J();
			// With every header removed, the central directory must be rewritten from the start.
			centralDirectoryDirtyFrom = 0;
			PE = true;
			return op;
		}

		public void YE()
		{
			if ( initialReadDone )
			{
				throw new ZipException( "Cannot perform operation. Initial read was already performed.", ArchiveProblemType.InternalError );
			}
			initialReadDone = true;
			// Clamps the dirty index to the header count so later loops from it never start past
			// the end of the list.
			if ( centralDirectoryDirtyFrom > headers.Count )
			{
				centralDirectoryDirtyFrom = headers.Count;
			}

			// recalc local frame sizes
			// for all except the last one
			int last = headers.Count - 1;
			for ( int i = 0; i < last; i++ )
			{
				YHR o1 = headers[ i ];
				YHR o2 = headers[ i + 1 ];
				// Each local frame except the last ends where the next header's WB begins, shifted
				// by D.R.BE.
				o1.XB( D.R.BE + o2.WB );
			}
			// the last one has its length dependant on cd offset
			if ( last >= 0 )
			{
				// No next header follows the last one, so its frame ends at the central directory
				// offset QE.
				headers[ last ].XB( D.R.QE );
			}

			if ( !N.IsReadOnly )
			{
				// correct zip20ex
				long zip20ex = 0L;
				// the directory is not empty
				if ( last >= 0 )
				{
					zip20ex = headers[ last ].MB.KW;
				}
				// When the stored last-frame end or entry count disagrees with the headers read,
				// the whole directory is marked for rewriting from index 0.
				if ( D.R.ME != zip20ex || D.R.AE != headers.Count )
				{
					D.R.ME = zip20ex;
					// correct cdDefLength
					D.R.GE = initialCentralDirectoryLength;
					D.R.CE( headers.Count - D.R.AE );
					MarkCentralDirectoryDirty( 0 );
				}
				else
				{
					// correct cdDefLength
					if ( D.R.GE != initialCentralDirectoryLength )
					{
						D.R.GE = initialCentralDirectoryLength;
						// Only the directory length differs here, so marking at headers.Count
						// triggers a rewrite without flagging any entry as dirty.
						MarkCentralDirectoryDirty( headers.Count );
					}
				}
			}

			// mark links
			for ( int i = 0; i < items.Count; i++ )
			{
				if ( items[ i ].IsLink )
					items[ i ].AE.DY( items[ i ] );
			}

			// recalculated can only be true if something was already changed during the read.
			recalculated = changed;
		}

		public ZipItem HE( YHR e )
		{
			ZipItem i = tree.M( e );
			if ( i != null )
			{
				items.UE( i );
				if ( i.AE.CY )
					WE( i.AE );
			}
			return i;
		}

		public void WE( YHR e )
		{
			if ( !e.CY )
			{
				throw new ZipException( "Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError );
			}
			// Before the initial read completes, only the expected central directory length is
			// accumulated; the totals in D.R are fixed up once in YE.
			if ( initialReadDone )
			{
				// compressed length
				D.R.ME += e.MB.HW;
				// uncompressed central directory length
				D.R.GE += e.UB;
				D.R.CE( 1L );
				MarkCentralDirectoryDirty( 0 );
			}
			else
			{
				// correct cdDefLength
				initialCentralDirectoryLength += e.UB;
			}
			// Headers read in file order usually arrive with increasing WB, so appending avoids a
			// binary search; only out-of-order entries take the insert path.
			if ( headers.Count == 0 || e.WB > headers[ headers.Count - 1 ].WB )
			{
				headers.Add( e );
			}
			else
			{
				// BinarySearch relies on headers staying sorted by WB; an exact match means two
				// central directory headers share one local header, which is treated as
				// corruption.
				int z = headers.BinarySearch( e );
				if ( z >= 0 )
				{
					throw new ZipException( "Invalid or corrupted ZIP archive.", new ZipException( "There are two central directory headers referring to the same local header.", ArchiveProblemType.CorruptedArchive ) );
				}
				z = ~z;
				headers.Insert( z, e );
				// During the initial read an out-of-order insert shifts every later header, so the
				// directory from that index on must be rewritten.
				if ( !initialReadDone )
					MarkCentralDirectoryDirty( z );
			}
		}

		void MarkDataDirty( int at )
		{
			if ( at < dataDirtyFrom )
			{
				dataDirtyFrom = at;
			}
			PE = true;
		}

		void MarkCentralDirectoryDirty( int at )
		{
			if ( at < centralDirectoryDirtyFrom )
			{
				centralDirectoryDirtyFrom = at;
			}
			PE = true;
		}

		public void FE()
		{
			MarkCentralDirectoryDirty( 0 );
		}

		public void KE( YHR n, bool updateCompressed, uint lastFileCentralDirectoryLength )
		{
			if ( !n.CY )
			{
				throw new ZipException( "Cannot perform operation. Cannot change virtual header.", ArchiveProblemType.InternalError );
			}
			if ( updateCompressed )
			{
				D.R.GE = D.R.GE + n.UB - lastFileCentralDirectoryLength;
				// A changed central directory record length affects the directory from this entry
				// on; GE is adjusted by the difference between the new and old lengths.
				MarkCentralDirectoryDirty( headers.BinarySearch( n ) );

			}
			else
			{
				MarkDataDirty( headers.BinarySearch( n ) );
			}
		}

		public bool AE( YHR e )
		{
			if ( e.GY )
			{
				throw new ZipException( "Cannot delete root directory.", ArchiveProblemType.InternalError );
			}
			if ( e.XY )
			{
				throw new ZipException( "Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError );
			}
			if ( e.UY == ArchiveItemType.Directory )
			{
				if ( ( ( KHR.FHR ) e.HE ).M > 0 )
				{
					throw new ZipException( string.Format( Rebex.MG.U, "Directory ('{0}') is not empty.", e.HH ), ArchiveProblemType.InternalError );
				}
			}
			tree.D( e );
			bool moveRemove = false;
			// virtual items not added to collection
			if ( e.CY )
			{
				// central directory length
				D.R.GE -= e.UB;
				D.R.CE( -1L );
				// keep the order
				int deletedAt = headers.BinarySearch( e );
				headers.RemoveAt( deletedAt );
				// removed last file
				if ( deletedAt == headers.Count )
				{
					// highest local frame length
					if ( headers.Count == 0 )
						D.R.ME = 0;
					else
						D.R.ME = headers[ deletedAt - 1 ].MB.KW;
					MarkCentralDirectoryDirty( 0 );
				}
				else
				{
					moveRemove = true;
					MarkCentralDirectoryDirty( deletedAt );
				}
			}

			items.NE( e.HE.J );
			e.QY();

			return moveRemove;
		}

		public ZipItemCollection JE()
		{
			return items;
		}

		public ZipItemCollection JE( string path )
		{
			return tree.N( path );
		}

		public ZipItem CE( string path )
		{
			return tree.V( path );
		}

		public void GE( YHR p )
		{
			tree.D( p );
		}

		public void SE( YHR p )
		{
			tree.L( p );
		}

		/// <summary>
		/// Creates and fills event args for Shrink method.
		/// </summary>
		/// <returns>Event args for Shrink method.</returns>
		private ZipShrinkProgressEventArgs CreateShrinkEventArgs( ArchiveOperation op )
		{
			int itemCount = 0;
			long length = 0L;
			long zipLength = 0L;
			long cdLength = 0L;

			// This pass rebuilds ME and GE from the headers and lowers the dirty indexes wherever
			// offsets are out of order or attributes need rewriting.
			for ( int i = 0; i < headers.Count; i++ )
			{
				// select the lowest item with unsorted disk offsets
				if ( headers[ i ].VH( zipLength ) )
				{
					MarkCentralDirectoryDirty( i );
				}

				// select the lowest corrupted external attributes
				if ( headers[ i ].ZH() )
				{
					MarkDataDirty( i );
				}

				if ( headers[ i ].MB.GW )
				{
					itemCount++;
					length += headers[ i ].MB.RW;
				}

				zipLength += headers[ i ].MB.RW;
				cdLength += headers[ i ].UB;
			}

			if ( D.R.ME != zipLength )
			{
				D.R.ME = zipLength;
				MarkCentralDirectoryDirty( 0 );
			}
			D.R.GE = cdLength;

			return new ZipShrinkProgressEventArgs( op, itemCount, length );
		}

		public void XE( ArchiveOperation op )
		{
			// prepare arguments for event and operation-wide variables
			ZipShrinkProgressEventArgs shrink = CreateShrinkEventArgs( op );

			// Items are tried forward, then backward, until every movable item has been processed;
			// an item can only move once its neighbours leave room for it.
			while ( shrink.ItemsTotal > shrink.ItemsProcessed )
			{
				for ( int i = 0; i < this.Z; i++ )
				{
					if ( TryMoveItem( i, shrink ) )
					{
						if ( shrink.ItemsTotal == shrink.ItemsProcessed )
						{
							return;
						}
					}
				}

				for ( int i = this.Z - 1; i >= 0; i-- )
				{
					if ( TryMoveItem( i, shrink ) )
					{
						if ( shrink.ItemsTotal == shrink.ItemsProcessed )
						{
							return;
						}
					}
				}
			}
		}

		private bool TryMoveItem( int index, ZipShrinkProgressEventArgs args )
		{
			YHR item = headers[ index ];
			if ( item.MB.GW )
			{
				if ( CanMoveItem( index ) )
				{
					args.R( item.MB.RW );

					N.NE.SA<ZipShrinkProgressEventArgs>( this, args, item.MB.IW, item.MB.AW, item.MB.EW );
					// Marking the item as processed records its new position, so it is not moved
					// again on later passes.
					item.MB.OH( item.MB.EB, item.MB.AW );	// mark as processed

					args.A( item.MB.YW );
					if ( N.KB )
					{
						N.RB( new Rebex.Threading.UC<ZipShrinkProgressEventArgs>( N.GB ), args.J() );
					}

					return true;
				}
			}
			return false;
		}

		void FBR<ZipShrinkProgressEventArgs>.L( ZipShrinkProgressEventArgs args, long position )
		{
			if ( args.I( position, N.KB ) )
			{
				N.RB( new Rebex.Threading.UC<ZipShrinkProgressEventArgs>( N.GB ), args.J() );
			}
		}

		private bool CanMoveItem( int index )
		{
			if ( index > 0 )
			{
				// The item cannot move if the previous frame still reaches past this item's target
				// start, or if this item's end would overlap the next item.
				if ( headers[ index - 1 ].MB.KW > headers[ index ].MB.EB )
				{
					return false;
				}
			}

			if ( index + 1 < headers.Count )
			{
				if ( headers[ index ].MB.CW > headers[ index + 1 ].MB.BW )
				{
					return false;
				}
			}

			return true;
		}

		public void DE( AYR mode )
		{
			if ( !initialReadDone )
			{
				throw new ZipException( "Cannot perform operation. ZIP archive was not read completely.", ArchiveProblemType.InternalError );
			}
			// Nothing is written when nothing changed or the mode is 0; dirty state is kept for a
			// later call.
			if ( !PE || mode == 0 )
			{
				return;
			}

			PE = false;
			// Entries between the two dirty marks only need their data state recalculated, because
			// their directory records remain in place.
			for ( int i = dataDirtyFrom; i < centralDirectoryDirtyFrom; i++ )
			{
				// but even processed files could take some space, so recalculate
				if ( headers[ i ].SY )
				{
					headers[ i ].LH();
				}
			}

			// When the whole directory is dirty, writing starts at the central directory offset
			// QE; otherwise it starts right after the last directory record that is still valid.
			if ( centralDirectoryDirtyFrom == 0 )
			// moving central directory to the very beginning
			{
				( ( Stream ) N.NE ).Seek(
					D.R.QE,
					SeekOrigin.Begin );
			}
			else
			// seek to the end of last unprocessed file
			{
				long seekResult =
					( ( Stream ) N.NE ).Seek(
						headers[ centralDirectoryDirtyFrom - 1 ].MY + headers[ centralDirectoryDirtyFrom - 1 ].UB,
						SeekOrigin.Begin );
			}

			for ( int i = centralDirectoryDirtyFrom; i < headers.Count; i++ )
			{
				headers[ i ].OH();
			}

			D.R.VE( true );

			if ( mode == AYR.I )
			// defrost data itself
			{
				// Data repair starts at the lower of the two dirty marks, because rewritten
				// directory entries may also need their data refreshed.
				int eqAt = Math.Min( dataDirtyFrom, centralDirectoryDirtyFrom );
				for ( int i = eqAt; i < headers.Count; i++ )
				{
					if ( headers[ i ].MB.SY )
					{
						headers[ i ].MB.LH();
					}
				}
				( ( Stream ) N.NE ).Flush();
			}

			// After a full write nothing remains dirty, so both marks move to the end of the list.
			dataDirtyFrom = centralDirectoryDirtyFrom = headers.Count;
		}
	}
}
