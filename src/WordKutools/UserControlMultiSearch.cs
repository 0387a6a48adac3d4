/*
 * Empty user control with only designer-set size and scaling.
 */
using System.Windows.Forms;

namespace WordKutools
{
    public partial class UserControlMultiSearch : UserControl
    {
        public UserControlMultiSearch()
        {
            InitializeComponent();
        }
    }
}
