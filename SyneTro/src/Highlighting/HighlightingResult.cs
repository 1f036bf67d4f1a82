/*
 * Holds a key, a line number and a text, all fixed at construction.
 */
namespace SyneTro.Highlighting
{
    public class HighlightingResult
    {
        public int Key { get; private set; }
        public int Line { get; private set; }
        public string Text { get; private set; }

        public HighlightingResult(int key, int line, string text)
        {
            Key = key;
            Line = line;
            Text = text;
        }

        public override string ToString()
        {
            return string.Format("{0,7:N0}-{1}", Line, Text);
        }

    }

}
