namespace ZendeLia
{
    public enum RTFTokenType
    {
        Text,
        ControlWord,
        GroupStart,
        GroupEnd
    }

    /// <summary>
    /// One piece of RTF read by RTFReader: a run of text, a control word with its optional numeric
    /// parameter, or a group brace.
    /// </summary>
    public class RTFToken
    {
        public RTFTokenType Type;
        public string Key = "";
        public bool HasParam;
        public int Param;
    }
}
