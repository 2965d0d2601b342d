using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util.BaseControls;

namespace EMP
{
    /// <summary>
    /// 그리드 용 콤보 타입
    /// </summary>
    public class BeatEditor : UITypeEditor
    {
        private IWindowsFormsEditorService _edSvc;

        public C1FlexGrid _flex;

        private string _viewColumn;
        private string _PKColumn;
        private bool _cancel;
        public object _key;

        /// <summary>
        /// The grid is set up and its handlers attached once, so one editor should own one grid.
        /// </summary>
        public BeatEditor(C1FlexGrid flex, string viewColumn, string PKColumn)
        {
            _viewColumn = viewColumn;
            _PKColumn = PKColumn;
            _flex = flex;

            // some default initialization for flex
            _flex.Size = new System.Drawing.Size(390, 130);
            _flex.Dock = DockStyle.Top;           
            _flex.ShowCursor = true;
            _flex.AllowEditing = false;
            _flex.ExtendLastCol = true;
            _flex.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            _flex.SelectionMode = SelectionModeEnum.Row;
            _flex.AutoSearch = AutoSearchEnum.FromCursor;
            _flex.ScrollBars = ScrollBars.Vertical;

            _flex.MouseClick += new MouseEventHandler(_flex_MouseClick);
            _flex.KeyPress += new KeyPressEventHandler(_flex_KeyPress);
        }


        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext ctx)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext ctx, IServiceProvider provider, object value)
        {
            // access the editor service
            _edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            // Without the editor service no drop-down can be shown, so the value stays as it was.
            if (_edSvc == null)
                return value;

            // find the index of the column to display in the list
            int iView = _flex.Cols[_viewColumn].Index;

            // initialize flex values
            _flex.Col = iView;
            // Selects the row whose display column matches the current value. A non-string value
            // or no match gives -1, so no row is selected.
            _flex.Row = value is string ? _flex.FindRow((string)value, _flex.Cols.Fixed, iView, false, true, true) : -1;

            // show the flex in a drop-down
            _flex.Visible = true;
            _cancel = false;

            // This call blocks until CloseDropDown is called from the click or key handlers.
            _edSvc.DropDownControl(_flex);

            object valueOld = value;

            // commit selected value if there's one and user didn't cancel
            if (!_cancel && _flex.Row > -1)
            {
                value = _flex[_flex.Row, _viewColumn];
                _key = _flex[_flex.Row, _PKColumn];
            }

            // An empty display cell falls back to the old value, so the cell is never cleared.
            return (value != null) ? value : valueOld;
        }

        private void _flex_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                C1FlexGrid flex = sender as C1FlexGrid;
                HitTestInfo ht = _flex.HitTest(e.X, e.Y);
                if (ht.Type != HitTestTypeEnum.Cell) return;
                // Clicks on the "tool_edit" column or on the new row keep the list open.
                if (flex.Cols[ht.Column].Name == "tool_edit") return;
                if (flex.Rows[ht.Row].IsNew) return;
                // close dropdown in response to clicking on the list
                if (_edSvc != null) _edSvc.CloseDropDown();

            }
            catch { }
        }
        void _flex_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;
            // Enter commits the current row. Escape closes the list and marks it cancelled, so
            // EditValue keeps the old value.
            if (ch == (char)13)
            {
                e.Handled = true;
                _edSvc.CloseDropDown();
            }
            else if (ch == (char)27)
            {
                e.Handled = true;
                _cancel = true;
                _edSvc.CloseDropDown();
            }
        }
    }
}
