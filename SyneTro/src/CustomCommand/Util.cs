/*
 * Converts between character offsets and display columns for the edit commands.
 * GetRealDisplayDocumentCharacter and GetViewCharacterToDocumentCharacter walk a line in chunks of
 * up to TabSize characters using the same widths: a chunk closed by a tab counts TabSize columns
 * and an OtherLetter counts two. The first maps an offset to a column, and the second maps a
 * column back to an offset. SelectedCharacterColumnLength measures the selection's width through
 * the view's own column calculation.
 */
using System;
using System.Linq;

using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Commands;

namespace SyneTro.CustomCommand
{
    public static class Util
    {

        /// <summary>
        /// Turns a document position into a display column. A tab runs to the next tab stop, an
        /// OtherLetter counts as 2 and anything else counts as 1. Any virtual space past the line
        /// end is added back.
        /// </summary>
        public static int GetRealDisplayDocumentCharacter(EditCommandContext context, DocumentPosition documentPosition, EditPosition editPosition)
        {
            int line = documentPosition.Line;
            int character = documentPosition.Character;
            // This is the distance from the line end to the caret in virtual space, and it is zero
            // when the position lies within the text.
            int vc = editPosition.Character - documentPosition.Character; // 가상 컬럼

            string text = string.Empty;

            // For a line past the end of the document, the edit column is returned as it stands.
            if (editPosition.Line >= context.Document.Lines.Count)
            {
                return editPosition.Character;
            }

            // Offset 0 is column 0, plus any virtual space.
            if (character < 1) return character + vc;

            int tabSize = context.Document.TabSize;
            text = context.Document.Lines[line].Text;

            int fixCharacter = 0;

            for (int ci = 0; ci < text.Length; )
            {
                int charSize = 0;
                int i = 0;
                // Example: for the text "a", tab, "b" with tabSize 4 and offset 3, the first chunk
                // holds "a" and the tab and counts 4, and the second holds "b" and counts 1,
                // giving column 5.
                for (i = 0; i < tabSize; i++)
                {
                    char chr = text[ci + i];
                    if (chr == '\t')
                    {
                        charSize = tabSize;
                        break;
                    }
                    if (Char.GetUnicodeCategory(chr) == System.Globalization.UnicodeCategory.OtherLetter)
                    {
                        charSize += 2;
                    }
                    else
                    {
                        charSize += 1;
                    }

                    // Stops at the character just before the requested offset, or when the chunk
                    // reaches tabSize characters.
                    if (ci + i + 1 >= character || i + 1 >= tabSize)
                    {
                        break;
                    }
                }
                fixCharacter += charSize;
                ci += (i + 1);

                if (ci >= character)
                {
                    break;
                }
            }
            return fixCharacter + vc;
        }

        public static int GetViewCharacterToDocumentCharacter(string text, int character, int tabSize)
        {
            // Column 0 and below pass through unchanged.
            if (character < 1) return character;

            int dc = 0; // document character

            int vi = 0;
            int i = 0;
            while (i < text.Length)
            {
                int charSize = 0;
                int s = 0;
                for (s = 0; s < tabSize; s++)
                {
                    char chr = text[i + s];
                    if (chr == '\t')
                    {
                        charSize = tabSize;
                        break;
                    }
                    if (Char.GetUnicodeCategory(chr) == System.Globalization.UnicodeCategory.OtherLetter)
                    {
                        charSize += 2;
                    }
                    else
                    {
                        charSize += 1;
                    }

                    // Ends the chunk once the target column is reached, the chunk is full, or the
                    // text ends. Example: a single OtherLetter character and column 1 give offset
                    // 1, after that character.
                    if (vi + charSize >= character || s + 1 >= tabSize || i + s + 1 >= text.Length)
                    {
                        break;
                    }
                }
                vi += charSize;
                i += (s + 1);

                // Example: with text "\tx", tab size 4 and column 4, the tab fills four columns, so
                // the result is offset 1.
                if (vi >= character) return i;
            }

            // Columns past the end of the text map one to one onto offsets beyond it. Example:
            // "ab" and column 5 give offset 5.
            return i + (character - vi);
        }

        public static int SelectedCharacterColumnLength(EditCommandContext context)
        {
            EditPosition sp = context.Selection.FirstEditPosition;
            EditPosition ep = context.Selection.LastEditPosition;

            var sl = sp.Line < ep.Line ? sp.Line : ep.Line;
            var el = sp.Line > ep.Line ? sp.Line : ep.Line;

            // The width is the distance between the view columns of the two selection ends,
            // whatever lines they are on. Example: ends at columns 12 and 4 give 8.
            var sc = context.View.GetCharacterColumn(sp);
            var ec = context.View.GetCharacterColumn(ep);

            var fc = sc < ec ? sc : ec;
            var lc = sc > ec ? sc : ec;

            var columnLength = lc - fc;

            return columnLength;
        }

    }
}
