using System.Collections.Generic;
using Operator10Sync.Models.Bases;

namespace Operator10Sync.Models.Responses
{
    /// <summary>
    /// A generic Response model typed for an `Object` defined by `T`
    /// This will be used for all `API` responses returning a `Object` defined by `T`
    /// </summary>
    public class Records_Response<T> : Base_Response
    {
        public List<T> Records { get; set; } = new List<T>();
    }
}
