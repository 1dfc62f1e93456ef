/*
 * Contract for registering sessions by id, with or without a remote token, removing them, and
 * finding them by token or id.
 */
using Thrift.Transport;

namespace RequestBrokerLib
{
    public interface ISessionManager
    {
        UserSession RegisterSession(int sessionId, string remoteToken);

        UserSession RegisterSession(int sessionId);

        void UnregisterSession(int sessionId);

        UserSession GetSession(string sessionToken);

        UserSession FindSession(int sessionId);

        void Start();
    }
}
