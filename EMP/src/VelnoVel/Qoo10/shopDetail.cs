/*
 * Builds a product detail editor as a WinForms UserControl whose C1InputPanel fields hold three
 * numbered variants of each product text and price entry, plus ten rows of additional title and
 * description boxes per variant. The constructor records the laid-out height and then has initUI
 * bind the mode combo boxes, the origin combo and the image-choice grid. newNEditUI switches the
 * layout between insert mode and edit mode. Edit mode shows the slave tab, the apply-to-all
 * buttons and the extra save buttons, while insert mode hides them and shrinks the panel and
 * scroll area. Scroll sizing in both modes is derived from the height captured at construction.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1InputPanel;
using CommonLib;
using EMP.Common;
using Microsoft.Office.Interop.Excel;
using MoreLinq;
using MySql.Data.MySqlClient;
using NCalc;
using Newtonsoft.Json;
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Yogesh.ExcelXml;

namespace EMP.VelnoVel.Qoo10
{
    public partial class shopDetail : UserControl
    {
        public CommonLib.BeatMysql m { get; set; }
        /// <summary>
        /// Order matters here: the height is read after InitializeComponent, so it reflects the
        /// designed layout, and before initUI or any mode switch changes panel sizes.
        /// </summary>
        public shopDetail()
        {
            InitializeComponent();
            // Captured once, so repeated mode switches compute the same scroll size from a fixed
            // baseline instead of compounding earlier subtractions.
            thisHeight = Size.Height;
            // initUI sets data sources and selections on the input controls, so it comes after
            // InitializeComponent.
            initUI();
        }
        /// <summary>
        /// Height of one input row in pixels. Insert mode takes it off both the shop info panel
        /// height and the minimum scroll height, so the panel goes from 460 to 432.
        /// </summary>
        public int InputComponentOneHeight = 28;
        private string type { get; set; }
        private string type1 { get; set; }
        private string type2 { get; set; }
        /// <summary>
        /// Baseline height for AutoScrollMinSize in both layouts, set only in the constructor.
        /// </summary>
        public int thisHeight;
        Dictionary<string, string> _oldData = new Dictionary<string, string>();
        private EMP.Common.TabProdDetailWindow TabProdDetailWindow1;
        bool _isInsertMode = true;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Main input panel. Insert mode forces its height to 460 and then removes one row height
        /// from it.
        /// </summary>
        private C1InputPanel shopInfoInputPanel;
        private InputGroupHeader inputGroupHeader4;
        private InputLabel prodName_1;
        private InputTextBox prodTitle_1;
        private InputLabel titleByteChk_1;
        private InputLabel shortName_1;
        private InputTextBox shortTitle_1;
        private InputLabel shortTitleByteChk_1;
        private InputLabel modelName_1;
        private InputTextBox modelTitle_1;
        private InputLabel simpleExplainName_1;
        private InputTextBox simpleExplainTitle_1;
        private InputLabel simpleExplainByteChk_1;
        private InputLabel giftName_1;
        private InputTextBox giftTitle_1;
        private InputLabel giftByteChk_1;
        private InputGroupHeader inputGroupHeader5;
        private InputLabel sellPriceName_1;
        private InputNumericBox sellPrice_1;
        private InputLabel inputLabel53;
        private InputNumericBox quantity;
        private InputButton quantityAll;
        private InputLabel sellReferencePriceName_1;
        private InputNumericBox sellReferencePrice_1;
        private C1InputPanel ImgSelectInputPanel;
        private InputGroupHeader inputGroupHeader8;
        private InputRadioButton inputRadioButtonDefault;
        private InputRadioButton inputRadioButtonDirect;
        private C1InputPanel addInputPanel;
        private InputGroupHeader inputGroupHeader1;
        private InputComboBox useModeModel;
        private InputComboBox useModeGift;
        private InputLabel sellCurrency_1;
        private InputLabel sellCurrencys_1;
        private InputLabel addTitleName1_1;
        private InputTextBox addTitle1_1;
        private InputLabel addDescriptionName1_1;
        private InputTextBox addDescription1_1;
        private InputButton inputButton1;
        private InputButton addDescriptionBtn_1;
        private InputLabel modelByteChk_1;
        private TabProdSlave tabProdSlave2;
        /// <summary>
        /// Grid whose row at index 1 gets a pipe-separated dropdown of image choices in initUI.
        /// </summary>
        private C1FlexGrid imageSelectGrid;
        private InputButton sellPriceAll_1;
        private InputGroupHeader inputGroupHeaderSlave;
        private TabProdImages selectImages;
        private InputLabel inputLabel3;
        private InputNumericBox safetyStock;
        private InputButton prodTitleAll_1;
        private InputLabel inputLabel4;
        private InputNumericBox realStock;
        private InputLabel materialName_1;
        private InputTextBox materialTitle_1;
        private InputLabel materialByteChk_1;
        private InputLabel originName_1;
        private InputComboBox madein_type1;
        private InputComboBox madeinTitle;
        private InputComboBox madein_type;
        private InputTextBox originTitle_1;
        private InputOption inputOption1;
        private InputOption inputOption2;
        private InputOption inputOption3;
        private InputComboBox madein_type2;
        private InputButton prodNameBtn_1;
        private InputLabel prodName_2;
        private InputLabel prodName_3;
        private InputTextBox prodTitle_2;
        private InputTextBox prodTitle_3;
        private InputButton prodNameBtn_2;
        private InputButton prodNameBtn_3;
        private InputLabel titleByteChk_2;
        private InputLabel titleByteChk_3;
        private InputLabel shortName_2;
        private InputLabel shortName_3;
        private InputTextBox shortTitle_2;
        private InputTextBox shortTitle_3;
        private InputButton shortNameBtn_1;
        private InputButton shortNameBtn_2;
        private InputButton shortNameBtn_3;
        private InputLabel shortTitleByteChk_2;
        private InputLabel shortTitleByteChk_3;
        private InputLabel modelName_2;
        private InputLabel modelName_3;
        private InputTextBox modelTitle_2;
        private InputTextBox modelTitle_3;
        private InputButton modelBtn_1;
        private InputButton modelBtn_2;
        private InputButton modelBtn_3;
        private InputLabel modelByteChk_2;
        private InputLabel modelByteChk_3;
        private InputLabel materialName_2;
        private InputLabel materialName_3;
        private InputTextBox materialTitle_2;
        private InputTextBox materialTitle_3;
        private InputLabel materialByteChk_2;
        private InputLabel materialByteChk_3;
        private InputButton materialBtn_1;
        private InputButton materialBtn_2;
        private InputButton materialBtn_3;
        private InputLabel simpleExplainName_2;
        private InputLabel simpleExplainName_3;
        private InputButton simpleExplainBtn_1;
        private InputTextBox simpleExplainTitle_2;
        private InputTextBox simpleExplainTitle_3;
        private InputButton simpleExplainBtn_2;
        private InputButton simpleExplainBtn_3;
        private InputLabel simpleExplainByteChk_2;
        private InputLabel simpleExplainByteChk_3;
        private InputLabel giftName_2;
        private InputLabel giftName_3;
        private InputTextBox giftTitle_2;
        private InputTextBox giftTitle_3;
        private InputButton giftBtn_1;
        private InputButton giftBtn_2;
        private InputButton giftBtn_3;
        private InputLabel giftByteChk_2;
        private InputLabel giftByteChk_3;
        private InputLabel sellPriceName_2;
        private InputLabel sellPriceName_3;
        private InputNumericBox sellPrice_2;
        private InputNumericBox sellPrice_3;
        private InputButton sellPriceBtn_1;
        private InputLabel sellCurrency_2;
        private InputLabel sellCurrency_3;
        private InputLabel sellReferencePriceName_2;
        private InputLabel sellReferencePriceName_3;
        private InputNumericBox sellReferencePrice_2;
        private InputNumericBox sellReferencePrice_3;
        private InputLabel sellCurrencys_2;
        private InputLabel sellCurrencys_3;
        private InputButton sellPriceBtn_2;
        private InputButton sellPriceBtn_3;
        private InputLabel addTitleName2_1;
        private InputTextBox addTitle2_1;
        private InputLabel addDescriptionName2_1;
        private InputTextBox addDescription2_1;
        private InputLabel addTitleName3_1;
        private InputTextBox addTitle3_1;
        private InputLabel addDescriptionName3_1;
        private InputTextBox addDescription3_1;
        private InputLabel newLine_1;
        private InputLabel addTitleName1_2;
        private InputTextBox addTitle1_2;
        private InputLabel addDescriptionName1_2;
        private InputTextBox addDescription1_2;
        private InputButton addDescriptionBtn_2;
        private InputLabel addTitleName2_2;
        private InputLabel addTitleName3_2;
        private InputTextBox addTitle2_2;
        private InputLabel addDescriptionName2_2;
        private InputTextBox addDescription2_2;
        private InputTextBox addTitle3_2;
        private InputLabel addDescriptionName3_2;
        private InputTextBox addDescription3_2;
        private InputLabel newLine_2;
        private InputLabel addTitleName1_3;
        private InputTextBox addTitle1_3;
        private InputLabel addDescriptionName1_3;
        private InputTextBox addDescription1_3;
        private InputButton addDescriptionBtn_3;
        private InputLabel addTitleName2_3;
        private InputTextBox addTitle2_3;
        private InputLabel addDescriptionName2_3;
        private InputTextBox addDescription2_3;
        private InputLabel addTitleName3_3;
        private InputTextBox addTitle3_3;
        private InputLabel addDescriptionName3_3;
        private InputTextBox addDescription3_3;
        private InputLabel newLine_3;
        private InputLabel addTitleName1_4;
        private InputTextBox addTitle1_4;
        private InputLabel addDescriptionName1_4;
        private InputTextBox addDescription1_4;
        private InputButton addDescriptionBtn_4;
        private InputLabel addTitleName2_4;
        private InputTextBox addTitle2_4;
        private InputLabel addDescriptionName2_4;
        private InputTextBox addDescription2_4;
        private InputLabel addTitleName3_4;
        private InputTextBox addTitle3_4;
        private InputLabel addDescriptionName3_4;
        private InputTextBox addDescription3_4;
        private InputLabel newLine_4;
        private InputLabel addTitleName1_5;
        private InputTextBox addTitle1_5;
        private InputLabel addDescriptionName1_5;
        private InputTextBox addDescription1_5;
        private InputButton addDescriptionBtn_5;
        private InputLabel addTitleName2_5;
        private InputTextBox addTitle2_5;
        private InputLabel addDescriptionName2_5;
        private InputTextBox addDescription2_5;
        private InputLabel addTitleName3_5;
        private InputTextBox addTitle3_5;
        private InputLabel addDescriptionName3_5;
        private InputTextBox addDescription3_5;
        private InputLabel newLine_5;
        private InputLabel addTitleName1_6;
        private InputTextBox addTitle1_6;
        private InputLabel addDescriptionName1_6;
        private InputTextBox addDescription1_6;
        private InputButton addDescriptionBtn_6;
        private InputLabel addTitleName2_6;
        private InputTextBox addTitle2_6;
        private InputLabel addDescriptionName2_6;
        private InputTextBox addDescription2_6;
        private InputLabel addTitleName3_6;
        private InputTextBox addTitle3_6;
        private InputLabel addDescriptionName3_6;
        private InputTextBox addDescription3_6;
        private InputLabel newLine_6;
        private InputLabel addTitleName1_7;
        private InputTextBox addTitle1_7;
        private InputLabel addDescriptionName1_7;
        private InputTextBox addDescription1_7;
        private InputButton addDescriptionBtn_7;
        private InputLabel addTitleName2_7;
        private InputTextBox addTitle2_7;
        private InputLabel addDescriptionName2_7;
        private InputTextBox addDescription2_7;
        private InputLabel addTitleName3_7;
        private InputTextBox addTitle3_7;
        private InputLabel addDescriptionName3_7;
        private InputTextBox addDescription3_7;
        private InputLabel newLine_7;
        private InputLabel addTitleName1_8;
        private InputTextBox addTitle1_8;
        private InputLabel addDescriptionName1_8;
        private InputTextBox addDescription1_8;
        private InputButton addDescriptionBtn_8;
        private InputLabel addTitleName2_8;
        private InputTextBox addTitle2_8;
        private InputLabel addDescriptionName2_8;
        private InputTextBox addDescription2_8;
        private InputLabel addTitleName3_8;
        private InputTextBox addTitle3_8;
        private InputLabel addDescriptionName3_8;
        private InputTextBox addDescription3_8;
        private InputLabel newLine_8;
        private InputLabel addTitleName1_9;
        private InputTextBox addTitle1_9;
        private InputLabel addDescriptionName1_9;
        private InputTextBox addDescription1_9;
        private InputButton addDescriptionBtn_9;
        private InputLabel addTitleName2_9;
        private InputTextBox addTitle2_9;
        private InputLabel addDescriptionName2_9;
        private InputTextBox addDescription2_9;
        private InputLabel addTitleName3_9;
        private InputTextBox addTitle3_9;
        private InputLabel addDescriptionName3_9;
        private InputTextBox addDescription3_9;
        private InputLabel newLine_9;
        private InputLabel addTitleName1_10;
        private InputTextBox addTitle1_10;
        private InputLabel addDescriptionName1_10;
        private InputTextBox addDescription1_10;
        private InputButton addDescriptionBtn_10;
        private InputLabel addTitleName2_10;
        private InputTextBox addTitle2_10;
        private InputLabel addDescriptionName2_10;
        private InputTextBox addDescription2_10;
        private InputLabel addTitleName3_10;
        private InputTextBox addTitle3_10;
        private InputLabel addDescriptionName3_10;
        private InputTextBox addDescription3_10;
        private InputLabel newLine_10;
        private InputComboBox prodNameType_1;
        private InputComboBox prodNameType_2;
        private InputComboBox prodNameType_3;
        private InputButton originBtn_1;
        private InputLabel originName_2;
        private InputTextBox originTitle_2;
        private InputButton originBtn_2;
        private InputLabel originName_3;
        private InputTextBox originTitle_3;
        private InputButton originBtn_3;
        private InputButton prodTitleSave_2;
        private InputButton prodTitleSave_3;

        /// <summary>
        /// Binds each mode combo to a two-entry dictionary so the user sees a Korean label while
        /// SelectedValue yields the key, then starts every combo on its first item. It also fills
        /// the image dropdown for the grid. None of these bindings depend on loaded product data,
        /// and the constructor calls this method.
        /// </summary>
        private void initUI()
        {
            #region -- 상품명 --
            // The three title combos share the direct key but each has its own first key (kor,
            // eng, jap). SelectedValue therefore tells the rows apart even though all three show
            // the same label.
            prodNameType_1.DataSource = new BindingSource(new Dictionary<string, string>
                                                        {
                                                            { "kor", "기본정보사용" },
                                                            { "direct", "직접입력" }
                                                        }, null);
            // Key and Value name the KeyValuePair properties the BindingSource exposes for a
            // dictionary. Swapping them would show the keys to the user and return the labels as
            // values.
            prodNameType_1.ValueMember = "Key";
            prodNameType_1.DisplayMember = "Value";
            // Index 0 is the first pair, the basic-info option. Setting it here fixes the combo's
            // Text, which the next check reads.
            prodNameType_1.SelectedIndex = 0;

            // The check compares the visible label, not the key, so changing the label text
            // changes the outcome. With index 0 just selected, it takes the first branch and the
            // first title box starts disabled and read-only. The second and third title boxes are
            // not adjusted here.
            if (prodNameType_1.Text.Equals("기본정보사용"))
            {
                prodTitle_1.Enabled = false;
                prodTitle_1.ReadOnly = true;
            }
            else
            {
                prodTitle_1.Enabled = true;
                prodTitle_1.ReadOnly = false;
            }

            // Same pattern for the second title row, with its own eng key. Its text box keeps the
            // state it already had.
            prodNameType_2.DataSource = new BindingSource(new Dictionary<string, string>
                                                        {
                                                            { "eng", "기본정보사용" },
                                                            { "direct", "직접입력" }
                                                        }, null);
            prodNameType_2.ValueMember = "Key";
            prodNameType_2.DisplayMember = "Value";
            prodNameType_2.SelectedIndex = 0;

            // Third title row, keyed jap, with the same label pair and starting selection.
            prodNameType_3.DataSource = new BindingSource(new Dictionary<string, string>
                                                        {
                                                            { "jap", "기본정보사용" },
                                                            { "direct", "직접입력" }
                                                        }, null);
            prodNameType_3.ValueMember = "Key";
            prodNameType_3.DisplayMember = "Value";
            prodNameType_3.SelectedIndex = 0;
            #endregion
            #region  -- 모델명 --
            // Model and gift combos both use default and direct keys. initUI does not enable or
            // disable their text boxes.
            useModeModel.DataSource = new BindingSource(new Dictionary<string, string>
                                                        {
                                                            { "default", "기본정보사용" },
                                                            { "direct", "직접입력" }
                                                        }, null);
            useModeModel.ValueMember = "Key";
            useModeModel.DisplayMember = "Value";
            useModeModel.SelectedIndex = 0;

            useModeGift.DataSource = new BindingSource(new Dictionary<string, string>
                                                        {
                                                            { "default", "기본정보사용" },
                                                            { "direct", "직접입력" }
                                                        }, null);
            useModeGift.ValueMember = "Key";
            useModeGift.DisplayMember = "Value";
            useModeGift.SelectedIndex = 0;
            #endregion
            #region  -- 원산지 --  
            C1.Win.C1InputPanel.InputComboBox comboBox = new C1.Win.C1InputPanel.InputComboBox();

            // ComboList turns every cell of row index 1 into a dropdown with a no-selection entry
            // followed by image1 to image9. Items are separated by the pipe character.
            imageSelectGrid.Rows[1].ComboList = "선택안함|image1|image2|image3|image4|image5|image6|image7|image8|image9";

            // Origin mode combo with the same default and direct pattern as model and gift. The
            // madein_type combos beside it are hidden by newNEditUI in both modes.
            madeinTitle.DataSource = new BindingSource(new Dictionary<string, string>
                                                        {
                                                            { "default", "기본정보사용" },
                                                            { "direct", "직접입력" }
                                                        }, null);
            madeinTitle.ValueMember = "Key";
            madeinTitle.DisplayMember = "Value";
            madeinTitle.SelectedIndex = 0;
            #endregion
        }

        /// <summary>
        /// Applies the layout for insert mode (true) or edit mode (false). Edit mode widens the
        /// reference price entries and reveals the slave tab, the apply-all buttons and the second
        /// and third save buttons. Insert mode hides most of these and removes one row height from
        /// the shop info panel. Each branch sets AutoScrollMinSize from the height captured in the
        /// constructor.
        /// </summary>
        private void newNEditUI(bool isInsertMode)
        {
            // The changes are passed as a callback to InvokeExt.InvokeAsync with this control as
            // target. The callback reads the captured isInsertMode and this control's fields
            // directly, not its c parameter.
            InvokeExt.InvokeAsync(this, (shopDetail c) =>
            {
                // Edit branch: the slave tab and its group header are made visible.
                if (!isInsertMode)
                {
                    madein_type.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
                    madein_type1.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
                    madein_type2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
                    tabProdSlave2.Visible = true;
                    // An InputGroup break after madein_type2 ends the group there. A None break on
                    // quantity keeps the next component on the same row. Insert mode resets only
                    // the former.
                    madein_type2.Break = C1.Win.C1InputPanel.BreakType.InputGroup;
                    quantity.Break = C1.Win.C1InputPanel.BreakType.None;

                    // Pixel widths fitted to the edit layout. Insert mode narrows only the two
                    // labels, to 120, and leaves the two numeric boxes unchanged.
                    sellReferencePriceName_2.Width = 178;
                    sellReferencePrice_2.Width = 147;
                    sellReferencePriceName_3.Width = 177;
                    sellReferencePrice_3.Width = 147;
                    sellCurrencys_3.Width = 24;

                    prodTitleAll_1.Visibility = C1.Win.C1InputPanel.Visibility.Visible;
                    sellPriceAll_1.Visibility = C1.Win.C1InputPanel.Visibility.Visible;
                    quantityAll.Visibility = C1.Win.C1InputPanel.Visibility.Visible;
                    inputGroupHeaderSlave.Visibility = C1.Win.C1InputPanel.Visibility.Visible;

                    // Save buttons for the second and third title rows are shown only here. The
                    // insert branch does not touch these two buttons.
                    prodTitleSave_2.Visibility = C1.Win.C1InputPanel.Visibility.Visible;
                    prodTitleSave_3.Visibility = C1.Win.C1InputPanel.Visibility.Visible;

                    // Edit mode subtracts only the image selector from the scroll height. For
                    // example, with thisHeight 1200 and selectImages 300, the minimum scroll
                    // height is 900.
                    AutoScrollMinSize = new Size(Size.Width, thisHeight - selectImages.Height);
                }
                else
                {
                    // Insert branch: all three origin type combos are hidden here as well, and the
                    // slave tab is hidden.
                    madein_type.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
                    madein_type1.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
                    madein_type2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
                    tabProdSlave2.Visible = false;
                    madein_type2.Break = C1.Win.C1InputPanel.BreakType.None;
                    // Height is reset to 460 before the one-row reduction below. Repeated calls in
                    // insert mode therefore always end at 432 rather than shrinking each time.
                    shopInfoInputPanel.Height = 460;

                    sellReferencePriceName_2.Width = 120;
                    sellReferencePriceName_3.Width = 120;
                    sellCurrencys_3.Width = 24;

                    prodTitleAll_1.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
                    sellPriceAll_1.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
                    quantityAll.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
                    inputGroupHeaderSlave.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
                    // Width is kept, and only the height drops by InputComponentOneHeight.
                    shopInfoInputPanel.Size = new Size(shopInfoInputPanel.Size.Width, shopInfoInputPanel.Size.Height - InputComponentOneHeight);

                    // Insert mode also subtracts the hidden slave tab and one row. With thisHeight
                    // 1200, selectImages 300, tabProdSlave2 400 and a 28-pixel row, the minimum is
                    // 1200 - 300 - 400 - 28 = 472.
                    AutoScrollMinSize = new Size(Size.Width, thisHeight - selectImages.Height - tabProdSlave2.Height - InputComponentOneHeight);
                }
            });
        }
        /// <summary>
        /// Matches the KeyEventHandler signature, so it can be attached to key events. The key data
        /// is ignored, and only the sender is passed on to the single-argument CheckStringByte
        /// overload.
        /// </summary>
        private void CheckStringByte(object sender, KeyEventArgs e)
        {
            CheckStringByte(sender);
        }
    }
}
