/*
 * Replaces tab characters with spaces in the document, working on each line as bytes of the given
 * encoding. Execute wraps the change in one undo group and restores the scroll position. It hands
 * empty or stream selections to ConvertTabsToSpacesLine and column selections to
 * ConvertTabsToSpacesBlock. Both methods cut each line into chunks that end at a tab or after
 * TabSize bytes, and a tab chosen for conversion turns its chunk into exactly TabSize bytes: the
 * bytes before the tab, then spaces. A line is rewritten only when one of its tabs was replaced,
 * and with a selection both methods reselect it by display column through Util.
 */
using System;
using System.Linq;
using System.Text;

using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Commands;


namespace SyneTro.CustomCommand
{
    public class ConvertTabsToSpacesCommand : EditCommand
    {
        System.Text.Encoding encoding;

        public ConvertTabsToSpacesCommand(System.Text.Encoding encoding)
        {
            this.encoding = encoding;
        }

        /// <summary>
        /// Core method to perform the command.
        /// </summary>
        /// <param name="context">The EditCommandContext method is being invoked against.</param>
        public override void Execute(EditCommandContext context)
        {
            // Rewriting lines can scroll the view, so the first visible line is saved here and
            // restored after the undo group closes.
            int firstVisibleLine = context.View.FirstVisibleDisplayLineIndex;

            context.Document.UndoRedo.StartGroup(DocumentModificationType.ConvertTabsToSpaces);
            // With no selection every line is scanned (line runs from 0 to the last line). A stream
            // selection is converted from its start to its end, a column selection within its
            // columns.
            if (context.Selection.IsZeroLength || context.Selection.Mode != SelectionModes.Column) ConvertTabsToSpacesLine(context);
            else ConvertTabsToSpacesBlock(context);
            context.Document.UndoRedo.EndGroup();

            context.View.FirstVisibleDisplayLineIndex = firstVisibleLine;
        }

