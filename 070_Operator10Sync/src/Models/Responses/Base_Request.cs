namespace Operator10Sync.Models.Responses
{
    /// <summary>
    /// The Base Request model.
    /// This will be used for all `API` requests
    /// </summary>
    public class Base_Request
    {
        /// <summary>
        /// Gets or sets the account number.
        /// </summary>
        public string AccountNumber { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the authorization factor.
        /// </summary>
        public string AuthorizationFactor { get; set; } = string.Empty;

        /// <summary>
        /// Sent with each request, copied from the config's AppType.
        /// </summary>
        public string AppType { get; set; } = string.Empty;


    }
}
