using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace WordKutools2
{
    public partial class frmBatchDocFindAndReplace : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Absolute folder path ending in a backslash, so an icon file name can be appended
        /// directly.
        /// </summary>
        private static string imagePath = "E:\\WordKutools\\ActiveX\\CSharp\\WordKutools2\\Icon\\";
    }
}
