/*
 * Centers each line of a non-empty, non-column selection within the selection's width, as one undo
 * step. It first expands tabs in the selected range through
 * ConvertTabsToSpacesCommand.ConvertTabsToSpacesBlock and reads the width from
 * Util.SelectedCharacterColumnLength. Then it trims every selected line, pads it with spaces on
 * both sides, replaces the selection and reselects the same range as a stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Commands;


namespace SyneTro.CustomCommand
{ 
    public class CenterJustifyCommand : EditCommand
    {
        System.Text.Encoding encoding;

        public CenterJustifyCommand(System.Text.Encoding encoding)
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
                // range with recalculated offsets.
                EditPosition startEp = context.View.Selection.StartEditPosition;
                EditPosition endEp = context.View.Selection.EndEditPosition;

                // 가로 블록의 컬럼 수
                var columnLength = Util.SelectedCharacterColumnLength(context); // 가로 컬럼 수
                // Splitting on CR leaves the following LF at the front of the next piece, and the
                // loop below strips it before trimming.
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

                    // The gap is counted in encoded bytes, so a character that takes two bytes
                    // counts as two columns, and a line wider than the selection gets no padding.
                    // Example: width 10 and "abc" give a gap of 7, which becomes three spaces
                    // before and four after.
                    var charCountGap = Math.Max(0, columnLength - encoding.GetBytes(lines[i]).Length);
                    var lineText = string.Format(
                        "{0}{1}{2}",
                        "".PadRight(charCountGap / 2), lines[i],
                        "".PadRight((charCountGap / 2) + (charCountGap % 2))
                        );
                    sb.Append(lineText);
                }

                context.View.ReplaceSelectedText(DocumentModificationType.User, sb.ToString(), DocumentModificationOptions.CheckReadOnly);
                context.View.Selection.SelectRange(startEp, endEp, SelectionModes.Stream);

                context.Document.UndoRedo.EndGroup();
            }
        }
    }



}
