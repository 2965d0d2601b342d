#region Imports

using Bugsnag;

using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1InputPanel;
using C1.Win.C1SuperTooltip;


using System;
using System.Data;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

using C1.Win.C1FlexGrid.Util;
using C1.Win.C1FlexGrid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
#endregion

namespace EMP.VelnoVel.Qoo10
{
    public partial class shopDetail : UserControl
    {
        /// <summary>
        /// Rows 7–10 start collapsed; each minus button's Tag carries its row number for the shared
        /// addBtnMinusClick handler.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(shopDetail));

            // 
            // addTitleName2_7
            // 

            this.addTitleName2_7.Name = "addTitleName2_7";
            this.addTitleName2_7.Text = "영어 속성 :";
            this.addTitleName2_7.ToolTipText = "Title";
            this.addTitleName2_7.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitleName2_7.Width = 120;
            // 
            // addTitle2_7
            // 
            this.addTitle2_7.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle2_7.MaxLength = 200;
            this.addTitle2_7.Name = "addTitle2_7";
            this.addTitle2_7.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitle2_7.Width = 147;
            // 
            // addDescriptionName2_7
            // 
            this.addDescriptionName2_7.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName2_7.Name = "addDescriptionName2_7";
            this.addDescriptionName2_7.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName2_7.ToolTipText = "Please enter detail description";
            this.addDescriptionName2_7.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescriptionName2_7.Width = 200;
            // 
            // addDescription2_7
            // 
            this.addDescription2_7.Name = "addDescription2_7";
            this.addDescription2_7.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescription2_7.Width = 450;
            // 
            // addTitleName3_7
            // 
            this.addTitleName3_7.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName3_7.Name = "addTitleName3_7";
            this.addTitleName3_7.Text = "일본 속성 :";
            this.addTitleName3_7.ToolTipText = "Title";
            this.addTitleName3_7.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitleName3_7.Width = 120;
            // 
            // addTitle3_7
            // 
            this.addTitle3_7.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle3_7.MaxLength = 200;
            this.addTitle3_7.Name = "addTitle3_7";
            this.addTitle3_7.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitle3_7.Width = 147;
            // 
            // addDescriptionName3_7
            // 
            this.addDescriptionName3_7.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName3_7.Name = "addDescriptionName3_7";
            this.addDescriptionName3_7.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName3_7.ToolTipText = "Please enter detail description";
            this.addDescriptionName3_7.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescriptionName3_7.Width = 200;
            // 
            // addDescription3_7
            // 
            this.addDescription3_7.Name = "addDescription3_7";
            this.addDescription3_7.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescription3_7.Width = 450;
            this.addDescription3_7.KeyDown += new KeyEventHandler(this.addDescription3_7_KeyDown);
            // 
            // newLine_7
            // 
            this.newLine_7.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.newLine_7.Name = "newLine_7";
            this.newLine_7.Text = " ";
            this.newLine_7.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            // 
            // addTitleName1_8
            // 
            this.addTitleName1_8.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName1_8.Name = "addTitleName1_8";
            this.addTitleName1_8.Text = "기본 속성 :";
            this.addTitleName1_8.ToolTipText = "TItle";
            this.addTitleName1_8.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitleName1_8.Width = 120;
            // 
            // addTitle1_8
            // 
            this.addTitle1_8.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle1_8.MaxLength = 200;
            this.addTitle1_8.Name = "addTitle1_8";
            this.addTitle1_8.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitle1_8.Width = 147;
            // 
            // addDescriptionName1_8
            // 
            this.addDescriptionName1_8.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName1_8.Name = "addDescriptionName1_8";
            this.addDescriptionName1_8.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName1_8.ToolTipText = "Please enter detail description";
            this.addDescriptionName1_8.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescriptionName1_8.Width = 200;
            // 
            // addDescription1_8
            // 
            this.addDescription1_8.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addDescription1_8.Name = "addDescription1_8";
            this.addDescription1_8.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescription1_8.Width = 450;
            this.addDescription1_8.KeyDown += new KeyEventHandler(this.addDescription1_8_KeyDown);
            // 
            // addDescriptionBtn_8
            // 
            this.addDescriptionBtn_8.Name = "addDescriptionBtn_8";
            this.addDescriptionBtn_8.Tag = "8";
            this.addDescriptionBtn_8.Text = "-";
            this.addDescriptionBtn_8.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescriptionBtn_8.Width = 21;
            this.addDescriptionBtn_8.Click += new EventHandler(this.addBtnMinusClick);

