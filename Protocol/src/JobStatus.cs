namespace Protocol
{
    /// <summary>
    /// Goes on the wire as a 32-bit integer; the values are the contract with peers.
    /// </summary>
    public enum JobStatus
    {
        JOB_UNKNOWN = 0,
        JOB_PENDING = 1,
        JOB_INPROGRESS = 2,
        JOB_READY = 3,
    }
}
