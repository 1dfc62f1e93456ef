namespace Protocol
{
    /// <summary>
    /// Goes on the wire as a 32-bit integer; the values are the contract with peers.
    /// </summary>
    public enum ActionCode
    {
        IDLE = 0,
        SCAN = 1,
        SHUTDOWN = 2,
        FAILED = 3,
    }
}
