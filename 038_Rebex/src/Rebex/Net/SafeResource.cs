/*
 * Holds one resource value and passes it to async handlers one at a time through a RebexClient
 * queue. Each handler receives the current value, read under a lock on client, together with a
 * setter that replaces the value for later handlers. Dispose stops any handler that has not
 * started yet.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.Net
{
	class SafeResource<ResourceType> : IDisposable
	{
		private ResourceType resource;
		private readonly RebexClient client = new RebexClient();
		
		public SafeResource(ResourceType resource)
		{
			setResource(resource);
		}
		
		public ResourceType Resource { get { return getResource(); } }
		
		public void Dispose()
		{
			client.Dispose();
		}
		
		private ResourceType getResource()
		{
			lock (client)
				return resource;
		}
		
		private void setResource(ResourceType value)
		{
			lock (client) resource = value;
		}
		
		public Task ProcessResourceAsync(Func<ResourceType,FreeResourceSetter,Task> handler)
		{
			return client.RebexServerRequestAsync(() =>
			{
				// The setter writes under the same lock that reads use, so the next queued handler
				// sees the replaced value.
				FreeResourceSetter setter = new FreeResourceSetter(setResource);
				ResourceType resource;
	
				lock (client)
				{
					resource = this.resource;
				}
	
				return handler(resource, setter);
			});
		}
		
		public Task<T> ProcessResourceAsync<T>(Func<ResourceType,FreeResourceSetter,Task<T>> handler)
		{
			return client.RebexServerRequestAsync<T>(() =>
			{
				FreeResourceSetter setter = new FreeResourceSetter(setResource);
				ResourceType resource;
		
				lock (client)
				{
					resource = this.resource;
				}
		
				return handler(resource, setter);
			});
		}
		
		public delegate void FreeResourceSetter(ResourceType state);
	}
}
