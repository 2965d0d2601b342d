/*
 * Manages the repeatable input rows on the shop-detail panels and a hand-built Tab order through
 * their text fields. Each group has numbered slots, and every item in a slot is keyed as a prefix
 * plus the slot number. A plus handler reveals the lowest-numbered hidden slot, and a minus
 * handler hides the slot whose number sits in the clicked button's Tag. Both go through a set
 * helper that changes all items of the slot together and clears the slot's value fields before
 * hiding them. The plus scan reads the visibility of each slot's first item, so the helpers must
 * keep every item of a slot in step. The KeyDown handlers move focus on Tab from one shown field
 * to the next and run from the product titles through to realStock.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1InputPanel;
using System;
using System.Windows.Forms;

namespace EMP.VelnoVel.Qoo10
{
    public partial class shopDetail : UserControl
    {
        #region 1. 화장품 정보
        /// <summary>
        /// + - 버튼 클릭시, 보이기/숨기기
        /// </summary>
        private void setQoo10ModelName(int number, bool viewYN)
        {
            // The show/hide work is passed as a lambda to InvokeAsync. Item keys are the prefix
            // plus the slot number, so number 2 addresses "modelName_2", "modelTitle_2",
            // "modelBtn_2" and "modelByteChk_2". The number must match a slot that exists on
            // shopInfoInputPanel.
            this.InvokeAsync(c =>
            {
                // Showing only changes visibility, so any text still held by modelTitle_n is left
                // as it was.
                if (viewYN)
                {
                    shopInfoInputPanel.Items["modelName_" + number].Visibility = Visibility.Show;
                    shopInfoInputPanel.Items["modelTitle_" + number].Visibility = Visibility.Show;
                    shopInfoInputPanel.Items["modelBtn_" + number].Visibility = Visibility.Show;

                    // The ByteChk item belongs to the same slot and is switched with the rest, so
                    // no slot is left partly visible.
                    shopInfoInputPanel.Items["modelByteChk_" + number].Visibility = Visibility.Show;
                }
                else
                {
                    // The title is emptied before it is hidden, so a removed slot keeps no
                    // leftover value and shows up blank when a later plus click reveals it again.
                    shopInfoInputPanel.Items["modelTitle_" + number].Text = "";

                    shopInfoInputPanel.Items["modelName_" + number].Visibility = Visibility.Hidden;
                    shopInfoInputPanel.Items["modelTitle_" + number].Visibility = Visibility.Hidden;
                    shopInfoInputPanel.Items["modelBtn_" + number].Visibility = Visibility.Hidden;

                    shopInfoInputPanel.Items["modelByteChk_" + number].Visibility = Visibility.Hidden;
                }
            });
        }
        #endregion

        #region 4.简单解释(简单说明) 简单解释标题
        /// <summary>
        /// + 버튼 클릭
        /// </summary>
        private void simpleExplainBtnPlusClick(object sender, EventArgs e)
        {
            // Slots are scanned in ascending order, and the first one whose simpleExplainName_i is
            // Hidden gets shown. For example, with slot 1 shown, slot 2 hidden and slot 3 shown,
            // slot 2 is revealed. When all three are shown, the loop ends and nothing changes.
            for (int i = 1; i <= 3; i++)
            {
                if (shopInfoInputPanel.Items["simpleExplainName_" + i].Visibility == Visibility.Hidden)
                {
                    setQoo10SimpleExplainName(i, true);
                    // Stopping here makes one click reveal at most one slot.
                    break;
                }
            }
        }
        /// <summary>
        /// - 버튼 클릭
        /// </summary>
        private void simpleExplainBtnMinusClick(object sender, EventArgs e)
        {
            // The sender is cast to InputButton, and its Tag must hold the slot number of the row
            // being removed, such as 2 or "2". Convert.ToInt16 turns that into the number, which
            // is widened to int for the helper.
            InputButton btn = (InputButton)sender;
            setQoo10SimpleExplainName(Convert.ToInt16(btn.Tag), false);
        }
        /// <summary>
        /// + - 버튼 클릭시, 보이기/숨기기
        /// </summary>
        private void setQoo10SimpleExplainName(int number, bool viewYN)
        {
            // This works like the model-name helper, with keys such as "simpleExplainTitle_3"
            // built from the prefix and number. Since the plus handler treats a hidden
            // simpleExplainName_n as free, all four items here must change visibility together.
            this.InvokeAsync(c =>
            {
                if (viewYN)
                {
                    // The name item is switched first, and it is the item the plus handler checks
                    // to decide whether the slot is free.
                    shopInfoInputPanel.Items["simpleExplainName_" + number].Visibility = Visibility.Show;
                    shopInfoInputPanel.Items["simpleExplainTitle_" + number].Visibility = Visibility.Show;
                    shopInfoInputPanel.Items["simpleExplainBtn_" + number].Visibility = Visibility.Show;

                    shopInfoInputPanel.Items["simpleExplainByteChk_" + number].Visibility = Visibility.Show;
                }
                else
                {
                    // The explanation text is cleared before hiding, so the slot starts empty if
                    // it is shown again.
                    shopInfoInputPanel.Items["simpleExplainTitle_" + number].Text = "";

                    shopInfoInputPanel.Items["simpleExplainName_" + number].Visibility = Visibility.Hidden;
                    shopInfoInputPanel.Items["simpleExplainTitle_" + number].Visibility = Visibility.Hidden;
                    shopInfoInputPanel.Items["simpleExplainBtn_" + number].Visibility = Visibility.Hidden;

                    shopInfoInputPanel.Items["simpleExplainByteChk_" + number].Visibility = Visibility.Hidden;
                }
            });
        }
        #endregion

        #region 5.成分 · 性状 对应原料 추가
        /// <summary>
        /// + 버튼 클릭
        /// </summary>
        private void materialBtnPlusClick(object sender, EventArgs e)
        {
            // The scan finds the first slot whose materialName_i is Hidden and reveals it. With
            // slots 1 and 2 already shown, a click reveals slot 3. With all three shown, the click
            // does nothing.
            for (int i = 1; i <= 3; i++)
            {
                if (shopInfoInputPanel.Items["materialName_" + i].Visibility == Visibility.Hidden)
                {
                    setQoo10MaterialName(i, true);
                    // Leaving after the first match keeps one click from opening several slots.
                    break;
                }
            }
        }
        /// <summary>
        /// - 버튼 클릭
        /// </summary>
        private void materialBtnMinusClick(object sender, EventArgs e)
        {
            // The Tag of the clicked minus button picks the material slot to hide. It is converted
            // with Convert.ToInt16, so it must hold a value that converts to a number.
            InputButton btn = (InputButton)sender;
            setQoo10MaterialName(Convert.ToInt16(btn.Tag), false);
        }
        /// <summary>
        /// + - 버튼 클릭시, 보이기/숨기기
        /// </summary>
        private void setQoo10MaterialName(int number, bool viewYN)
        {
            // The four material items of the given slot are switched together, keeping
            // materialName_n in step with the others for the plus scan.
            this.InvokeAsync(c =>
            {
                if (viewYN)
                {
                    shopInfoInputPanel.Items["materialName_" + number].Visibility = Visibility.Show;
                    shopInfoInputPanel.Items["materialTitle_" + number].Visibility = Visibility.Show;
                    shopInfoInputPanel.Items["materialBtn_" + number].Visibility = Visibility.Show;

                    shopInfoInputPanel.Items["materialByteChk_" + number].Visibility = Visibility.Show;
                }
                else
                {
                    // materialTitle_n is the only value field in the slot, so it is the only item
                    // emptied before hiding.
                    shopInfoInputPanel.Items["materialTitle_" + number].Text = "";

                    shopInfoInputPanel.Items["materialName_" + number].Visibility = Visibility.Hidden;
                    shopInfoInputPanel.Items["materialTitle_" + number].Visibility = Visibility.Hidden;
                    shopInfoInputPanel.Items["materialBtn_" + number].Visibility = Visibility.Hidden;

                    shopInfoInputPanel.Items["materialByteChk_" + number].Visibility = Visibility.Hidden;
                }
            });
        }
        #endregion

        #region 6.赠品 설명
        /// <summary>
        /// + 버튼 클릭
        /// </summary>
        private void giftBtnPlusClick(object sender, EventArgs e)
        {
            // Gift slots use the same first-hidden scan, keyed on giftName_i. Slot numbers 1 to 3
            // must exist as items on shopInfoInputPanel.
            for (int i = 1; i <= 3; i++)
            {
                if (shopInfoInputPanel.Items["giftName_" + i].Visibility == Visibility.Hidden)
                {
                    setQoo10giftlName(i, true);
                    // One slot per click.
                    break;
                }
            }
        }
        /// <summary>
        /// - 버튼 클릭
        /// </summary>
        private void giftBtnMinusClick(object sender, EventArgs e)
        {
            // The slot number comes from the clicked button's Tag, converted with Convert.ToInt16.
            InputButton btn = (InputButton)sender;
            setQoo10giftlName(Convert.ToInt16(btn.Tag), false);
        }
        /// <summary>
        /// + - 버튼 클릭시, 보이기/숨기기
        /// </summary>
        private void setQoo10giftlName(int number, bool viewYN)
        {
            // This shows or hides giftName_n, giftTitle_n, giftBtn_n and giftByteChk_n as one
            // unit.
            this.InvokeAsync(c =>
            {
                if (viewYN)
                {
                    shopInfoInputPanel.Items["giftName_" + number].Visibility = Visibility.Show;
                    shopInfoInputPanel.Items["giftTitle_" + number].Visibility = Visibility.Show;
                    shopInfoInputPanel.Items["giftBtn_" + number].Visibility = Visibility.Show;

                    shopInfoInputPanel.Items["giftByteChk_" + number].Visibility = Visibility.Show;
                }
                else
                {
                    // giftTitle_n is cleared first, so a hidden gift slot holds no stale text.
                    shopInfoInputPanel.Items["giftTitle_" + number].Text = "";

                    shopInfoInputPanel.Items["giftName_" + number].Visibility = Visibility.Hidden;
                    shopInfoInputPanel.Items["giftTitle_" + number].Visibility = Visibility.Hidden;
                    shopInfoInputPanel.Items["giftBtn_" + number].Visibility = Visibility.Hidden;

                    shopInfoInputPanel.Items["giftByteChk_" + number].Visibility = Visibility.Hidden;
                }
            });
        }
        #endregion

        #region 7.价格 추가
        /// <summary>
        /// + 버튼 클릭
        /// </summary>
        private void sellPriceBtnPlusClick(object sender, EventArgs e)
        {
            // The first hidden slot is found by looking at sellPriceName_i, the label of the price
            // row. If all three price rows are shown, nothing happens.
            for (int i = 1; i <= 3; i++)
            {
                if (shopInfoInputPanel.Items["sellPriceName_" + i].Visibility == Visibility.Hidden)
                {
                    setQoo10sellPriceName(i, true);
                    // Only one price row is revealed per click.
                    break;
                }
            }
        }
        /// <summary>
        /// - 버튼 클릭
        /// </summary>
        private void sellPriceBtnMinusClick(object sender, EventArgs e)
        {
            // The Tag of the price row's minus button selects which row to hide.
            InputButton btn = (InputButton)sender;
            setQoo10sellPriceName(Convert.ToInt16(btn.Tag), false);
        }
        /// <summary>
        /// + - 버튼 클릭시, 보이기/숨기기
        /// </summary>
        private void setQoo10sellPriceName(int number, bool viewYN)
        {
            // A price slot has seven items: the price label and value, a currency item, the
            // reference-price label and value, a second currency item, and the minus button. All
            // seven change visibility together.
            this.InvokeAsync(c =>
            {
                if (viewYN)
                {
                    // The sellPriceName_n label is the item the plus scan reads, so it must follow
                    // the rest of the row.
                    shopInfoInputPanel.Items["sellPriceName_" + number].Visibility = Visibility.Show;
                    shopInfoInputPanel.Items["sellPrice_" + number].Visibility = Visibility.Show;
                    shopInfoInputPanel.Items["sellCurrency_" + number].Visibility = Visibility.Show;
                    shopInfoInputPanel.Items["sellReferencePriceName_" + number].Visibility = Visibility.Show;
                    shopInfoInputPanel.Items["sellReferencePrice_" + number].Visibility = Visibility.Show;
                    shopInfoInputPanel.Items["sellCurrencys_" + number].Visibility = Visibility.Show;
                    shopInfoInputPanel.Items["sellPriceBtn_" + number].Visibility = Visibility.Show;
                }
                else
                {
                    // Only the two value fields, sellPrice_n and sellReferencePrice_n, are
                    // emptied. The label and currency items are just hidden.
                    shopInfoInputPanel.Items["sellPrice_" + number].Text = "";
                    shopInfoInputPanel.Items["sellReferencePrice_" + number].Text = "";

                    shopInfoInputPanel.Items["sellPriceName_" + number].Visibility = Visibility.Hidden;
                    shopInfoInputPanel.Items["sellPrice_" + number].Visibility = Visibility.Hidden;
                    shopInfoInputPanel.Items["sellCurrency_" + number].Visibility = Visibility.Hidden;
                    shopInfoInputPanel.Items["sellReferencePriceName_" + number].Visibility = Visibility.Hidden;
                    shopInfoInputPanel.Items["sellReferencePrice_" + number].Visibility = Visibility.Hidden;
                    shopInfoInputPanel.Items["sellCurrencys_" + number].Visibility = Visibility.Hidden;
                    shopInfoInputPanel.Items["sellPriceBtn_" + number].Visibility = Visibility.Hidden;
                }
            });
        }
        #endregion

        #region 10.업무 정보
        /// <summary>
        /// + 버튼 클릭
        /// </summary>
        private void addBtnPlusClick(object sender, EventArgs e)
        {
            // The additional-info panel has ten slots, and the first one whose addTitleName1_i is
            // Hidden is revealed. For example, with slots 1 to 4 shown, a click reveals slot 5.
            // With all ten shown, nothing changes.
            for (int i = 1; i <= 10; i++)
            {
                if (addInputPanel.Items["addTitleName1_" + i].Visibility == Visibility.Hidden)
                {
                    setQoo10addDescriptionName(i, true);
                    // The break keeps the reveal to a single slot.
                    break;
                }
            }
        }
        /// <summary>
        /// - 버튼 클릭
        /// </summary>
        private void addBtnMinusClick(object sender, EventArgs e)
        {
            // The Tag of the clicked minus button gives the slot number to hide, from 1 to 10.
            InputButton btn = (InputButton)sender;
            setQoo10addDescriptionName(Convert.ToInt16(btn.Tag), false);
        }
        /// <summary>
        /// + - 버튼 클릭시, 보이기/숨기기
        /// </summary>
        private void setQoo10addDescriptionName(int number, bool viewYN)
        {
            // These items live on addInputPanel, not shopInfoInputPanel. Each slot has a newLine
            // item, three title/description pairs with their labels, and one minus button placed
            // with the first pair.
            this.InvokeAsync(c =>
            {
                if (viewYN)
                {
                    // The newLine item is shown along with the slot, next to its three pairs.
                    addInputPanel.Items["newLine_" + number].Visibility = Visibility.Show;
                    addInputPanel.Items["addTitleName1_" + number].Visibility = Visibility.Show;
                    addInputPanel.Items["addTitle1_" + number].Visibility = Visibility.Show;
                    addInputPanel.Items["addDescriptionName1_" + number].Visibility = Visibility.Show;
                    addInputPanel.Items["addDescription1_" + number].Visibility = Visibility.Show;
                    addInputPanel.Items["addDescriptionBtn_" + number].Visibility = Visibility.Show;
                    addInputPanel.Items["addTitleName2_" + number].Visibility = Visibility.Show;
                    addInputPanel.Items["addTitle2_" + number].Visibility = Visibility.Show;
                    addInputPanel.Items["addDescriptionName2_" + number].Visibility = Visibility.Show;
                    addInputPanel.Items["addDescription2_" + number].Visibility = Visibility.Show;
                    addInputPanel.Items["addTitleName3_" + number].Visibility = Visibility.Show;
                    addInputPanel.Items["addTitle3_" + number].Visibility = Visibility.Show;
                    addInputPanel.Items["addDescriptionName3_" + number].Visibility = Visibility.Show;
                    addInputPanel.Items["addDescription3_" + number].Visibility = Visibility.Show;
                }
                else
                {
                    // All six value fields of the slot are cleared before anything is hidden, so a
                    // slot brought back later starts empty.
                    addInputPanel.Items["addTitle1_" + number].Text = "";
                    addInputPanel.Items["addDescription1_" + number].Text = "";
                    addInputPanel.Items["addTitle2_" + number].Text = "";
                    addInputPanel.Items["addDescription2_" + number].Text = "";
                    addInputPanel.Items["addTitle3_" + number].Text = "";
                    addInputPanel.Items["addDescription3_" + number].Text = "";

                    // Hiding covers the same fourteen items that the show branch reveals,
                    // including addTitleName1_n, which the plus scan reads.
                    addInputPanel.Items["newLine_" + number].Visibility = Visibility.Hidden;
                    addInputPanel.Items["addTitleName1_" + number].Visibility = Visibility.Hidden;
                    addInputPanel.Items["addTitle1_" + number].Visibility = Visibility.Hidden;
                    addInputPanel.Items["addDescriptionName1_" + number].Visibility = Visibility.Hidden;
                    addInputPanel.Items["addDescription1_" + number].Visibility = Visibility.Hidden;
                    addInputPanel.Items["addDescriptionBtn_" + number].Visibility = Visibility.Hidden;
                    addInputPanel.Items["addTitleName2_" + number].Visibility = Visibility.Hidden;
                    addInputPanel.Items["addTitle2_" + number].Visibility = Visibility.Hidden;
                    addInputPanel.Items["addDescriptionName2_" + number].Visibility = Visibility.Hidden;
                    addInputPanel.Items["addDescription2_" + number].Visibility = Visibility.Hidden;
                    addInputPanel.Items["addTitleName3_" + number].Visibility = Visibility.Hidden;
                    addInputPanel.Items["addTitle3_" + number].Visibility = Visibility.Hidden;
                    addInputPanel.Items["addDescriptionName3_" + number].Visibility = Visibility.Hidden;
                    addInputPanel.Items["addDescription3_" + number].Visibility = Visibility.Hidden;
                }
            });
        }
        #endregion

        #region 2. 사이트정보
        /// <summary>
        /// Tab moves focus by hand to the next shown field. If prodTitle_2, prodTitle_3 and
        /// shortTitle_1 are all hidden, no Focus call is made.
        /// </summary>
        private void prodTitle_1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                // The checks go in field order, so a hidden prodTitle_2 is skipped over to
                // prodTitle_3.
                if (prodTitle_2.Visibility == Visibility.Show)
                {
                    prodTitle_2.Focus();
                }
                else if (prodTitle_3.Visibility == Visibility.Show)
                {
                    prodTitle_3.Focus();
                }
                else if (shortTitle_1.Visibility == Visibility.Show)
                {
                    shortTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// This handler has the same pattern starting from the second title. With prodTitle_3
        /// hidden, focus moves to shortTitle_1 if it is shown.
        /// </summary>
        private void prodTitle_2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (prodTitle_3.Visibility == Visibility.Show)
                {
                    prodTitle_3.Focus();
                }
                else if (shortTitle_1.Visibility == Visibility.Show)
                {
                    shortTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// The last product title moves to shortTitle_1 without checking whether it is shown.
        /// </summary>
        private void prodTitle_3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                shortTitle_1.Focus();
            }
        }
        /// <summary>
        /// The short titles end with an unconditional move to originTitle_1. For example, with
        /// shortTitle_2 hidden and shortTitle_3 shown, Tab goes to shortTitle_3, and with both
        /// hidden it goes to originTitle_1.
        /// </summary>
        private void shortTitle_1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (shortTitle_2.Visibility == Visibility.Show)
                {
                    shortTitle_2.Focus();
                }
                else if (shortTitle_3.Visibility == Visibility.Show)
                {
                    shortTitle_3.Focus();
                }
                else
                {
                    originTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// From the second short title, focus goes to shortTitle_3 if it is shown, and otherwise to
        /// originTitle_1.
        /// </summary>
        private void shortTitle_2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (shortTitle_3.Visibility == Visibility.Show)
                {
                    shortTitle_3.Focus();
                }
                else
                {
                    originTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// The third short title always moves on to originTitle_1.
        /// </summary>
        private void shortTitle_3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                originTitle_1.Focus();
            }
        }
        /// <summary>
        /// The origin titles lead into the model group at modelTitle_1, skipping origin slots 2 and
        /// 3 when they are hidden.
        /// </summary>
        private void originTitle_1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (originTitle_2.Visibility == Visibility.Show)
                {
                    originTitle_2.Focus();
                }
                else if (originTitle_3.Visibility == Visibility.Show)
                {
                    originTitle_3.Focus();
                }
                else
                {
                    modelTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// This is the same chain as above, starting from the second origin title.
        /// </summary>
        private void originTitle_2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (originTitle_3.Visibility == Visibility.Show)
                {
                    originTitle_3.Focus();
                }
                else
                {
                    modelTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// The last origin title moves to modelTitle_1 with no check.
        /// </summary>
        private void originTitle_3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                modelTitle_1.Focus();
            }
        }
        /// <summary>
        /// The model titles follow the slots that setQoo10ModelName shows or hides. Hidden ones are
        /// skipped, and the chain moves on to simpleExplainTitle_1.
        /// </summary>
        private void modelTitle_1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (modelTitle_2.Visibility == Visibility.Show)
                {
                    modelTitle_2.Focus();
                }
                else if (modelTitle_3.Visibility == Visibility.Show)
                {
                    modelTitle_3.Focus();
                }
                else
                {
                    simpleExplainTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// From modelTitle_2, focus goes to modelTitle_3 when it is shown, and otherwise on to the
        /// next group.
        /// </summary>
        private void modelTitle_2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (modelTitle_3.Visibility == Visibility.Show)
                {
                    modelTitle_3.Focus();
                }
                else
                {
                    simpleExplainTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// The last model title always moves to simpleExplainTitle_1.
        /// </summary>
        private void modelTitle_3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                simpleExplainTitle_1.Focus();
            }
        }
        /// <summary>
        /// The simple-explanation titles follow the visibility set by setQoo10SimpleExplainName and
        /// end at materialTitle_1.
        /// </summary>
        private void simpleExplainTitle_1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (simpleExplainTitle_2.Visibility == Visibility.Show)
                {
                    simpleExplainTitle_2.Focus();
                }
                else if (simpleExplainTitle_3.Visibility == Visibility.Show)
                {
                    simpleExplainTitle_3.Focus();
                }
                else
                {
                    materialTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// From the second explanation title, focus goes to the third when it is shown, and
        /// otherwise to materialTitle_1.
        /// </summary>
        private void simpleExplainTitle_2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (simpleExplainTitle_3.Visibility == Visibility.Show)
                {
                    simpleExplainTitle_3.Focus();
                }
                else
                {
                    materialTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// The third explanation title moves straight to materialTitle_1.
        /// </summary>
        private void simpleExplainTitle_3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                materialTitle_1.Focus();
            }
        }
        /// <summary>
        /// The material titles skip slots hidden by setQoo10MaterialName and lead on to
        /// giftTitle_1.
        /// </summary>
        private void materialTitle_1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (materialTitle_2.Visibility == Visibility.Show)
                {
                    materialTitle_2.Focus();
                }
                else if (materialTitle_3.Visibility == Visibility.Show)
                {
                    materialTitle_3.Focus();
                }
                else
                {
                    giftTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// From materialTitle_2, focus goes to materialTitle_3 or on to giftTitle_1.
        /// </summary>
        private void materialTitle_2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (materialTitle_3.Visibility == Visibility.Show)
                {
                    materialTitle_3.Focus();
                }
                else
                {
                    giftTitle_1.Focus();
                }
            }
        }
        /// <summary>
        /// The last material title always moves to giftTitle_1.
        /// </summary>
        private void materialTitle_3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                giftTitle_1.Focus();
            }
        }
        /// <summary>
        /// The gift titles skip hidden gift slots and lead into the price rows at sellPrice_1.
        /// </summary>
        private void giftTitle_1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (giftTitle_2.Visibility == Visibility.Show)
                {
                    giftTitle_2.Focus();
                }
                else if (giftTitle_3.Visibility == Visibility.Show)
                {
                    giftTitle_3.Focus();
                }
                else
                {
                    sellPrice_1.Focus();
                }
            }
        }
        /// <summary>
        /// From giftTitle_2, focus goes to giftTitle_3 when it is shown, and otherwise to
        /// sellPrice_1.
        /// </summary>
        private void giftTitle_2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (giftTitle_3.Visibility == Visibility.Show)
                {
                    giftTitle_3.Focus();
                }
                else
                {
                    sellPrice_1.Focus();
                }
            }
        }
        /// <summary>
        /// The last gift title moves straight to sellPrice_1.
        /// </summary>
        private void giftTitle_3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                sellPrice_1.Focus();
            }
        }
        /// <summary>
        /// Within a price row, focus goes from the price to its reference price with no check,
        /// since setQoo10sellPriceName always shows or hides the two together.
        /// </summary>
        private void sellPrice_1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                sellReferencePrice_1.Focus();
            }
        }
        /// <summary>
        /// After a row's reference price, only the next row's sellPrice_2 is checked. When that row
        /// is hidden, focus goes to quantity.
        /// </summary>
        private void sellReferencePrice_1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (sellPrice_2.Visibility == Visibility.Show)
                {
                    sellPrice_2.Focus();
                }
                else
                {
                    quantity.Focus();
                }
            }
        }
        /// <summary>
        /// This is the same move from price to reference price, for row 2.
        /// </summary>
        private void sellPrice_2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                sellReferencePrice_2.Focus();
            }
        }
        /// <summary>
        /// From row 2, focus goes on to row 3 if sellPrice_3 is shown, and otherwise to quantity.
        /// </summary>
        private void sellReferencePrice_2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (sellPrice_3.Visibility == Visibility.Show)
                {
                    sellPrice_3.Focus();
                }
                else
                {
                    quantity.Focus();
                }
            }
        }
        /// <summary>
        /// This is the same move from price to reference price, for row 3.
        /// </summary>
        private void sellPrice_3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                sellReferencePrice_3.Focus();
            }
        }
        /// <summary>
        /// The last price row always moves to quantity.
        /// </summary>
        private void sellReferencePrice_3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                quantity.Focus();
            }
        }
        /// <summary>
        /// quantity hands focus to realStock, the last field these handlers lead to.
        /// </summary>
        private void quantity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                realStock.Focus();
            }
        }
        #endregion
    }
}
