/*
 * A dialog that copies the name text box into user_name on OK; otherwise user_name stays empty.
 */
using System;
using System.Windows.Forms;

namespace WG_Agent
{
    public partial class Rename_Pac : Form
    {
        //新的PAC名稱
        public string user_name = "";

        public Rename_Pac()
        {
            InitializeComponent();
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            user_name = NameTxt.Text;
        }
    }
}
