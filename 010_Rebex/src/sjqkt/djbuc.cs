using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace sjqkt
{
	/// <summary>
	/// Contains <see cref="xruzl"/>'s AliasPaths and corresponding node references with hash of  <see cref="ConcurrentDictionary{TKey,TValue}"/> dictionaries.
	/// </summary>
	internal class djbuc
	{
		#region Fields (2) 

		private readonly ConcurrentDictionary<kpyfk, tgzxp> links;

		private readonly ConcurrentDictionary<kpyfk, pecot<atzyw>> directoryEntries;

		#endregion

		#region Constructors

		/// <summary>
		/// Initialize dictionary container.
		/// </summary>
		public djbuc()
		{
			this.links = new ConcurrentDictionary<kpyfk, tgzxp>();
			this.directoryEntries = new ConcurrentDictionary<kpyfk, pecot<atzyw>>();
		}

		#endregion

		#region Methods (8) 

		// Public Methods (7) 

		/// <summary>
		/// Cut off the path to longest matching removed direcotry path.
		/// Uses aliasPath as input and calculates longest key (Path) from dictioonary,
		/// which is substring of inputParameter.
		/// </summary>
		public Tuple<bool, kpyfk> cugda( kpyfk aliasPath )
		{
			//old path
			var matchPath = this.FindMatchingLinkPath( aliasPath );
			// Only a strict prefix match counts; a path equal to a link's own path is returned
			// unchanged.
			var istouched = matchPath != null && !matchPath.Equals( aliasPath );
			var newP = aliasPath;
			if ( istouched )
			{
				atzyw MyNode = this.links[matchPath].phdzl;
				// The matched link's segments are dropped and the rest is joined onto the target's
				// path, so "/a/link/x/y" with link "/a/link" pointing to "/b" becomes "/b/x/y".
				var remainder = aliasPath.nrpqx.Skip( matchPath.cvbqo() );
				newP = kpyfk.rcnyz( MyNode.xximb, remainder.ToArray()  );
			}

			return Tuple.Create( istouched, newP );
		}

		/// <summary>
		/// Cut off the path to longest matching removed direcotry path.
		/// Uses aliasPath as input and calculates longest key (Path) from dictioonary,
		/// which is substring of inputParameter.
		/// </summary>
		private kpyfk FindMatchingLinkPath( kpyfk aliasPath )
		{
			//old path
			List<kpyfk> odList = this.links.Keys.Where( aliasPath.zodey )
				.OrderBy( x => x.cvbqo() ).ToList();
			var matchPath =  odList.FirstOrDefault( );
			return matchPath;
		}

		/// <summary>
		///  Transfer (change) records to other parent - both collections links and directoryEntries
		/// </summary>
		public void qevev( atzyw transferable, kpyfk currentAliasPath, atzyw Parentnode )
		{
			// Only links are moved; other nodes are ignored.
			if ( !transferable.ijzeq )
				return;

			//update also link target
			this.asyak( transferable );
			// The node is re-registered as the given parent node, not as the moved node itself.
			this.ataec( Parentnode);
		}

		/// <summary>
		/// Single record insert.
		/// </summary>
		public void ataec( atzyw transferable )
		{
			// TryAdd keeps an existing entry, so a second link at the same path does not replace
			// the first.
			this.links.TryAdd( transferable.xximb, transferable as tgzxp );
			this.AddEntry( transferable );
		}

		private void AddEntry( atzyw transferable )
		{
			pecot<atzyw> direntList;

			//add into relation collection
			this.directoryEntries.TryGetValue( transferable.xximb.avvxn, out direntList );
			direntList = direntList ?? new pecot<atzyw>( );
			direntList.uplew( transferable );

			//update record
			this.directoryEntries.AddOrUpdate(
				transferable.xximb.avvxn,
				direntList,
				( k, v ) =>
				{
					// create copy
					pecot<atzyw> newList = new pecot<atzyw>( );
					// On a race the two lists are merged into a new list rather than changing the
					// stored one in place.
					newList.ynmkj( direntList.Union( v ) );
					return newList;
				} );
		}

		/// <summary>
		/// Get the node by alias path.
		/// </summary>
		public atzyw gozpo( kpyfk p0 )
		{
			tgzxp node;
			this.links.TryGetValue( p0, out node );

			return node;
		}

		/// <summary>
		///Remove item.
		/// </summary>
		public void asyak( atzyw p0 )
		{
			tgzxp value;
			this.links.TryRemove( p0.xximb, out value );

			this.RemoveEntry( p0 );
		}

		private void RemoveEntry( atzyw p0 )
		{
			pecot<atzyw> direntList;
			do
			{
				//get records
				if ( !this.directoryEntries.TryGetValue( p0.xximb.avvxn, out direntList ) )
					break;

				//remove item
				cbffl.wkbus( direntList.Where( x => x.xximb.Equals( p0.xximb ) ).ToArray( ), x => direntList.wasuc( x ) );

				//overwrite key
			} while ( !this.directoryEntries.TryUpdate( p0.xximb.avvxn, direntList, direntList ) );
		}

		public bool mucpt( kpyfk xximb )
		{
			return this.links.ContainsKey( xximb );
		}

		/// <summary>
		/// Get list entries.
		/// </summary>
		public IEnumerable<atzyw> ctavk( atzyw p0 )
		{
			pecot<atzyw> direntList;
			// Entries are looked up by this node's own path, so the result holds its children; an
			// unknown path gives an empty sequence.
			this.directoryEntries.TryGetValue( p0.xximb, out direntList );
			var result = direntList as IEnumerable<atzyw>;
			return result
				?? Enumerable.Empty<atzyw>();
		}

		#endregion
	}
}
