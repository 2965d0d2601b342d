/*
 * Enforces byte limits on groups of three text boxes in the Qoo10 shop detail panel, and switches
 * between two image selection panels. CheckStringByte turns its sender into a group key, either
 * the result of valueNumberReplace on an InputTextBox name or the sender's string form. It
 * measures the group's _1, _2 and _3 boxes in Encoding.Default bytes, then trims the first box
 * that is over the limit or refreshes the group's counter labels. CheckedChangedInRadio swaps the
 * visibility of imageSelectGrid and selectImages and moves AutoScrollMinSize.Height by their
 * height difference. imageSelectGrid_SizeChanged shares the grid width equally across its columns.
 */
using System;
using System.Text;
using C1.Win.C1InputPanel;
using System.Windows.Forms;
using CommonData;

namespace EMP.VelnoVel.Qoo10
{
    public partial class shopDetail : UserControl
    {
        #region ---------- Qoo10 ---------- 
        /// <summary>
        /// Validates one field group per call. The key picks the group, each group has a fixed
        /// limit, and at most one box is trimmed before the method returns.
        /// </summary>
        private void CheckStringByte(object sender)
        {
            // The whole check is passed as a lambda to InvokeAsync, so the byte counting, message
            // boxes and text rewrites all happen in that delegate.
            this.InvokeAsync(c => {
                string tempLable = "";
                // The type is matched by its simple name as a string, so only a sender whose
                // runtime type is named exactly InputTextBox takes this branch.
                if (sender.GetType().Name == "InputTextBox")
                {
                    InputTextBox tempIT = sender as InputTextBox;
                    // The case labels all end in an underscore, so valueNumberReplace must return
                    // one of those exact strings for a box to hit its group's case.
                    tempLable = valueNumberReplace(tempIT.Name);
                }
                else
                {
                    // Any other sender is converted with Convert.ToString, so a caller can pass a
                    // key such as "prodTitle_" directly to check and refresh that group.
                    tempLable = Convert.ToString(sender);
                }


                // Each case has the same three-box pattern. Boxes are tested in order _1, _2, _3,
                // and only the first one over the limit gets the message and the trim.
                switch (tempLable)
                {
                    case "prodTitle_":
                        {
                            // Lengths are counted in Encoding.Default bytes, not characters, so
                            // the count depends on the system code page. For example, under a code
                            // page that stores each Hangul syllable in two bytes, 100 syllables
                            // already use the whole 200-byte limit.
                            byte[] Title = Encoding.Default.GetBytes(prodTitle_1.Text);
                            byte[] Title_ja = Encoding.Default.GetBytes(prodTitle_2.Text);
                            byte[] Title_en = Encoding.Default.GetBytes(prodTitle_3.Text);

                            // The test is strictly greater than, so exactly 200 bytes passes. At
                            // 201 bytes the message is shown, the box is trimmed, and the method
                            // returns.
                            if (Title.Length > 200)
                            {
                                MessageBox.Show("입력하신 문자열이 200 Byte 를 넘었습니다.");
                                // The trimmed text from AppUtils.StringBtyeCheck is written back,
                                // and the return that follows skips the counter update. The labels
                                // therefore keep their old values until the next call where all
                                // three boxes fit.
                                prodTitle_1.Text = AppUtils.StringBtyeCheck(prodTitle_1.Text, 200);
                                return;
                            }
                            else if (Title_ja.Length > 200)
                            {
                                MessageBox.Show("입력하신 문자열이 200 Byte 를 넘었습니다.");
                                prodTitle_2.Text = AppUtils.StringBtyeCheck(prodTitle_2.Text, 200);
                                return;
                            }
                            else if (Title_en.Length > 200)
                            {
                                MessageBox.Show("입력하신 문자열이 200 Byte 를 넘었습니다.");
                                prodTitle_3.Text = AppUtils.StringBtyeCheck(prodTitle_3.Text, 200);
                                return;
                            }
                            else
                            {
                                // Counters are refreshed only when all three boxes are within the
                                // limit, and all three are written together, each as "bytes/limit
                                // Byte".
                                titleByteChk_1.Text = Convert.ToString(Title.Length) + "/200 Byte";
                                titleByteChk_2.Text = Convert.ToString(Title_ja.Length) + "/200 Byte";
                                titleByteChk_3.Text = Convert.ToString(Title_en.Length) + "/200 Byte";
                            }
                        }
                        break;
                    // Same pattern with a 20-byte limit, which is the tightest of the fixed
                    // groups.
                    case "shortTitle_":
                        {
                            byte[] STitle = Encoding.Default.GetBytes(shortTitle_1.Text);
                            byte[] STitle_ja = Encoding.Default.GetBytes(shortTitle_2.Text);
                            byte[] STitle_en = Encoding.Default.GetBytes(shortTitle_3.Text);

                            if (STitle.Length > 20)
                            {
                                MessageBox.Show("입력하신 문자열이 20 Byte 를 넘었습니다.");
                                shortTitle_1.Text = AppUtils.StringBtyeCheck(shortTitle_1.Text, 20);
                                return;
                            }
                            else if (STitle_ja.Length > 20)
                            {
                                MessageBox.Show("입력하신 문자열이 20 Byte 를 넘었습니다.");
                                shortTitle_2.Text = AppUtils.StringBtyeCheck(shortTitle_2.Text, 20);
                                return;
                            }
                            else if (STitle_en.Length > 20)
                            {
                                MessageBox.Show("입력하신 문자열이 20 Byte 를 넘었습니다.");
                                shortTitle_3.Text = AppUtils.StringBtyeCheck(shortTitle_3.Text, 20);
                                return;
                            }
                            else
                            {
                                shortTitleByteChk_1.Text = Convert.ToString(STitle.Length) + "/20 Byte";
                                shortTitleByteChk_2.Text = Convert.ToString(STitle_ja.Length) + "/20 Byte";
                                shortTitleByteChk_3.Text = Convert.ToString(STitle_en.Length) + "/20 Byte";
                            }
                        }
                        break;
                    // Same pattern with a 40-byte limit and the modelByteChk counter labels.
                    case "modelTitle_":
                        {
                            byte[] MTitle = Encoding.Default.GetBytes(modelTitle_1.Text);
                            byte[] MTitle_ja = Encoding.Default.GetBytes(modelTitle_2.Text);
                            byte[] MTitle_en = Encoding.Default.GetBytes(modelTitle_3.Text);

                            if (MTitle.Length > 40)
                            {
                                MessageBox.Show("입력하신 문자열이 40 Byte 를 넘었습니다.");
                                modelTitle_1.Text = AppUtils.StringBtyeCheck(modelTitle_1.Text, 40);
                                return;
                            }
                            else if (MTitle_ja.Length > 40)
                            {
                                MessageBox.Show("입력하신 문자열이 40 Byte 를 넘었습니다.");
                                modelTitle_2.Text = AppUtils.StringBtyeCheck(modelTitle_2.Text, 40);
                                return;
                            }
                            else if (MTitle_en.Length > 40)
                            {
                                MessageBox.Show("입력하신 문자열이 40 Byte 를 넘었습니다.");
                                modelTitle_3.Text = AppUtils.StringBtyeCheck(modelTitle_3.Text, 40);
                                return;
                            }
                            else
                            {
                                modelByteChk_1.Text = Convert.ToString(MTitle.Length) + "/40 Byte";
                                modelByteChk_2.Text = Convert.ToString(MTitle_ja.Length) + "/40 Byte";
                                modelByteChk_3.Text = Convert.ToString(MTitle_en.Length) + "/40 Byte";
                            }
                        }
                        break;
                    // Same pattern with a 200-byte limit and the simpleExplainByteChk counter
                    // labels.
                    case "simpleExplainTitle_":
                        {
                            byte[] SETitle = Encoding.Default.GetBytes(simpleExplainTitle_1.Text);
                            byte[] SETitle_ja = Encoding.Default.GetBytes(simpleExplainTitle_2.Text);
                            byte[] SETitle_en = Encoding.Default.GetBytes(simpleExplainTitle_3.Text);

                            if (SETitle.Length > 200)
                            {
                                MessageBox.Show("입력하신 문자열이 200 Byte 를 넘었습니다.");
                                simpleExplainTitle_1.Text = AppUtils.StringBtyeCheck(simpleExplainTitle_1.Text, 200);
                                return;
                            }
                            else if (SETitle_ja.Length > 200)
                            {
                                MessageBox.Show("입력하신 문자열이 200 Byte 를 넘었습니다.");
                                simpleExplainTitle_2.Text = AppUtils.StringBtyeCheck(simpleExplainTitle_2.Text, 200);
                                return;
                            }
                            else if (SETitle_en.Length > 200)
                            {
                                MessageBox.Show("입력하신 문자열이 200 Byte 를 넘었습니다.");
                                simpleExplainTitle_3.Text = AppUtils.StringBtyeCheck(simpleExplainTitle_3.Text, 200);
                                return;
                            }
                            else
                            {
                                simpleExplainByteChk_1.Text = Convert.ToString(SETitle.Length) + "/200 Byte";
                                simpleExplainByteChk_2.Text = Convert.ToString(SETitle_ja.Length) + "/200 Byte";
                                simpleExplainByteChk_3.Text = Convert.ToString(SETitle_en.Length) + "/200 Byte";
                            }
                        }
                        break;
                    // Same pattern with a 200-byte limit. The variable names repeat those in the
                    // modelTitle_ case, but they are scoped to this case's braces.
                    case "materialTitle_":
                        {
                            byte[] MTitle = Encoding.Default.GetBytes(materialTitle_1.Text);
                            byte[] MTitle_ja = Encoding.Default.GetBytes(materialTitle_2.Text);
                            byte[] MTitle_en = Encoding.Default.GetBytes(materialTitle_3.Text);

                            if (MTitle.Length > 200)
                            {
                                MessageBox.Show("입력하신 문자열이 200 Byte 를 넘었습니다.");
                                materialTitle_1.Text = AppUtils.StringBtyeCheck(materialTitle_1.Text, 200);
                                return;
                            }
                            else if (MTitle_ja.Length > 200)
                            {
                                MessageBox.Show("입력하신 문자열이 200 Byte 를 넘었습니다.");
                                materialTitle_2.Text = AppUtils.StringBtyeCheck(materialTitle_2.Text, 200);
                                return;
                            }
                            else if (MTitle_en.Length > 200)
                            {
                                MessageBox.Show("입력하신 문자열이 200 Byte 를 넘었습니다.");
                                materialTitle_3.Text = AppUtils.StringBtyeCheck(materialTitle_3.Text, 200);
                                return;
                            }
                            else
                            {
                                materialByteChk_1.Text = Convert.ToString(MTitle.Length) + "/200 Byte";
                                materialByteChk_2.Text = Convert.ToString(MTitle_ja.Length) + "/200 Byte";
                                materialByteChk_3.Text = Convert.ToString(MTitle_en.Length) + "/200 Byte";
                            }
                        }
                        break;
                    // Same pattern with a 40-byte limit and the giftByteChk counter labels.
                    case "giftTitle_":
                        {
                            byte[] GTitle = Encoding.Default.GetBytes(giftTitle_1.Text);
                            byte[] GTitle_ja = Encoding.Default.GetBytes(giftTitle_2.Text);
                            byte[] GTitle_en = Encoding.Default.GetBytes(giftTitle_3.Text);

                            if (GTitle.Length > 40)
                            {
                                MessageBox.Show("입력하신 문자열이 40 Byte 를 넘었습니다.");
                                giftTitle_1.Text = AppUtils.StringBtyeCheck(giftTitle_1.Text, 40);
                                return;
                            }
                            else if (GTitle_ja.Length > 40)
                            {
                                MessageBox.Show("입력하신 문자열이 40 Byte 를 넘었습니다.");
                                giftTitle_2.Text = AppUtils.StringBtyeCheck(giftTitle_2.Text, 40);
                                return;
                            }
                            else if (GTitle_en.Length > 40)
                            {
                                MessageBox.Show("입력하신 문자열이 40 Byte 를 넘었습니다.");
                                giftTitle_3.Text = AppUtils.StringBtyeCheck(giftTitle_3.Text, 40);
                                return;
                            }
                            else
                            {
                                giftByteChk_1.Text = Convert.ToString(GTitle.Length) + "/40 Byte";
                                giftByteChk_2.Text = Convert.ToString(GTitle_ja.Length) + "/40 Byte";
                                giftByteChk_3.Text = Convert.ToString(GTitle_en.Length) + "/40 Byte";
                            }
                        }
                        break;
                    default:
                        {
                            // Any key that is not an exact case label falls through to here and is
                            // matched with Contains. Any key containing "addTitle" measures only
                            // addTitle1_1 against a 100-byte limit.
                            if (tempLable.Contains("addTitle"))
                            {
                                byte[] addTitle = Encoding.Default.GetBytes(addTitle1_1.Text);

                                if (addTitle.Length > 100)
                                {
                                    MessageBox.Show("입력하신 문자열이 100 Byte 를 넘었습니다.");
                                    addTitle1_1.Text = AppUtils.StringBtyeCheck(addTitle1_1.Text, 100);
                                    return;
                                }
                                else
                                {
                                    // On success the count is written to giftByteChk_1, the same
                                    // label that the giftTitle_ case updates.
                                    giftByteChk_1.Text = Convert.ToString(addTitle.Length) + "/100 Byte";
                                }
                            }
                            else if (tempLable.Contains("addDescription"))
                            {
                                // Any key containing "addDescription" measures only
                                // addDescription1_1 against a 500-byte limit and writes its count
                                // to giftByteChk_1. Keys matching neither substring do nothing.
                                byte[] addTitle = Encoding.Default.GetBytes(addDescription1_1.Text);

                                if (addTitle.Length > 500)
                                {
                                    MessageBox.Show("입력하신 문자열이 500 Byte 를 넘었습니다.");
                                    addDescription1_1.Text = AppUtils.StringBtyeCheck(addDescription1_1.Text, 500);
                                    return;
                                }
                                else
                                {
                                    giftByteChk_1.Text = Convert.ToString(addTitle.Length) + "/500 Byte";
                                }
                            }
                        }
                        break;
                }
            });
        }

