/*
 * Per-session object id, name, log, settings and server flag. Initialize takes these values plus a
 * parent object id and handlers, and AddReference and ReleaseReference each return an int.
 */
namespace cwyxj
{
    internal interface ISessionInfo
  {
    int ObjectId
    {
      get;
    }

    string Name
    {
      get;
    }

    lgsil Log
    {
      get;
    }

    mmtyq Settings
    {
      get;
    }

    bool IsServer
    {
      get;
    }

    void Reset();

    void Initialize(int objectId, string name, mmtyq settings, bool isServer, lgsil log, int parentObjectId, glipp<lfhig> handlers);

    int AddReference();

    int ReleaseReference();
  }
}
