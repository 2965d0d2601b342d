/*
 * Redirects keyboard focus in the shopDetail control when Tab is pressed, and stores product title
 * text through two save buttons. Tab moves from realStock to safetyStock to the first additional
 * title. Each first-column additional description jumps to the second-column title of the same
 * row. Each third-column description jumps to the nearest later row whose first-column title is
 * visible, or back to prodTitle_1 when there is none. The save buttons find their text item by
 * rewriting their own name and pass its text to tabProdSlave2 under the key "name3". Dispose
 * releases m, then the designer components, then the base control.
 */
using CommonLib;
using System;
using System.Windows.Forms;
namespace EMP.VelnoVel.Qoo10
{
    public partial class shopDetail : UserControl
    {
        /// <summary>
        /// Tab 키를 누르면 다음 입력 칸으로 포커스를 이동시킴.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void realStock_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Tab is handled; every other key passes through this handler without any effect.
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                safetyStock.Focus();
            }
        }

        private void safetyStock_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                // From safetyStock, Tab goes into the additional-description grid at the first
                // title of row 1.
                addTitle1_1.Focus();
            }
        }


        /// <summary>
        /// Each first-column description in row n sends focus to the second-column title of that
        /// same row; for example, addDescription1_3 leads to addTitle2_3. Unlike the third-column
        /// handlers below, these targets are fixed, and the target's visibility is not checked.
        /// </summary>
        private void addDescription1_1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                addTitle2_1.Focus();
            }
        }
        private void addDescription1_2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                addTitle2_2.Focus();
            }
        }
        private void addDescription1_3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                addTitle2_3.Focus();
            }
        }
        private void addDescription1_4_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                addTitle2_4.Focus();
            }
        }
        private void addDescription1_5_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                addTitle2_5.Focus();
            }
        }
        private void addDescription1_6_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                addTitle2_6.Focus();
            }
        }
        private void addDescription1_7_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                addTitle2_7.Focus();
            }
        }
        private void addDescription1_8_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                addTitle2_8.Focus();
            }
        }
        private void addDescription1_9_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                addTitle2_9.Focus();
            }
        }

        /// <summary>
        /// Row 10 is the last pair in this fixed row-to-row mapping.
        /// </summary>
        private void addDescription1_10_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                addTitle2_10.Focus();
            }
        }


        /// <summary>
        /// From the third-column description of row 1, focus goes to the first row from 2 to 10
        /// whose first-column title is visible, so hidden rows are skipped. For example, if rows 2
        /// and 3 are hidden and row 4 is visible, sel becomes 4, the loop stops, and addTitle1_4
        /// receives focus.
        /// </summary>
        private void addDescription3_1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // sel stays 0 only when no later row is visible, and that zero selects the fallback
            // branch.
            int sel = 0;
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                for (int i = 2; i <= 10; i++)
                {
                    // The item is looked up by the name "addTitle1_" plus the row number, so the
                    // first-column title items must keep that naming pattern for every row from 2
                    // to 10.
                    if (addInputPanel.Items["addTitle1_" + i].Visibility == C1.Win.C1InputPanel.Visibility.Visible)
                    {
                        sel = i;
                        // Because i starts at 2, sel is always above 0 here, so the loop breaks at
                        // the first visible row and the lowest visible row wins.
                        if (sel > 0)
                        {
                            break;
                        }
                    }
                }
                if (sel > 0)
                {
                    addInputPanel.Items["addTitle1_" + sel].Focus();
                }
                else
                {
                    // If every title from row 2 to row 10 is hidden, focus wraps back to the main
                    // product title field.
                    prodTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// The same search as for row 1, but it starts at row 3. Each third-column handler starts
        /// scanning at its own row number plus one.
        /// </summary>
        private void addDescription3_2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int sel = 0;
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                for (int i = 3; i <= 10; i++)
                {
                    if (addInputPanel.Items["addTitle1_" + i].Visibility == C1.Win.C1InputPanel.Visibility.Visible)
                    {
                        sel = i;
                        if (sel > 0)
                        {
                            break;
                        }
                    }
                }
                if (sel > 0)
                {
                    addInputPanel.Items["addTitle1_" + sel].Focus();
                }
                else
                {
                    prodTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// Scans rows 4 to 10. If only row 7 is visible, the loop sets sel to 7, and addTitle1_7
        /// gets focus.
        /// </summary>
        private void addDescription3_3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int sel = 0;
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                for (int i = 4; i <= 10; i++)
                {
                    if (addInputPanel.Items["addTitle1_" + i].Visibility == C1.Win.C1InputPanel.Visibility.Visible)
                    {
                        sel = i;
                        if (sel > 0)
                        {
                            break;
                        }
                    }
                }
                if (sel > 0)
                {
                    addInputPanel.Items["addTitle1_" + sel].Focus();
                }
                else
                {
                    prodTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// Scans rows 5 to 10, with the same fallback to prodTitle_1.
        /// </summary>
        private void addDescription3_4_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int sel = 0;
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                for (int i = 5; i <= 10; i++)
                {
                    if (addInputPanel.Items["addTitle1_" + i].Visibility == C1.Win.C1InputPanel.Visibility.Visible)
                    {
                        sel = i;
                        if (sel > 0)
                        {
                            break;
                        }
                    }
                }
                if (sel > 0)
                {
                    addInputPanel.Items["addTitle1_" + sel].Focus();
                }
                else
                {
                    prodTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// Scans rows 6 to 10.
        /// </summary>
        private void addDescription3_5_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int sel = 0;
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                for (int i = 6; i <= 10; i++)
                {
                    if (addInputPanel.Items["addTitle1_" + i].Visibility == C1.Win.C1InputPanel.Visibility.Visible)
                    {
                        sel = i;
                        if (sel > 0)
                        {
                            break;
                        }
                    }
                }
                if (sel > 0)
                {
                    addInputPanel.Items["addTitle1_" + sel].Focus();
                }
                else
                {
                    prodTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// Scans rows 7 to 10.
        /// </summary>
        private void addDescription3_6_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int sel = 0;
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                for (int i = 7; i <= 10; i++)
                {
                    if (addInputPanel.Items["addTitle1_" + i].Visibility == C1.Win.C1InputPanel.Visibility.Visible)
                    {
                        sel = i;
                        if (sel > 0)
                        {
                            break;
                        }
                    }
                }
                if (sel > 0)
                {
                    addInputPanel.Items["addTitle1_" + sel].Focus();
                }
                else
                {
                    prodTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// Scans rows 8 to 10.
        /// </summary>
        private void addDescription3_7_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int sel = 0;
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                for (int i = 8; i <= 10; i++)
                {
                    if (addInputPanel.Items["addTitle1_" + i].Visibility == C1.Win.C1InputPanel.Visibility.Visible)
                    {
                        sel = i;
                        if (sel > 0)
                        {
                            break;
                        }
                    }
                }
                if (sel > 0)
                {
                    addInputPanel.Items["addTitle1_" + sel].Focus();
                }
                else
                {
                    prodTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// Only rows 9 and 10 remain, so at most two lookups happen before the fallback.
        /// </summary>
        private void addDescription3_8_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int sel = 0;
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                for (int i = 9; i <= 10; i++)
                {
                    if (addInputPanel.Items["addTitle1_" + i].Visibility == C1.Win.C1InputPanel.Visibility.Visible)
                    {
                        sel = i;
                        if (sel > 0)
                        {
                            break;
                        }
                    }
                }
                if (sel > 0)
                {
                    addInputPanel.Items["addTitle1_" + sel].Focus();
                }
                else
                {
                    prodTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// Row 10 is the only later row, so a single visibility check replaces the loop. The result
        /// is the same as the loop form with one iteration.
        /// </summary>
        private void addDescription3_9_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int sel = 0;
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                if (addInputPanel.Items["addTitle1_10"].Visibility == C1.Win.C1InputPanel.Visibility.Visible)
                {
                    sel = 10;
                }
                if (sel > 0)
                {
                    addInputPanel.Items["addTitle1_" + sel].Focus();
                }
                else
                {
                    prodTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// Row 10 has no later row, so Tab always returns focus to prodTitle_1 without checking any
        /// visibility.
        /// </summary>
        private void addDescription3_10_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                prodTitle_1.Focus();
            }
        }


        private void prodTitleSave_2_Click(object sender, EventArgs e)
        {
            // The sender is cast to the C1 InputButton type, so this handler must be attached only
            // to InputButton controls.
            C1.Win.C1InputPanel.InputButton button = (C1.Win.C1InputPanel.InputButton)sender;
            // The target item name is derived from the button's name: "prodTitleSave_2" becomes
            // "prodTitle_2", and that item is looked up in the button's own input panel. Its text
            // is stored as the "name3" value through SetSlaveEng. A button that does not contain
            // "Save_2" in its name would look up its own name unchanged.
            tabProdSlave2.SetSlaveEng("name3", button.InputPanel.Items[button.Name.Replace("Save_2", "_2")].Text);
        }
        private void prodTitleSave_3_Click(object sender, EventArgs e)
        {
            C1.Win.C1InputPanel.InputButton button = (C1.Win.C1InputPanel.InputButton)sender;
            // Same pattern for the third column: "prodTitleSave_3" maps to "prodTitle_3", and its
            // text goes to SetSlaveJp under the same "name3" key.
            tabProdSlave2.SetSlaveJp("name3", button.InputPanel.Items[button.Name.Replace("Save_3", "_3")].Text);
        }


        /// <summary>
        /// 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // m is disposed whether disposing is true or false. The empty catch means an exception
            // from m cannot stop the component and base disposal that follows.
            try
            {

                // The null-conditional call skips disposal when m was never assigned.
                m?.Dispose();
            }
            catch { }
            // Designer components are released only on an explicit Dispose call, where disposing
            // is true, and only when the container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is disposed last, after m and components have been released.
            base.Dispose(disposing);
        }
    }
}
