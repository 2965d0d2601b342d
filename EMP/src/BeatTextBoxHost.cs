using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1InputPanel;

namespace EMP
{
    /// <summary>
    /// Implements the InputControlHost for <see cref="TextBoxControl"/>.
    /// </summary>
    public class BeatTextBoxHost : InputControlHost
    {
        /// <summary>
        /// Hosts TextBoxControl in an input panel, and the properties below pass through to it.
        /// </summary>
        public BeatTextBoxHost() : base(new TextBoxControl()) { }

        /// <summary>
        /// Gets a reference to underlying <see cref="BeatTextBox"/>.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TextBoxControl BeatTextBox
        {
            // The cast always succeeds, because the constructor passes a TextBoxControl.
            get { return (TextBoxControl)Control; }
        }

        /// <summary>
        /// Gets or sets the text of the <see cref="BeatTextBoxHost"/>.
        /// </summary>
        public override string Text
        {
            get
            {
                // Every read first syncs the control's value with its current text.
                BeatTextBox.UpdateValueWithCurrentText();
                return BeatTextBox.Text;
            }
            set
            {
                BeatTextBox.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum number of characters that the user can type
        /// or paste into the text box control.
        /// </summary>
        public int MaxLength
        {
            get { return BeatTextBox.MaxLength; }
            set { BeatTextBox.MaxLength = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether pressing the ENTER key within
        /// a multiline text box control creates a new line of text in the control
        /// or activates the default button for the form.
        /// </summary>
        public bool AcceptsReturn
        {
            get { return BeatTextBox.AcceptsReturn; }
            set { BeatTextBox.AcceptsReturn = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether pressing the TAB key in a multiline
        /// text box control types a tab character in the control instead of moving
        /// the focus to the next control.
        /// </summary>
        public bool AcceptsTab
        {
            get { return BeatTextBox.AcceptsTab; }
            set { BeatTextBox.AcceptsTab = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this is a multiline text box.
        /// </summary>
        public bool Multiline
        {
            get { return BeatTextBox.Multiline; }
            set { BeatTextBox.Multiline = value; }
        }

        /// <summary>
        /// Gets or sets which scroll bars should appear in a multiline text box control.
        /// </summary>
        public ScrollBars Scrollbar
        {
            // Named Scrollbar, but it maps to the text box's ScrollBars.
            get { return BeatTextBox.ScrollBars; }
            set { BeatTextBox.ScrollBars = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether text in the text box is read-only.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return this.BeatTextBox.ReadOnly;
            }
            set
            {
                this.BeatTextBox.ReadOnly = value;
            }
        }

        /// <summary>
        /// Gets or sets the border color of the <see cref="BeatTextBoxHost"/>.
        /// </summary>
        public Color BorderColor
        {
            get { return BeatTextBox.BorderColor; }
            // The assigned value is ignored, and the border is always set to the fixed grey
            // 211,214,217. TextBoxControl also resets any other border colour.
            set { BeatTextBox.BorderColor = Color.FromArgb(211, 214, 217); }
        }

        /// <summary>
        /// Gets or sets the background color of the <see cref="BeatTextBoxHost"/>.
        /// </summary>
        public Color BackColor
        {
            get { return BeatTextBox.BackColor; }
            set { BeatTextBox.BackColor = value; }
        }

        public bool WordWrap
        {
            get { return BeatTextBox.WordWrap; }
            set { BeatTextBox.WordWrap = value; }
        }

        private void InitializeComponent()
        {
            this.BackColor = System.Drawing.Color.White;
            this.BorderColor = System.Drawing.Color.FromArgb(211, 214, 217);
        }
    }
}
