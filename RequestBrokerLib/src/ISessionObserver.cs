/*
 * Callback contract for being told that a session, given by id, has logged off.
 */
namespace RequestBrokerLib
{
    public interface ISessionObserver
    {
        void OnSessionLogoff(int sessionId);
    }
}
