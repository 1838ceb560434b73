/*
 * Kinds of data item collection: variables, fields or chart fields.
 */
namespace ZendeLia
{
    public enum LLDataItemCollectionType
    {
        Variables = 0,Fields = 1, ChartFields = 2
    }
}