        /// <summary>
        /// Handles the image-source radio buttons. The work runs only for the button that became
        /// checked, so the uncheck event of the other button changes nothing.
        /// </summary>
        void CheckedChangedInRadio(object sender, System.EventArgs e)
        {
            // A direct cast, so a sender that is not an InputRadioButton throws
            // InvalidCastException.
            C1.Win.C1InputPanel.InputRadioButton tempBtn = (C1.Win.C1InputPanel.InputRadioButton)sender;
            if (tempBtn.Checked)
            {
                // Only a Tag whose string form is "direct" shows selectImages. Every other tag,
                // including null (Convert.ToString gives an empty string), shows the grid.
                if (Convert.ToString(tempBtn.Tag) == "direct")
                {
                    imageSelectGrid.Visible = false;
                    selectImages.Visible = true;

                    // The scroll height grows by the height difference between the two panels. For
                    // example, if selectImages is 600 and the grid is 300, a minimum height of
                    // 1000 becomes 1300.
                    AutoScrollMinSize = new System.Drawing.Size(AutoScrollMinSize.Width, AutoScrollMinSize.Height + (selectImages.Height - imageSelectGrid.Height));
                }
                else
                {
                    imageSelectGrid.Visible = true;
                    selectImages.Visible = false;

                    // This subtracts the same difference, so in the example 1300 returns to 1000.
                    // The totals stay consistent only if the two branches alternate and neither
                    // panel's height changes between switches.
                    AutoScrollMinSize = new System.Drawing.Size(AutoScrollMinSize.Width, AutoScrollMinSize.Height - (selectImages.Height - imageSelectGrid.Height));
                }
            }
        }

        /// <summary>
        /// Fits the grid columns to the current grid width every time the grid is resized.
        /// </summary>
        private void imageSelectGrid_SizeChanged(object sender, System.EventArgs e)
        {
            // The width is divided by one less than the column count, then that width is given to
            // every column in Cols. With a width of 900 and 4 columns, each column gets 900 / 3 =
            // 300. A grid with exactly one column makes the divisor zero and throws
            // DivideByZeroException.
            int tempWidth = imageSelectGrid.Width / (imageSelectGrid.Cols.Count - 1);

            foreach (C1.Win.C1FlexGrid.Column Col in imageSelectGrid.Cols)
            {
                // Integer division drops the remainder, so a width of 901 with 4 columns still
                // gives each column 300.
                Col.Width = tempWidth;
            }
        }
        #endregion
    }
}
