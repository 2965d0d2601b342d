using System;
using System.Drawing;
using C1.Win.C1InputPanel;
using C1.Win.C1Input;

namespace EMP
{
    /// <summary>
    /// Single line/multiline text box control.
    /// </summary>
    public class TextBoxControl : C1TextBox
    {
        public TextBoxControl()
        {
            initUI();
        }

        void initUI()
        {
            // Colours are fixed. Each change handler puts back its own colour, so outside
            // assignments do not last.
            this.Invoke((c) =>
        {
            try
            {
                this.BorderColor = System.Drawing.Color.FromArgb(211, 214, 217);
                this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.BackColor = System.Drawing.Color.White;
                this.TextDetached = true;
                this.BackColorChanged += TextBoxControl_BackColorChanged;
                this.BorderColorChanged += TextBoxControl_BorderColorChanged;
                this.ForeColorChanged += TextBoxControl_ForeColorChanged;
            }
            catch { }
        });
        }

        private void TextBoxControl_ForeColorChanged(object sender, EventArgs e)
        {
            // Any foreground change is replaced with dark grey 59,59,59. The constructor does not
            // set it at first.
            this.ForeColor = Color.FromArgb(59, 59, 59);
        }

        private void TextBoxControl_BorderColorChanged(object sender, EventArgs e)
        {
            this.BorderColor = Color.FromArgb(211, 214, 217);
        }

        private void TextBoxControl_BackColorChanged(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
        }
    }
}
