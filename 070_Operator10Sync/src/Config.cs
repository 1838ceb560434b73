namespace Operator10Sync
{
    /// <summary>
    /// Fixed names the sync services share. The sync runs inside the Operator10Agent service, so
    /// its event log entries go to the agent's source.
    /// </summary>
    public static class Config
    {
        public const string SERVICE_NAME = "Operator10AgentService";
    }
}
