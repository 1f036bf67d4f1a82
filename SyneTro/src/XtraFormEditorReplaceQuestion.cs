/*
 * Asks what to do with the current match during a replace, without doing any searching itself. The
 * find and replace delegates passed to the constructor are stored as events, and the buttons
 * invoke them: Find Next calls find, Replace calls replace with false and Replace All with true.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SyneTro
{
    public partial class XtraFormEditorReplaceQuestion : DevExpress.XtraEditors.XtraForm
    {
        public delegate ActiproSoftware.SyntaxEditor.FindReplaceResultSet FindTextHandler();
        public delegate ActiproSoftware.SyntaxEditor.FindReplaceResultSet ReplaceTextHandler(bool All);
        
        public XtraFormEditorReplaceQuestion(FindTextHandler _FindText, ReplaceTextHandler _ReplaceText)
        {
            InitializeComponent();
            FindText = _FindText;
            ReplaceText = _ReplaceText;
        }
        ~XtraFormEditorReplaceQuestion()
        {
            
        }

        private void simpleButtonFindNext_Click(object sender, EventArgs e)
        {
            FindText.Invoke();

        }

        private void simpleButtonReplace_Click(object sender, EventArgs e)
        {
            ReplaceTextOne();
        }

        private void simpleButtonReplaceAll_Click(object sender, EventArgs e)
        {
            // The dialog closes only when a result came back, the search did not pass its start
            // offset, and at least one match was handled.
            ActiproSoftware.SyntaxEditor.FindReplaceResultSet frrs = ReplaceText.Invoke(true);
            if (frrs != null)
            {
                if (!frrs.PastSearchStartOffset && frrs.Count > 0)
                    this.Close();
            }

        }

        public event FindTextHandler FindText;   //find, replace.. 를 프로시져에게 위임한다
        public event ReplaceTextHandler ReplaceText; //find, replace.. 를 프로시져에게 위임한다
        private ActiproSoftware.SyntaxEditor.FindReplaceResultSet ReplaceTextOne()
        {
            return ReplaceText.Invoke(false);
        }

       
    }
}
