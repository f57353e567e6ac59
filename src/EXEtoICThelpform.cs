/*
 * Shows a fixed help text, and when the external-language setting is "true" swaps its label and
 * title for entries 61 and 62 of MainForm.formlang.
 */
using System;
using System.Windows.Forms;

namespace SelbeVia
{
    public partial class EXEtoICThelpform : Form
    {
        public EXEtoICThelpform()
        {
            InitializeComponent();
        }

        private void EXEtoICThelpform_Load(object sender, EventArgs e)
        {
            // Any exception, such as a missing language entry, is swallowed, so the designer's
            // built-in text stays in place.
            try
            {

                if (Set.is是否使用外挂语言 == "true")
                {
                   
                    
                    label1.Text = MainForm.formlang[61];
                    this.Text = MainForm.formlang[62];



                }
            }
            catch (Exception)
            {
                
              
            }
        }

      
    }
}
