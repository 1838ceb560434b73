using Operator10Sync.Models.Responses;

namespace Operator10Sync.Models.Config
{
    /// <summary>
    /// The Sync config model.
    /// </summary>
    /// <seealso cref="Base_Config" />
    public class SyncConfig : Base_Config { }
}
