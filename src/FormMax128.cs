/*
 * Keeps two list boxes on the same row index; choosing a row in the right-hand list also shows its
 * text in the rich text box below.
 */
using System;
using System.Windows.Forms;

namespace SelbeVia
{
    public partial class FormMax128 : Form
    {
        public FormMax128()
        {
            InitializeComponent();
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            richTextBox1.Text = listBox1.Text;
            // listBox2's handler then sets listBox1 back to the index it already has.
            listBox2.SelectedIndex = listBox1.SelectedIndex; //选中第二个列表
        }

        private void FormMax128_Load(object sender, EventArgs e)
        {

        }
        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBox1.SelectedIndex = listBox2.SelectedIndex; //选中第一个列表
        }
    }
}
