/*
 * Pairs display text with an arbitrary payload, so list controls show Text through ToString while
 * code reads or compares Tag.
 */
namespace ZendeLia
{
    public class ComboBoxItem
    {
        public ComboBoxItem(string Text) : this(Text, null) { }
        public ComboBoxItem(string Text, object Tag)
        {
            this.Text = Text;
            this.Tag = Tag;
        }

        public string Text { get; set; }
        public object Tag { get; set; }

        /// <summary>
        /// The static Equals accepts a null Tag or Value.
        /// </summary>
        public bool TagEquals(object Value)
        {
            return Equals(Tag, Value);
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