            // 
            // addTitleName2_8
            // 
            this.addTitleName2_8.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName2_8.Name = "addTitleName2_8";
            this.addTitleName2_8.Text = "영어 속성 :";
            this.addTitleName2_8.ToolTipText = "Title";
            this.addTitleName2_8.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitleName2_8.Width = 120;
            // 
            // addTitle2_8
            // 
            this.addTitle2_8.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle2_8.MaxLength = 200;
            this.addTitle2_8.Name = "addTitle2_8";
            this.addTitle2_8.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitle2_8.Width = 147;
            // 
            // addDescriptionName2_8
            // 
            this.addDescriptionName2_8.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName2_8.Name = "addDescriptionName2_8";
            this.addDescriptionName2_8.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName2_8.ToolTipText = "Please enter detail description";
            this.addDescriptionName2_8.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescriptionName2_8.Width = 200;
            // 
            // addDescription2_8
            // 
            this.addDescription2_8.Name = "addDescription2_8";
            this.addDescription2_8.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescription2_8.Width = 450;
            // 
            // addTitleName3_8
            // 
            this.addTitleName3_8.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName3_8.Name = "addTitleName3_8";
            this.addTitleName3_8.Text = "일본 속성 :";
            this.addTitleName3_8.ToolTipText = "Title";
            this.addTitleName3_8.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitleName3_8.Width = 120;
            // 
            // addTitle3_8
            // 
            this.addTitle3_8.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle3_8.MaxLength = 200;
            this.addTitle3_8.Name = "addTitle3_8";
            this.addTitle3_8.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitle3_8.Width = 147;
            // 
            // addDescriptionName3_8
            // 
            this.addDescriptionName3_8.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName3_8.Name = "addDescriptionName3_8";
            this.addDescriptionName3_8.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName3_8.ToolTipText = "Please enter detail description";
            this.addDescriptionName3_8.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescriptionName3_8.Width = 200;
            // 
            // addDescription3_8
            // 
            this.addDescription3_8.Name = "addDescription3_8";
            this.addDescription3_8.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescription3_8.Width = 450;
            this.addDescription3_8.KeyDown += new KeyEventHandler(this.addDescription3_8_KeyDown);
            // 
            // newLine_8
            // 
            this.newLine_8.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.newLine_8.Name = "newLine_8";
            this.newLine_8.Text = " ";
            this.newLine_8.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            // 
            // addTitleName1_9
            // 
            this.addTitleName1_9.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName1_9.Name = "addTitleName1_9";
            this.addTitleName1_9.Text = "기본 속성 :";
            this.addTitleName1_9.ToolTipText = "Title";
            this.addTitleName1_9.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitleName1_9.Width = 120;
            // 
            // addTitle1_9
            // 
            this.addTitle1_9.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle1_9.MaxLength = 200;
            this.addTitle1_9.Name = "addTitle1_9";
            this.addTitle1_9.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitle1_9.Width = 147;
            // 
            // addDescriptionName1_9
            // 
            this.addDescriptionName1_9.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName1_9.Name = "addDescriptionName1_9";
            this.addDescriptionName1_9.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName1_9.ToolTipText = "Please enter detail description";
            this.addDescriptionName1_9.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescriptionName1_9.Width = 200;
            // 
            // addDescription1_9
            // 
            this.addDescription1_9.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addDescription1_9.Name = "addDescription1_9";
            this.addDescription1_9.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescription1_9.Width = 450;
            this.addDescription1_9.KeyDown += new KeyEventHandler(this.addDescription1_9_KeyDown);
            // 
            // addDescriptionBtn_9
            // 
            this.addDescriptionBtn_9.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.addDescriptionBtn_9.Name = "addDescriptionBtn_9";
            this.addDescriptionBtn_9.Tag = "9";
            this.addDescriptionBtn_9.Text = "-";
            this.addDescriptionBtn_9.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescriptionBtn_9.Width = 21;
            this.addDescriptionBtn_9.Click += new System.EventHandler(this.addBtnMinusClick);
            // 
            // addTitleName2_9
            // 
            this.addTitleName2_9.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName2_9.Name = "addTitleName2_9";
            this.addTitleName2_9.Text = "영어 속성 :";
            this.addTitleName2_9.ToolTipText = "Title";
            this.addTitleName2_9.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitleName2_9.Width = 120;
            // 
            // addTitle2_9
            // 
            this.addTitle2_9.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle2_9.MaxLength = 200;
            this.addTitle2_9.Name = "addTitle2_9";
            this.addTitle2_9.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitle2_9.Width = 147;
            // 
            // addDescriptionName2_9
            // 
            this.addDescriptionName2_9.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName2_9.Name = "addDescriptionName2_9";
            this.addDescriptionName2_9.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName2_9.ToolTipText = "Please enter detail description";
            this.addDescriptionName2_9.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescriptionName2_9.Width = 200;
            // 
            // addDescription2_9
            // 
            this.addDescription2_9.Name = "addDescription2_9";
            this.addDescription2_9.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescription2_9.Width = 450;
            // 
            // addTitleName3_9
            // 
            this.addTitleName3_9.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName3_9.Name = "addTitleName3_9";
            this.addTitleName3_9.Text = "일본 속성 :";
            this.addTitleName3_9.ToolTipText = "Title";
            this.addTitleName3_9.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitleName3_9.Width = 120;
            // 
            // addTitle3_9
            // 
            this.addTitle3_9.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle3_9.MaxLength = 200;
            this.addTitle3_9.Name = "addTitle3_9";
            this.addTitle3_9.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitle3_9.Width = 147;
            // 
            // addDescriptionName3_9
            // 
            this.addDescriptionName3_9.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName3_9.Name = "addDescriptionName3_9";
            this.addDescriptionName3_9.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName3_9.ToolTipText = "Please enter detail description";
            this.addDescriptionName3_9.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescriptionName3_9.Width = 200;
            // 
            // addDescription3_9
            // 
            this.addDescription3_9.Name = "addDescription3_9";
            this.addDescription3_9.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescription3_9.Width = 450;
            this.addDescription3_9.KeyDown += new KeyEventHandler(this.addDescription3_9_KeyDown);
            // 
            // newLine_9
            // 
            this.newLine_9.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.newLine_9.Name = "newLine_9";
            this.newLine_9.Text = " ";
            this.newLine_9.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            // 
            // addTitleName1_10
            // 
            this.addTitleName1_10.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName1_10.Name = "addTitleName1_10";
            this.addTitleName1_10.Text = "기본 속성 :";
            this.addTitleName1_10.ToolTipText = "Title";
            this.addTitleName1_10.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitleName1_10.Width = 120;
            // 
            // addTitle1_10
            // 
            this.addTitle1_10.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle1_10.MaxLength = 200;
            this.addTitle1_10.Name = "addTitle1_10";
            this.addTitle1_10.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitle1_10.Width = 147;
            // 
            // addDescriptionName1_10
            // 
            this.addDescriptionName1_10.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName1_10.Name = "addDescriptionName1_10";
            this.addDescriptionName1_10.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName1_10.ToolTipText = "Please enter detail description";
            this.addDescriptionName1_10.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescriptionName1_10.Width = 200;
            // 
            // addDescription1_10
            // 
            this.addDescription1_10.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addDescription1_10.Name = "addDescription1_10";
            this.addDescription1_10.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescription1_10.Width = 450;
            this.addDescription1_10.KeyDown += new KeyEventHandler(this.addDescription1_10_KeyDown);
            // 
            // addDescriptionBtn_10
            // 
            this.addDescriptionBtn_10.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.addDescriptionBtn_10.Name = "addDescriptionBtn_10";
            this.addDescriptionBtn_10.Tag = "10";
            this.addDescriptionBtn_10.Text = "-";
            this.addDescriptionBtn_10.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescriptionBtn_10.Width = 21;
            this.addDescriptionBtn_10.Click += new System.EventHandler(this.addBtnMinusClick);
            // 
            // addTitleName2_10
            // 
            this.addTitleName2_10.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName2_10.Name = "addTitleName2_10";
            this.addTitleName2_10.Text = "영어 속성 :";
            this.addTitleName2_10.ToolTipText = "Title";
            this.addTitleName2_10.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitleName2_10.Width = 120;
            // 
            // addTitle2_10
            // 
            this.addTitle2_10.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle2_10.MaxLength = 200;
            this.addTitle2_10.Name = "addTitle2_10";
            this.addTitle2_10.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitle2_10.Width = 147;
            // 
            // addDescriptionName2_10
            // 
            this.addDescriptionName2_10.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName2_10.Name = "addDescriptionName2_10";
            this.addDescriptionName2_10.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName2_10.ToolTipText = "Please enter detail description";
            this.addDescriptionName2_10.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescriptionName2_10.Width = 200;
            // 
            // addDescription2_10
            // 
            this.addDescription2_10.Name = "addDescription2_10";
            this.addDescription2_10.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescription2_10.Width = 450;
            // 
            // addTitleName3_10
            // 
            this.addTitleName3_10.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName3_10.Name = "addTitleName3_10";
            this.addTitleName3_10.Text = "일본 속성 :";
            this.addTitleName3_10.ToolTipText = "Title";
            this.addTitleName3_10.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitleName3_10.Width = 120;
            // 
            // addTitle3_10
            // 
            this.addTitle3_10.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle3_10.MaxLength = 200;
            this.addTitle3_10.Name = "addTitle3_10";
            this.addTitle3_10.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addTitle3_10.Width = 147;
            // 
            // addDescriptionName3_10
            // 
            this.addDescriptionName3_10.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName3_10.Name = "addDescriptionName3_10";
            this.addDescriptionName3_10.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName3_10.ToolTipText = "Please enter detail description";
            this.addDescriptionName3_10.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescriptionName3_10.Width = 200;
            // 
            // addDescription3_10
            // 
            this.addDescription3_10.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addDescription3_10.Name = "addDescription3_10";
            this.addDescription3_10.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.addDescription3_10.Width = 450;
            this.addDescription3_10.KeyDown += new KeyEventHandler(this.addDescription3_10_KeyDown);
            // 
            // newLine_10
            // 
            this.newLine_10.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.newLine_10.Name = "newLine_10";
            this.newLine_10.Text = " ";
            this.newLine_10.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            // 
            // inputButton1
            // 
            this.inputButton1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputButton1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputButton1.Height = 21;
            this.inputButton1.Name = "inputButton1";
            this.inputButton1.Text = "+";
            this.inputButton1.ToolTipText = "다른언어로 추가 입력할수 있는 상품명 입력란이 추가 됩니다";
            this.inputButton1.Width = 21;

