/*
 * Rewrites runs of spaces as tabs in the whole document, a stream selection or a column selection,
 * working on each line's bytes in the given encoding. Execute opens one undo group, keeps the
 * scroll position and sends column selections to the block method and everything else to the line
 * method. Both methods cut each line into chunks of up to tabSize bytes and replace the spaces
 * that end a chunk, and any tab right after them, with one tab. A line is written back only if a
 * chunk changed, and the selection is then rebuilt from display columns saved beforehand.
 */
using System;
using System.Linq;
using System.Text;

using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Commands;

namespace SyneTro.CustomCommand
{
    /// <summary>
    /// Replaces runs of spaces with tabs, one tab-sized chunk at a time, on the byte form of each
    /// line.
    /// </summary>
    public class ConvertSpacesToTabsCommand : EditCommand
    {
        /// <summary>
        /// Used both to turn each line into bytes and to turn the rebuilt bytes back into text, so
        /// it decides where chunk boundaries fall when letters take more than one byte.
        /// </summary>
        System.Text.Encoding encoding;

        public ConvertSpacesToTabsCommand(System.Text.Encoding encoding)
        {
            this.encoding = encoding;
        }

        public override void Execute(EditCommandContext context)
        {
            // The undo group is closed in finally, so an exception cannot leave it open.
            context.Document.UndoRedo.StartGroup(DocumentModificationType.ConvertSpacesToTabs);
            try
            {
                // The first visible display line is saved here and restored after the rewrite, so
                // replacing line text does not scroll the view.
                int firstVisibleLine = context.View.FirstVisibleDisplayLineIndex;
                // With no selection or a stream selection the line method runs, covering every
                // line when nothing is selected; only a column selection goes to the block method.
                if (context.Selection.IsZeroLength || context.Selection.Mode != SelectionModes.Column) ConvertSpacesToTabsLine(context);
                else ConvertSpacesToTabsBlock(context);
                context.View.FirstVisibleDisplayLineIndex = firstVisibleLine;
            }
            finally
            {
                context.Document.UndoRedo.EndGroup();
            }
        }

