/*
 * Left-aligns each line of a non-empty, non-column selection within the selection's width, as one
 * undo step. Tabs in the selected range are first expanded by
 * ConvertTabsToSpacesCommand.ConvertTabsToSpacesBlock, and the width comes from
 * Util.SelectedCharacterColumnLength. Every selected line is then trimmed and padded on the right
 * with spaces, and the selection is replaced and reselected as a stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Commands;


namespace SyneTro.CustomCommand
{
    public class LeftJustifyCommand : EditCommand
    {
        System.Text.Encoding encoding;

        public LeftJustifyCommand(System.Text.Encoding encoding)
        {
            this.encoding = encoding;
        }


        public override void Execute(EditCommandContext context)
        {
            // An empty selection or a column selection does nothing.
            if (!context.Selection.IsZeroLength && context.Selection.Mode != SelectionModes.Column)
            {
                context.Document.UndoRedo.StartGroup(DocumentModificationType.User);

                ConvertTabsToSpacesCommand command = new ConvertTabsToSpacesCommand(encoding);
                command.ConvertTabsToSpacesBlock(context);

                // These are read after the tab conversion, because that conversion reselects the
                // range with new offsets.
                EditPosition startEp = context.View.Selection.StartEditPosition;
                EditPosition endEp = context.View.Selection.EndEditPosition;

                // 가로 블록의 컬럼 수
                var columnLength = Util.SelectedCharacterColumnLength(context); // 가로 컬럼 수
                // After splitting on CR, each LF stays at the front of the next piece, and the
                // loop strips it before trimming.
                var lines = context.View.SelectedText.Split('\r');

                for (int i = 0; i < lines.Length; i++)
                {
                    if (lines[i].Length > 0 && lines[i][0] == '\n') lines[i] = lines[i].Remove(0, 1);
                    lines[i] = lines[i].Trim();
                }

                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < lines.Length; i++)
                {
                    if (i != 0) sb.AppendLine();

                    // The gap is counted in encoded bytes and never goes below zero. Example:
                    // width 10 and "  abc" trim to "abc", which is then followed by seven spaces.
                    var charCountGap = Math.Max(0, columnLength - encoding.GetBytes(lines[i]).Length);
                    var lineText = string.Format("{0}{1}", lines[i], "".PadRight(charCountGap));
                    sb.Append(lineText);
                }

                context.View.ReplaceSelectedText(DocumentModificationType.User, sb.ToString(), DocumentModificationOptions.CheckReadOnly);
                context.View.Selection.SelectRange(startEp, endEp, SelectionModes.Stream);

                context.Document.UndoRedo.EndGroup();
            }
        }
    }
}
