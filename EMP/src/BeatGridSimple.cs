/*
 * A C1FlexGrid subclass that reports selection changes through OnSelectAllButtonModeChanged,
 * passing a label string in the sender slot. SelectAll and UnSelectAll set selLoading while they
 * change the selection, so the AfterSelChange handler stays silent and only their own label is
 * sent. Any other selection change sends the same label as UnSelectAll. OnPaint catches exceptions
 * from painting instead of letting them propagate.
 */
using System;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;

namespace EMP
{
    public class BeatGridSimple : C1.Win.C1FlexGrid.C1FlexGrid, IDisposable
    {
        public event EventHandler OnSelectAllButtonModeChanged = delegate { };

        /// <summary>
        /// True only while SelectAll or UnSelectAll runs. It is reset in finally, so a throwing
        /// Select cannot leave notifications muted.
        /// </summary>
        public bool selLoading;

        /// <summary>
        /// Set after a failed paint so that only one Invalidate is queued. It is cleared by the
        /// next successful paint, so a later failure can queue another.
        /// </summary>
        private bool paintRetryPending;

        public BeatGridSimple()
        {
            DoubleBuffered = Program.UseDoubleBuffered;

            AfterSelChange += new RangeEventHandler(BeatGrid_AfterSelChange);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Exceptions thrown while painting are caught, one repaint is requested with Invalidate
        /// until a paint succeeds, and the message goes to the console.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                paintRetryPending = false;
            }
            catch (Exception ex)
            {
                if (!paintRetryPending)
                {
                    paintRetryPending = true;
                    Invalidate();
                }
                Console.WriteLine(ex.Message);
            }
        }

        public void SelectAll()
        {
            selLoading = true;
            try
            {
                // Spans the first non-fixed cell to the last cell, leaving headers out. For
                // example, with Rows.Fixed=1 and Rows.Count=11, rows 1 through 10 are selected.
                Select(Rows.Fixed, Cols.Fixed, Rows.Count - 1, Cols.Count - 1, false);
                if (OnSelectAllButtonModeChanged != null)
                    OnSelectAllButtonModeChanged("선택해제", new EventArgs());
            }
            catch (Exception)
            {
            }
            finally
            {
                selLoading = false;
            }
        }

        public void UnSelectAll()
        {
            selLoading = true;
            try
            {
                Select(-1, -1, -1, -1, false);
                // Row = -1 leaves the grid with no current row as well as no selected range.
                Row = -1;
                if (OnSelectAllButtonModeChanged != null)
                    OnSelectAllButtonModeChanged("전체선택", new EventArgs());
            }
            catch (Exception)
            {
            }
            finally
            {
                selLoading = false;
            }
        }

        private void BeatGrid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Changes made by SelectAll or UnSelectAll are skipped here because those methods
            // raise their own label.
            if (selLoading) return;
            try
            {
                // Sends the same label as UnSelectAll.
                if (OnSelectAllButtonModeChanged != null)
                    OnSelectAllButtonModeChanged("전체선택", new EventArgs());
            }
            catch
            {
            }
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.Rows.DefaultSize = 20;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
