/*
 * Shows the product name and version, read through Application, in a dialog that has only an OK
 * button.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace I4Edit {
    public partial class XtraFormAbout : XtraForm {
        public XtraFormAbout() {
            InitializeComponent();
            labelControlProduct.Text = string.Format("{0}\r\nVersion {1}", Application.ProductName, Application.ProductVersion);
        }
    }
}