        /// <summary>
        /// A chunk made of spaces that qualify becomes the kept bytes plus one tab. A chunk ending
        /// in a tab keeps its bytes as they are.
        /// </summary>
        private void ConvertSpacesToTabsLine(EditCommandContext context)
        {
            int tabSize = context.Document.TabSize;

            // Without a selection, needConvert stays true for every byte, so every qualifying run
            // of spaces in the document is converted.
            bool andSelectedText = !context.Selection.IsZeroLength;

            int line = 0;
            int lastLine = context.Document.Lines.Count - 1;

            // These defaults are read only when there is a selection, which overwrites them.
            int fc = 1;
            int lc = -1;

            int sc = 0;
            int ec = 0;

            if (andSelectedText)
            {
                line = context.Selection.FirstDocumentPosition.Line;
                lastLine = context.Selection.LastDocumentPosition.Line;
                // In this method fc and lc are character offsets, compared against codeLength, not
                // display columns.
                fc = context.Selection.FirstDocumentPosition.Character;
                lc = context.Selection.LastDocumentPosition.Character;

                // Display columns are taken before any line changes, so the selection can be put
                // back at the same visual place once tabs have replaced spaces.
                sc = Util.GetRealDisplayDocumentCharacter(context, context.Selection.FirstDocumentPosition, context.Selection.FirstEditPosition);
                ec = Util.GetRealDisplayDocumentCharacter(context, context.Selection.LastDocumentPosition, context.Selection.LastEditPosition);
                if (sc > ec)
                {
                    var wc = sc;
                    sc = ec;
                    ec = wc;
                }
            }

            for (int l = line; l <= lastLine; l++)
            {
                var bytes = encoding.GetBytes(context.Document.Lines[l].Text);
                // convertedBytes is rebuilt chunk by chunk; converted records whether any chunk
                // got a tab.
                var convertedBytes = new byte[0];
                var converted = false;

                // codeLength counts the characters seen so far on this line, counting a
                // double-byte letter once; it is only advanced when there is a selection.
                var codeLength = 0;

                // i is advanced inside the chunk loop, by one per byte read, so each outer pass
                // consumes one chunk.
                for (int i = 0; i < bytes.Length;)
                {
                    bool needConvert = true;
                    bool codeConvert = false;


                    var startIdx = i;
                    var endIdx = i;
                    bool specialCharacterExists = false;
                    for (int c = 0; c < tabSize; c++)
                    {
                        // Checked before i is incremented, so a short final chunk stops exactly at
                        // the end of the line.
                        if (i >= bytes.Length)
                        {
                            codeConvert = false;
                            endIdx = i;
                            break;
                        }
                        i++;
                        byte iB = bytes[startIdx + c];

                        if (andSelectedText)
                        {
                            if (!specialCharacterExists)
                            {
                                try
                                {
                                    if (bytes.Length > startIdx + c)
                                    {
                                        // Two bytes are decoded so a double-byte letter can be
                                        // recognised; at the last byte the call can fail, and the
                                        // failure is swallowed.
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
                                // The byte after a detected wide letter is its second half, so it
                                // resets the flag without advancing codeLength.
                                specialCharacterExists = false;
                            }

                            //1. 선택된 라인, 컬럼에 대해서만 변환
                            if (l == line && l == lastLine)
                            {
                                // A byte qualifies when its character offset, codeLength - 1, lies
                                // in [fc, lc). Example: fc 2 and lc 5 accept offsets 2, 3 and 4.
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
                                // Lines strictly between the first and last selected lines qualify
                                // in full.
                                needConvert = true;
                            }
                            else
                            {
                                needConvert = false;
                            }
                        }


                        // 2. tab code인 경우 선행 스페이스 여부에 따라 변환
                        if (iB == 9)
                        {
                            // Reaching a tab includes it, and any bytes before it, in the copied
                            // bytes. A run already marked for conversion is left to end with the
                            // added tab.
                            if (!codeConvert) endIdx = i;
                            break;
                        }
                        else if (iB == 32)
                        {
                            // Spaces within the range mark the chunk for conversion. Spaces
                            // outside the range are copied through.
                            if (needConvert)
                            {
                                codeConvert = true;
                            }
                            else
                            {
                                codeConvert = false;
                                endIdx = i;
                            }
                        }
                        else
                        {
                            codeConvert = false;
                            endIdx = i;
                        }
                    }
                    // Example with tabSize 4 and "  ab": the 'b' clears codeConvert, so the chunk
                    // is copied as its 4 bytes.
                    var byteCount = (endIdx - startIdx) + (codeConvert ? 1 : 0);
                    var convertedIndentByte = new byte[byteCount];
                    if (codeConvert)
                    {
                        // Example with tabSize 4: "ab  " keeps "ab" and adds a tab, giving "ab\t";
                        // "  \t" keeps nothing before the spaces, so the spaces and the tab become
                        // a single tab.
                        for (int c = 0; c < byteCount - 1; c++) convertedIndentByte[c] = bytes[startIdx + c];
                        convertedIndentByte[byteCount - 1] = 9; // tab code
                        converted = true;
                    }
                    else
                    {
                        for (int c = 0; c < byteCount; c++) convertedIndentByte[c] = bytes[startIdx + c];
                    }

                    // Every chunk is appended, converted or not, so bytes outside the range reach
                    // the new line as they were.
                    convertedBytes = convertedBytes.Concat(convertedIndentByte).ToArray();
                }

                if (converted)
                {
                    // Lines with no converted chunk are left alone and add nothing to the undo
                    // group.
                    context.Document.Lines[l].Text = encoding.GetString(convertedBytes);
                }
            }

            if (andSelectedText)
            {
                // The saved display columns are mapped to character offsets in the rewritten first
                // and last lines, because the tabs have shortened them.
                var fdc = Util.GetViewCharacterToDocumentCharacter(context.Document.Lines[line].Text, sc, tabSize);
                var ldc = Util.GetViewCharacterToDocumentCharacter(context.Document.Lines[lastLine].Text, ec, tabSize);

                var sep = new EditPosition(line, fdc);
                var eep = new EditPosition(lastLine, ldc);
                context.Selection.SelectRange(sep, eep);
            }
        }

        /// <summary>
        /// Works like the block tab expansion, but a chunk is tested at its start column plus the
        /// offset within the chunk, against [fc, lc).
        /// </summary>
        private void ConvertSpacesToTabsBlock(EditCommandContext context)
        {
            int tabSize = context.Document.TabSize;

            int line = 0;
            int lastLine = context.Document.Lines.Count - 1;

            int fc = 1;
            int lc = -1;

            line = context.Selection.FirstDocumentPosition.Line;
            lastLine = context.Selection.LastDocumentPosition.Line;
            // Here fc and lc are display columns, ordered below so that fc is the smaller.
            fc = Util.GetRealDisplayDocumentCharacter(context, context.Selection.FirstDocumentPosition, context.Selection.FirstEditPosition);
            lc = Util.GetRealDisplayDocumentCharacter(context, context.Selection.LastDocumentPosition, context.Selection.LastEditPosition);
            // Equal columns mean a zero-width block, so the document and the selection are left as
            // they are.
            if (fc == lc) return;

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

                // codeLength holds the display column of the chunk's first byte and moves a full
                // tab stop per chunk.
                var codeLength = 0;

                for (int i = 0; i < bytes.Length; )
                {
                    bool needConvert = false;
                    bool codeConvert = false;

                    var startIdx = i;
                    var endIdx = i;

                    for (int c = 0; c < tabSize; c++)
                    {
                        if (i >= bytes.Length)
                        {
                            codeConvert = false;
                            endIdx = i;
                            break;
                        }
                        i++;
                        byte iB = bytes[startIdx + c];

                        //1. 선택된 라인, 컬럼에 대해서만 변환
                        if (l >= line && l <= lastLine)
                        {
                            // A byte qualifies when its column, codeLength + c, lies in [fc, lc).
                            // Example with tabSize 4, fc 4 and lc 8 on "abcd    x": the second
                            // chunk covers columns 4 to 7, all inside, so its four spaces qualify.
                            needConvert = fc <= codeLength + c && lc > codeLength + c; ;
                        }


                        // 2. tab code인 경우 선행 스페이스 여부에 따라 변환
                        if (iB == 9)
                        {
                            if (!codeConvert) endIdx = i;
                            break;
                        }
                        else if (iB == 32)
                        {
                            if (needConvert)
                            {
                                codeConvert = true;
                            }
                            else
                            {
                                codeConvert = false;
                                endIdx = i;
                            }
                        }
                        else
                        {
                            codeConvert = false;
                            endIdx = i;
                        }
                    }
                    // codeLength moves to the next tab stop after each chunk.
                    codeLength += tabSize;

                    // In that example the second chunk has endIdx equal to startIdx, so byteCount
                    // is 1 and the chunk becomes one tab, giving "abcd\tx"; the short chunk "x" is
                    // copied.
                    var byteCount = (endIdx - startIdx) + (codeConvert ? 1 : 0);
                    var convertedIndentByte = new byte[byteCount];
                    if (codeConvert)
                    {
                        for (int c = 0; c < byteCount - 1; c++) convertedIndentByte[c] = bytes[startIdx + c];
                        convertedIndentByte[byteCount - 1] = 9; // tab code
                        converted = true;
                    }
                    else
                    {
                        for (int c = 0; c < byteCount; c++) convertedIndentByte[c] = bytes[startIdx + c];
                    }

                    convertedBytes = convertedBytes.Concat(convertedIndentByte).ToArray();
                }

                if (converted)
                {
                    context.Document.Lines[l].Text = encoding.GetString(convertedBytes);
                }
            }

            // The block's display columns are mapped back to offsets in the rewritten first and
            // last lines before the range is selected again.
            var fdc = Util.GetViewCharacterToDocumentCharacter(context.Document.Lines[line].Text, fc, tabSize);
            var ldc = Util.GetViewCharacterToDocumentCharacter(context.Document.Lines[lastLine].Text, lc, tabSize);

            var sep = new EditPosition(line, fdc);
            var eep = new EditPosition(lastLine, ldc);
            context.Selection.SelectRange(sep, eep);

        }

    }
}
