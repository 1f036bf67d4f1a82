/*
 * Defines an Actipro SyntaxEditor span indicator that outlines a span with a rounded border in a
 * chosen color, red by default. It sets a WhiteSmoke background and does not change the font.
 */
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using System.Drawing;

namespace SyneTro
{
    public class CustomRedSpanIndicator : SpanIndicator
    {
        private Color BoxColor;
        public CustomRedSpanIndicator() : this(Color.Red) {}

        public CustomRedSpanIndicator(Color color)
            : base("Custom")
        {
            BoxColor = color;
        }

        protected override void ApplyHighlightingStyleAdornments(HighlightingStyleResolver resolver)
        {
            resolver.ApplyBorder(BoxColor, HighlightingStyleLineStyle.Normal, HighlightingStyleBorderCornerStyle.Rounded);
        }

        /// <summary>
        /// Left empty, so this indicator adds no marks of its own in this drawing step.
        /// </summary>
        protected override void DrawMarks(PaintEventArgs e, EditorView view, Rectangle bounds, int displayLineIndex, TextRange textRange)
        {
        }

        protected override void ApplyHighlightingStyleColors(HighlightingStyleResolver resolver)
        {
            resolver.SetBackColor(Color.WhiteSmoke);
        }

        public override bool HasFontChange
        {
            get { return false; }
        }
    }
}
