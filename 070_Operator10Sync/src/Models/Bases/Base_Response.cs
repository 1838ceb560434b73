/*
 * Common API reply body: a status code plus error and info string lists, each empty rather than
 * null by default.
 */
using System.Collections.Generic;

namespace Operator10Sync.Models.Bases
{
    /// <summary>
    /// The Base Response model.
    /// </summary>
    public class Base_Response
    {
        public int StatusCode { get; set; } = 0;
        public List<string> Errors { get; set; } = new List<string>();
        public List<string> Info { get; set; } = new List<string>();

    }
}