        private void ConvertTabsToSpacesLine(EditCommandContext context)
        {
            int tabSize = context.Document.TabSize;

            // With no selection needConvert stays true, so every tab in every line is replaced.
            bool andSelectedText = !context.Selection.IsZeroLength;

            int line = 0;
            int lastLine = context.Document.Lines.Count - 1;

            int fc = 1;
            int lc = -1;

            int sc = 0;
            int ec = 0;

            if (andSelectedText)
            {
                line = context.Selection.FirstDocumentPosition.Line;
                lastLine = context.Selection.LastDocumentPosition.Line;
                fc = context.Selection.FirstDocumentPosition.Character;
                lc = context.Selection.LastDocumentPosition.Character;

                // These are the display columns of the selection ends, taken before any text
                // changes so the selection can be restored by column once tabs have become spaces.
                sc = Util.GetRealDisplayDocumentCharacter(context, context.Selection.FirstDocumentPosition, context.Selection.FirstEditPosition);
                ec = Util.GetRealDisplayDocumentCharacter(context, context.Selection.LastDocumentPosition, context.Selection.LastEditPosition);
                // Keeps sc at or before ec when the selection was made backwards.
                if (sc > ec)
                {
                    var wc = sc;
                    sc = ec;
                    ec = wc;
                }
            }

            for (int l = line; l <= lastLine; l++)
            {
                // Works on the byte form of the line, so a character that encodes to two bytes
                // fills two slots of a chunk.
                var bytes = encoding.GetBytes(context.Document.Lines[l].Text);
                var convertedBytes = new byte[0];
                var converted = false;

                var codeLength = 0;

                // There is no increment here, because the inner loop advances i by one per byte
                // read, so each pass consumes one chunk.
                for (int i = 0; i < bytes.Length; )
                {
                    bool needConvert = true;
                    bool isTabCharacter = false;


                    int startIdx = i;
                    int endIdx = i;

                    bool specialCharacterExists = false;
                    // Reads at most tabSize bytes and stops at the first tab, which closes the
                    // chunk.
                    for (int c = 0; c < tabSize; c++)
                    {
                        i++;
                        // The last chunk ran out of bytes, and i now exceeds the length, which
                        // also ends the outer loop.
                        if (i > bytes.Length)
                        {
                            break;
                        }
                        byte cB = bytes[startIdx + c];

                        if (andSelectedText)
                        {
                            // codeLength counts characters, not bytes: when a byte begins an
                            // OtherLetter character, the flag makes the next byte skip the count
                            // once. A decode that fails, such as when only one byte remains, is
                            // ignored and the byte still counts.
                            if (!specialCharacterExists)
                            {
                                try
                                {
                                    if (bytes.Length > startIdx + c)
                                    {
                                        char[] cr = encoding.GetChars(bytes, startIdx + c, 2);
                                        if (Char.GetUnicodeCategory(cr[0]) == System.Globalization.UnicodeCategory.OtherLetter)
                                        {
                                            specialCharacterExists = true;
                                        }
                                    }
                                }
                                catch { }
                                codeLength++;
                            }
                            else
                            {
                                specialCharacterExists = false;
                            }

                            //1. 선택된 라인, 컬럼에 대해서만 변환
                            if (l == line && l == lastLine)
                            {
                                // codeLength is the 1-based count of characters read so far, so
                                // these tests pick characters whose 0-based offset runs from fc up
                                // to but not including lc. Example: fc 2 and lc 5 convert tabs at
                                // offsets 2, 3 and 4 only. The first line of a multi-line
                                // selection converts from fc onward, and the last line converts up
                                // to lc.
                                needConvert = ((fc < codeLength && lc >= codeLength) ? true : false);
                            }
                            else if (l == line)
                            {
                                needConvert = fc < codeLength ? true : false;
                            }
                            else if (l == lastLine)
                            {
                                needConvert = lc >= codeLength ? true : false;
                            }
                            else if (l > line && l < lastLine)
                            {
                                needConvert = true;
                            }
                            else
                            {
                                needConvert = false;
                            }
                        }


                        // 2. tab code인 경우 선행 스페이스 여부에 따라 변환
                        if (cB == 9)
                        {
                            // A tab outside the selection is kept, because endIdx moves past it
                            // and it is copied unchanged.
                            if (needConvert) isTabCharacter = true;
                            else endIdx = i;
                            break;
                        }
                        else
                        {
                            isTabCharacter = false;
                            endIdx = i;
                        }
                    }

                    // Example: with tabSize 4 the chunk "ab" plus a tab becomes "ab" and two
                    // spaces, reaching the next tab stop, while an unconverted chunk is copied at
                    // its own length.
                    var byteCount = (isTabCharacter ? tabSize : endIdx - startIdx);
                    var convertedIndentByte = new byte[byteCount];
                    if (isTabCharacter)
                    {
                        for (int c = 0; c < byteCount; c++)
                        {
                            // endIdx stops before the tab, so only the bytes ahead of it are
                            // copied and the remaining slots become spaces.
                            if (c < endIdx - startIdx) convertedIndentByte[c] = bytes[startIdx + c];
                            else convertedIndentByte[c] = 32; // white spce code
                        }
                        converted = true;
                    }
                    else
                    {
                        for (int c = 0; c < byteCount; c++) convertedIndentByte[c] = bytes[startIdx + c];
                    }

                    // Appends the chunk, and chunks are joined in order to rebuild the line.
                    convertedBytes = convertedBytes.Concat(convertedIndentByte).ToArray();
                }

                // Untouched lines are not assigned, so they add no entries to the undo group.
                if (converted)
                {
                    context.Document.Lines[l].Text = encoding.GetString(convertedBytes);
                }
            }

            if (andSelectedText)
            {
                // Offsets shift when a tab becomes several spaces, so the saved display columns
                // are mapped back to offsets in the rewritten first and last lines.
                var fdc = Util.GetViewCharacterToDocumentCharacter(context.Document.Lines[line].Text, sc, tabSize);
                var ldc = Util.GetViewCharacterToDocumentCharacter(context.Document.Lines[lastLine].Text, ec, tabSize);

                var sep = new EditPosition(line, fdc);
                var eep = new EditPosition(lastLine, ldc);
                context.Selection.SelectRange(sep, eep);
            }
        }

