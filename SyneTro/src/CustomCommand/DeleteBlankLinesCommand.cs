/*
 * Removes blank lines. With a selection the view's own DeleteBlankLines does the work; without
 * one, every line of zero length in the document is removed in one undo group and the scroll
 * position is restored.
 */
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Commands;



namespace SyneTro.CustomCommand
{
    public class DeleteBlankLinesCommand : EditCommand
    {
        public override void Execute(EditCommandContext context)
        {
            if (!context.Selection.IsZeroLength)
            {
                context.View.DeleteBlankLines();
            }
            else
            {
                int firstVisibleLine = context.View.FirstVisibleDisplayLineIndex;

                context.Document.UndoRedo.StartGroup(DocumentModificationType.DeleteBlankLines);
                // Walking from the last line down keeps the indexes of lines not yet checked valid
                // after each RemoveAt.
                for (int i = context.Document.Lines.Count - 1; i >= 0; i--)
                {
                    // Only lines of length zero count, so a line holding spaces or tabs stays.
                    if (context.Document.Lines[i].Text.Length == 0)
                    {
                        context.Document.Lines.RemoveAt(i);
                    }
                }
                context.Document.UndoRedo.EndGroup();

                context.View.FirstVisibleDisplayLineIndex = firstVisibleLine;
            }
        }
    }
}
