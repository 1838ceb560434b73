/*
 * Alpha code row read from the local data service and uploaded.
 */
namespace Operator10Sync.Models.DTOs
{
    public class DTO_AlphaCodeRecord
    {
        public int ID { get; set; }
        public string AlphaName { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
    }
}