        /// <summary>
        /// Public because the justify commands reuse it. It converts between the display columns of
        /// the two selection ends on each selected line, and does nothing when they are equal.
        /// </summary>
        public void ConvertTabsToSpacesBlock(EditCommandContext context)
        {
            int tabSize = context.Document.TabSize;

            int line = 0;
            int lastLine = context.Document.Lines.Count - 1;

            int fc = 1;
            int lc = -1;

            line = context.Selection.FirstDocumentPosition.Line;
            lastLine = context.Selection.LastDocumentPosition.Line;
            // Here fc and lc are display columns, not character offsets as in
            // ConvertTabsToSpacesLine.
            fc = Util.GetRealDisplayDocumentCharacter(context, context.Selection.FirstDocumentPosition, context.Selection.FirstEditPosition);
            lc = Util.GetRealDisplayDocumentCharacter(context, context.Selection.LastDocumentPosition, context.Selection.LastEditPosition);
            if (fc == lc) return;

            // Orders the columns so the range runs from fc up to lc.
            if (fc > lc)
            {
                var wc = fc;
                fc = lc;
                lc = wc;
            }

            for (int l = line; l <= lastLine; l++)
            {
                var bytes = encoding.GetBytes(context.Document.Lines[l].Text);
                var convertedBytes = new byte[0];
                var converted = false;

                var codeLength = 0;

                // codeLength holds the display column where the current chunk starts. It grows by
                // tabSize per chunk, since a chunk closed by a tab or filled with tabSize bytes
                // spans tabSize columns.
                for (int i = 0; i < bytes.Length; )
                {
                    bool needConvert = false;
                    bool codeConvert = false;

                    var startIdx = i;
                    var endIdx = i;

                    for (int c = 0; c < tabSize; c++)
                    {
                        i++;
                        if (i > bytes.Length)
                        {
                            break;
                        }
                        byte iB = bytes[startIdx + c];

                        //1. 선택된 라인, 컬럼에 대해서만 변환
                        if (l >= line && l <= lastLine)
                        {
                            if (iB == 9)
                            {
                                // A tab at position c of the chunk fills the columns from
                                // codeLength + c to the chunk's last column, and it is converted
                                // if any of them lies in the range from fc up to but not including
                                // lc. Example: with tabSize 4, a chunk at column 8 with the tab at
                                // c = 1 covers 9 to 11, so fc 10 and lc 20 convert it.
                                for (int iTab = codeLength + c; iTab < codeLength + tabSize; iTab++)
                                {
                                    needConvert = fc <= iTab && lc > iTab;
                                    if (needConvert)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                needConvert = fc <= codeLength + c && lc > codeLength + c; ;
                            }
                        }

                        // 2. tab code인 경우 선행 스페이스 여부에 따라 변환
                        if (iB == 9)
                        {
                            // A tab outside the range is copied unchanged, because endIdx moves
                            // past it.
                            if (needConvert) codeConvert = true;
                            else endIdx = i;
                            break;
                        }
                        else
                        {
                            codeConvert = false;
                            endIdx = i;
                        }
                    }
                    codeLength += tabSize;

                    // Uses the same expansion as ConvertTabsToSpacesLine: converted chunks become
                    // tabSize bytes and other chunks keep their length.
                    var byteCount = (codeConvert ? tabSize : endIdx - startIdx);
                    var convertedIndentByte = new byte[byteCount];
                    if (codeConvert)
                    {
                        for (int c = 0; c < byteCount; c++)
                        {
                            if (c < endIdx - startIdx) convertedIndentByte[c] = bytes[startIdx + c];
                            else convertedIndentByte[c] = 32; // white spce code
                        }
                        converted = true;
                    }
                    else
                    {
                        for (int c = 0; c < byteCount; c++) convertedIndentByte[c] = bytes[startIdx + c];
                    }

                    convertedBytes = convertedBytes.Concat(convertedIndentByte).ToArray();
                }

                // Only lines with a replaced tab are written back.
                if (converted)
                {
                    context.Document.Lines[l].Text = encoding.GetString(convertedBytes);
                }
            }

            // The range is reselected by mapping the display columns back to offsets in the
            // rewritten first and last lines.
            var fdc = Util.GetViewCharacterToDocumentCharacter(context.Document.Lines[line].Text, fc, tabSize);
            var ldc = Util.GetViewCharacterToDocumentCharacter(context.Document.Lines[lastLine].Text, lc, tabSize);

            var sep = new EditPosition(line, fdc);
            var eep = new EditPosition(lastLine, ldc);
            context.Selection.SelectRange(sep, eep);

        }
    }


}