            // 
            // imageSelectGrid
            // 
            this.imageSelectGrid.AutoResize = true;
            this.imageSelectGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.imageSelectGrid.ColumnInfo = resources.GetString("imageSelectGrid.ColumnInfo");
            this.imageSelectGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.imageSelectGrid.Font = new System.Drawing.Font("굴림", 9F);
            this.imageSelectGrid.Location = new System.Drawing.Point(0, 458);
            this.imageSelectGrid.MaximumSize = new System.Drawing.Size(1012, 42);
            this.imageSelectGrid.Name = "imageSelectGrid";
            this.imageSelectGrid.Rows.Count = 2;
            this.imageSelectGrid.Rows.DefaultSize = 20;
            this.imageSelectGrid.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.imageSelectGrid.Size = new System.Drawing.Size(1012, 42);
            this.imageSelectGrid.StyleInfo = resources.GetString("imageSelectGrid.StyleInfo");
            this.imageSelectGrid.TabIndex = 12;
            this.imageSelectGrid.SizeChanged += new System.EventHandler(this.imageSelectGrid_SizeChanged);
            // 
            // prodTitleSave_2
            // 
            this.prodTitleSave_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.prodTitleSave_2.Image = global::EMP.Properties.Resources.전체선택;
            this.prodTitleSave_2.Name = "prodTitleSave_2";
            this.prodTitleSave_2.Tag = "prodTitleSave_2";
            this.prodTitleSave_2.Text = "적용";
            this.prodTitleSave_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.prodTitleSave_2.Click += new System.EventHandler(this.prodTitleSave_2_Click);
            // 
            // prodTitleSave_3
            // 
            this.prodTitleSave_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.prodTitleSave_3.Image = global::EMP.Properties.Resources.전체선택;
            this.prodTitleSave_3.Name = "prodTitleSave_3";
            this.prodTitleSave_3.Tag = "prodTitleSave_3";
            this.prodTitleSave_3.Text = "적용";
            this.prodTitleSave_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.prodTitleSave_3.Click += new System.EventHandler(this.prodTitleSave_3_Click);
            // 
            // selectImages
            // 
            this.selectImages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(237)))), ((int)(((byte)(241)))));
            this.selectImages.Dock = System.Windows.Forms.DockStyle.Top;
            this.selectImages.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.selectImages.ForeColor = System.Drawing.Color.Black;
            this.selectImages.Location = new System.Drawing.Point(0, 500);
            this.selectImages.Name = "selectImages";
            this.selectImages.Size = new System.Drawing.Size(1012, 164);
            this.selectImages.TabIndex = 4;
            this.selectImages.Visible = false;
            // 
            // tabProdSlave2
            // 
            this.tabProdSlave2.BackColor = System.Drawing.Color.Transparent;
            this.tabProdSlave2.CurrentCode = null;
            this.tabProdSlave2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabProdSlave2.Font = new System.Drawing.Font("돋움", 9F);
            this.tabProdSlave2.ForeColor = System.Drawing.Color.Black;
            this.tabProdSlave2.Location = new System.Drawing.Point(0, 286);
            this.tabProdSlave2.MaximumSize = new System.Drawing.Size(1012, 290);
            this.tabProdSlave2.Name = "tabProdSlave2";
            this.tabProdSlave2.site_code = null;
            this.tabProdSlave2.Size = new System.Drawing.Size(1012, 126);
            this.tabProdSlave2.TabIndex = 10;
            this.tabProdSlave2.tableName = null;
            // 
            // shopDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.addInputPanel);

            this.Controls.Add(this.selectImages);
            this.Controls.Add(this.imageSelectGrid);
            this.Controls.Add(this.ImgSelectInputPanel);
            this.Controls.Add(this.tabProdSlave2);
            this.Controls.Add(this.shopInfoInputPanel);
            this.Name = "shopDetail";
            this.Size = new System.Drawing.Size(1012, 696);
            this.Load += new System.EventHandler(this.shopDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.shopInfoInputPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgSelectInputPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addInputPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageSelectGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
