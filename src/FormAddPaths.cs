/*
 * Window that passes its pasted text unchanged to Form1.AddPaths when Add is clicked, so form1
 * must be set before then.
 */
using System;
using System.Windows.Forms;

namespace CompressImages
{
    public partial class FormAddPaths : Form
    {
        public Form1 form1;

        public FormAddPaths()
        {
            InitializeComponent();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            form1.AddPaths(textBoxPaths.Text);
        }
    }
}
