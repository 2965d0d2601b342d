/*
 * Builds a grid cell editor from a borderless text box and a ▼ button. The button moves the
 * BeatEditor's _flex grid into an auto-closing drop-down under the control. When the drop-down
 * closes, the value from the grid's current row is copied into the text box, unless _fromClose was
 * cleared first. Text reads and writes the inner text box.
 */
using System;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 그리드 칸 편집기: 글상자 옆 단추로 BeatEditor 의 목록 그리드를 내려 보여 고르게 한다 (_editor: BeatEditor, _fromClose: 목록이 닫힐 때 값을 넘길지)
    /// </summary>
    public class BeatEditorControl : UserControl
    {
        /// <summary>
        /// Held as object and cast back to BeatEditor in ShowList, while the Closed handler uses
        /// the typed constructor argument instead.
        /// </summary>
        public object _editor;
        public bool _fromClose = true;
        readonly bool multi;
        TextBox text;
        ToolStripDropDown drop;

        public BeatEditorControl(BeatEditor editor, bool multi)
        {
            _editor = editor;
            this.multi = multi;
            text = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
            var bt = new Button { Text = "▼", Dock = DockStyle.Right, Width = 20 };
            bt.Click += (s, e) => ShowList();
            Controls.Add(text);
            Controls.Add(bt);
            drop = new ToolStripDropDown { AutoClose = true };
            drop.Closed += (s, e) =>
            {
                if (!_fromClose) return;
                var flex = editor._flex;
                // Takes column 1 when the grid has at least two columns, otherwise column 0. If
                // the current row is a fixed header row, the text stays unchanged.
                if (flex.Row >= flex.Rows.Fixed) Text = Convert.ToString(flex[flex.Row, flex.Cols.Count > 1 ? 1 : 0]);
            };
        }

        public override string Text { get { return text.Text; } set { text.Text = value; } }

        void ShowList()
        {
            var flex = ((BeatEditor)_editor)._flex;
            drop.Items.Clear();
            // Hosts the grid control itself at its current size, so the same grid instance is
            // shown on each open after the previous host is cleared.
            drop.Items.Add(new ToolStripControlHost(flex) { AutoSize = false, Size = flex.Size });
            drop.Show(this, 0, Height);
        }
    }
}
