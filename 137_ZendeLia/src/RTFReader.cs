using System;
using System.Globalization;
using System.Text;

namespace ZendeLia
{
    /// <summary>
    /// Reads RTF text token by token. Escaped braces and backslashes (\{ \} \\) and \'hh
    /// characters come back as text; line breaks in the source are skipped.
    /// </summary>
    public class RTFReader : IDisposable
    {
        private string _text = "";
        private int _pos;

        public void LoadRTFText(string Text)
        {
            _text = Text ?? "";
            _pos = 0;
        }

        /// <summary>
        /// Returns the next token, or null at the end of the text.
        /// </summary>
        public RTFToken ReadToken()
        {
            while (_pos < _text.Length && (_text[_pos] == '\r' || _text[_pos] == '\n')) _pos++;
            if (_pos >= _text.Length) return null;

            char c = _text[_pos++];
            if (c == '{') return new RTFToken { Type = RTFTokenType.GroupStart, Key = "{" };
            if (c == '}') return new RTFToken { Type = RTFTokenType.GroupEnd, Key = "}" };
            if (c != '\\')
            {
                var sb = new StringBuilder().Append(c);
                while (_pos < _text.Length && "\\{}\r\n".IndexOf(_text[_pos]) < 0) sb.Append(_text[_pos++]);
                return new RTFToken { Type = RTFTokenType.Text, Key = sb.ToString() };
            }
            if (_pos >= _text.Length) return null;

            c = _text[_pos];
            if (!char.IsLetter(c))
            {
                _pos++;
                if (c == '\'' && _pos + 2 <= _text.Length && int.TryParse(_text.Substring(_pos, 2), NumberStyles.HexNumber, null, out int code))
                {
                    _pos += 2;
                    return new RTFToken { Type = RTFTokenType.Text, Key = ((char)code).ToString() };
                }
                if (c == '\\' || c == '{' || c == '}') return new RTFToken { Type = RTFTokenType.Text, Key = c.ToString() };
                return new RTFToken { Type = RTFTokenType.ControlWord, Key = c.ToString() };
            }

            int start = _pos;
            while (_pos < _text.Length && char.IsLetter(_text[_pos])) _pos++;
            var token = new RTFToken { Type = RTFTokenType.ControlWord, Key = _text.Substring(start, _pos - start) };
            start = _pos;
            if (_pos < _text.Length && _text[_pos] == '-') _pos++;
            while (_pos < _text.Length && char.IsDigit(_text[_pos])) _pos++;
            if (_pos > start && int.TryParse(_text.Substring(start, _pos - start), out int param))
            {
                token.HasParam = true;
                token.Param = param;
            }
            else _pos = start;
            // A single space only ends the control word and is not text.
            if (_pos < _text.Length && _text[_pos] == ' ') _pos++;
            return token;
        }

        public void Dispose() { }
    }
}
