using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Net.Json;

using System.Security.Cryptography.X509Certificates;

using C1.Win.C1Input;
using System.Data.OleDb;

using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.HSSF.Util;

using System.Net.NetworkInformation;
using C1.Win.C1FlexGrid;
using System.Xml.Serialization;

using System.Data.SqlClient;
using C1.Win.C1InputPanel;
namespace EMP.VelnoVel.Qoo10
{
    public partial class shopDetail : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Rows after the first start hidden; each "-" button shares addBtnMinusClick, with its row
        /// number in Tag, and newLine_N ends each row.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.addInputPanel.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.addTitleName1_4,
            this.addTitle1_4,
            this.addDescriptionName1_4,
            this.addDescription1_4,
            this.addDescriptionBtn_4,
            this.addTitleName2_4,
            this.addTitle2_4,
            this.addDescriptionName2_4,
            this.addDescription2_4,
            this.addTitleName3_4,
            this.addTitle3_4,
            this.addDescriptionName3_4,
            this.addDescription3_4,
            this.newLine_4,
            this.addTitleName1_5,
            this.addTitle1_5,
            this.addDescriptionName1_5,
            this.addDescription1_5,
            this.addDescriptionBtn_5,
            this.addTitleName2_5,
            this.addTitle2_5,
            this.addDescriptionName2_5,
            this.addDescription2_5,
            this.addTitleName3_5,
            this.addTitle3_5,
            this.addDescriptionName3_5,
            this.addDescription3_5,
            this.newLine_5,
            this.addTitleName1_6,
            this.addTitle1_6,
            this.addDescriptionName1_6,
            this.addDescription1_6,
            this.addDescriptionBtn_6,
            this.addTitleName2_6,
            this.addTitle2_6,
            this.addDescriptionName2_6,
            this.addDescription2_6,
            this.addTitleName3_6,
            this.addTitle3_6,
            this.addDescriptionName3_6,
            this.addDescription3_6,
            this.newLine_6,
            this.addTitleName1_7,
            this.addTitle1_7,
            this.addDescriptionName1_7,
            this.addDescription1_7,
            this.addDescriptionBtn_7,
            this.addTitleName2_7,
            this.addTitle2_7,
            this.addDescriptionName2_7,
            this.addDescription2_7,
            this.addTitleName3_7,
            this.addTitle3_7,
            this.addDescriptionName3_7,
            this.addDescription3_7,
            this.newLine_7,
            this.addTitleName1_8,
            this.addTitle1_8,
            this.addDescriptionName1_8,
            this.addDescription1_8,
            this.addDescriptionBtn_8,
            this.addTitleName2_8,
            this.addTitle2_8,
            this.addDescriptionName2_8,
            this.addDescription2_8,
            this.addTitleName3_8,
            this.addTitle3_8,
            this.addDescriptionName3_8,
            this.addDescription3_8,
            this.newLine_8,
            this.addTitleName1_9,
            this.addTitle1_9,
            this.addDescriptionName1_9,
            this.addDescription1_9,
            this.addDescriptionBtn_9,
            this.addTitleName2_9,
            this.addTitle2_9,
            this.addDescriptionName2_9,
            this.addDescription2_9,
            this.addTitleName3_9,
            this.addTitle3_9,
            this.addDescriptionName3_9,
            this.addDescription3_9,
            this.newLine_9,
            this.addTitleName1_10,
            this.addTitle1_10,
            this.addDescriptionName1_10,
            this.addDescription1_10,
            this.addDescriptionBtn_10,
            this.addTitleName2_10,
            this.addTitle2_10,
            this.addDescriptionName2_10,
            this.addDescription2_10,
            this.addTitleName3_10,
            this.addTitle3_10,
            this.addDescriptionName3_10,
            this.addDescription3_10,
            this.newLine_10});
            this.addInputPanel.Location = new System.Drawing.Point(0, 664);
            this.addInputPanel.Name = "addInputPanel";
            this.addInputPanel.Padding = new System.Windows.Forms.Padding(2, 8, 2, 2);
            this.addInputPanel.Size = new System.Drawing.Size(1012, 32);
            this.addInputPanel.TabIndex = 8;
            this.addInputPanel.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office11;
            // 
            // inputGroupHeader1
            // 
            this.inputGroupHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.inputGroupHeader1.Name = "inputGroupHeader1";
            this.inputGroupHeader1.Text = "추가정보 ( Additional Info)";
            this.inputGroupHeader1.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
            // 
            // addTitleName1_1
            // 
            this.addTitleName1_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName1_1.Name = "addTitleName1_1";
            this.addTitleName1_1.Text = "기본 속성 :";
            this.addTitleName1_1.ToolTipText = "Title";
            this.addTitleName1_1.Width = 120;
            // 
            // addTitle1_1
            // 
            this.addTitle1_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle1_1.MaxLength = 200;
            this.addTitle1_1.Name = "addTitle1_1";
            this.addTitle1_1.Width = 147;
            this.addTitle1_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // addDescriptionName1_1
            // 
            this.addDescriptionName1_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName1_1.Name = "addDescriptionName1_1";
            this.addDescriptionName1_1.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName1_1.ToolTipText = "Please enter detail description";
            this.addDescriptionName1_1.Width = 200;
            // 
            // addDescription1_1
            // 
            this.addDescription1_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addDescription1_1.Name = "addDescription1_1";
            this.addDescription1_1.Width = 450;
            this.addDescription1_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addDescription1_1_KeyDown);
            this.addDescription1_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // addDescriptionBtn_1
            // 
            this.addDescriptionBtn_1.Name = "addDescriptionBtn_1";
            this.addDescriptionBtn_1.Text = "+";
            this.addDescriptionBtn_1.Width = 21;
            this.addDescriptionBtn_1.Click += new System.EventHandler(this.addBtnPlusClick);
            // 
            // addTitleName2_1
            // 
            this.addTitleName2_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName2_1.Name = "addTitleName2_1";
            this.addTitleName2_1.Text = "영어 속성 :";
            this.addTitleName2_1.ToolTipText = "Title";
            this.addTitleName2_1.Width = 120;
            // 
            // addTitle2_1
            // 
            this.addTitle2_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle2_1.MaxLength = 200;
            this.addTitle2_1.Name = "addTitle2_1";
            this.addTitle2_1.Width = 147;
            // 
            // addDescriptionName2_1
            // 
            this.addDescriptionName2_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName2_1.Name = "addDescriptionName2_1";
            this.addDescriptionName2_1.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName2_1.Width = 200;
            // 
            // addDescription2_1
            // 
            this.addDescription2_1.Name = "addDescription2_1";
            this.addDescription2_1.Width = 450;
            // 
            // addTitleName3_1
            // 
            this.addTitleName3_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName3_1.Name = "addTitleName3_1";
            this.addTitleName3_1.Text = "일본 속성 :";
            this.addTitleName3_1.ToolTipText = "Title";
            this.addTitleName3_1.Width = 120;
            // 
            // addTitle3_1
            // 
            this.addTitle3_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle3_1.MaxLength = 200;
            this.addTitle3_1.Name = "addTitle3_1";
            this.addTitle3_1.Width = 147;
            // 
            // addDescriptionName3_1
            // 
            this.addDescriptionName3_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName3_1.Name = "addDescriptionName3_1";
            this.addDescriptionName3_1.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName3_1.Width = 200;
            // 
            // addDescription3_1
            // 
            this.addDescription3_1.Name = "addDescription3_1";
            this.addDescription3_1.Width = 450;
            this.addDescription3_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addDescription3_1_KeyDown);
            // 
            // newLine_1
            // 
            this.newLine_1.Break = C1.Win.C1InputPanel.BreakType.AfterComponent;
            this.newLine_1.Name = "newLine_1";
            this.newLine_1.Text = " ";
            // 
            // addTitleName1_2
            // 
            this.addTitleName1_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName1_2.Name = "addTitleName1_2";
            this.addTitleName1_2.Text = "기본 속성 :";
            this.addTitleName1_2.ToolTipText = "Title";
            this.addTitleName1_2.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitleName1_2.Width = 120;
            // 
            // addTitle1_2
            // 
            this.addTitle1_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle1_2.MaxLength = 200;
            this.addTitle1_2.Name = "addTitle1_2";
            this.addTitle1_2.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitle1_2.Width = 147;
            // 
            // addDescriptionName1_2
            // 
            this.addDescriptionName1_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName1_2.Name = "addDescriptionName1_2";
            this.addDescriptionName1_2.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName1_2.ToolTipText = "Please enter detail description";
            this.addDescriptionName1_2.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionName1_2.Width = 200;
            // 
            // addDescription1_2
            // 
            this.addDescription1_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addDescription1_2.Name = "addDescription1_2";
            this.addDescription1_2.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescription1_2.Width = 450;
            this.addDescription1_2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addDescription1_2_KeyDown);
            // 
            // addDescriptionBtn_2
            // 
            this.addDescriptionBtn_2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.addDescriptionBtn_2.Name = "addDescriptionBtn_2";
            this.addDescriptionBtn_2.Tag = "2";
            this.addDescriptionBtn_2.Text = "-";
            this.addDescriptionBtn_2.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionBtn_2.Width = 21;
            this.addDescriptionBtn_2.Click += new System.EventHandler(this.addBtnMinusClick);
            // 
            // addTitleName2_2
            // 
            this.addTitleName2_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName2_2.Name = "addTitleName2_2";
            this.addTitleName2_2.Text = "영어 속성 :";
            this.addTitleName2_2.ToolTipText = "Title";
            this.addTitleName2_2.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitleName2_2.Width = 120;
            // 
            // addTitle2_2
            // 
            this.addTitle2_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle2_2.MaxLength = 200;
            this.addTitle2_2.Name = "addTitle2_2";
            this.addTitle2_2.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitle2_2.Width = 147;
            // 
            // addDescriptionName2_2
            // 
            this.addDescriptionName2_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName2_2.Name = "addDescriptionName2_2";
            this.addDescriptionName2_2.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName2_2.ToolTipText = "Please enter detail description";
            this.addDescriptionName2_2.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionName2_2.Width = 200;
            // 
            // addDescription2_2
            // 
            this.addDescription2_2.Name = "addDescription2_2";
            this.addDescription2_2.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescription2_2.Width = 450;
            // 
            // addTitleName3_2
            // 
            this.addTitleName3_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName3_2.Name = "addTitleName3_2";
            this.addTitleName3_2.Text = "일본 속성 :";
            this.addTitleName3_2.ToolTipText = "Title";
            this.addTitleName3_2.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitleName3_2.Width = 120;
            // 
            // addTitle3_2
            // 
            this.addTitle3_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle3_2.MaxLength = 200;
            this.addTitle3_2.Name = "addTitle3_2";
            this.addTitle3_2.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitle3_2.Width = 147;
            // 
            // addDescriptionName3_2
            // 
            this.addDescriptionName3_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName3_2.Name = "addDescriptionName3_2";
            this.addDescriptionName3_2.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName3_2.ToolTipText = "Please enter detail description";
            this.addDescriptionName3_2.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionName3_2.Width = 200;
            // 
            // addDescription3_2
            // 
            this.addDescription3_2.Name = "addDescription3_2";
            this.addDescription3_2.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescription3_2.Width = 450;
            this.addDescription3_2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addDescription3_2_KeyDown);
            // 
            // newLine_2
            // 
            this.newLine_2.Break = C1.Win.C1InputPanel.BreakType.AfterComponent;
            this.newLine_2.Name = "newLine_2";
            this.newLine_2.Text = " ";
            this.newLine_2.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            // 
            // addTitleName1_3
            // 
            this.addTitleName1_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName1_3.Name = "addTitleName1_3";
            this.addTitleName1_3.Text = "기본 속성 :";
            this.addTitleName1_3.ToolTipText = "Title";
            this.addTitleName1_3.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitleName1_3.Width = 120;
            // 
            // addTitle1_3
            // 
            this.addTitle1_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle1_3.MaxLength = 200;
            this.addTitle1_3.Name = "addTitle1_3";
            this.addTitle1_3.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitle1_3.Width = 147;
            // 
            // addDescriptionName1_3
            // 
            this.addDescriptionName1_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName1_3.Name = "addDescriptionName1_3";
            this.addDescriptionName1_3.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName1_3.ToolTipText = "Please enter detail description";
            this.addDescriptionName1_3.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionName1_3.Width = 200;
            // 
            // addDescription1_3
            // 
            this.addDescription1_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addDescription1_3.Name = "addDescription1_3";
            this.addDescription1_3.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescription1_3.Width = 450;
            this.addDescription1_3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addDescription1_3_KeyDown);
            // 
            // addDescriptionBtn_3
            // 
            this.addDescriptionBtn_3.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.addDescriptionBtn_3.Name = "addDescriptionBtn_3";
            this.addDescriptionBtn_3.Tag = "3";
            this.addDescriptionBtn_3.Text = "-";
            this.addDescriptionBtn_3.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionBtn_3.Width = 21;
            this.addDescriptionBtn_3.Click += new System.EventHandler(this.addBtnMinusClick);
            // 
            // addTitleName2_3
            // 
            this.addTitleName2_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName2_3.Name = "addTitleName2_3";
            this.addTitleName2_3.Text = "영어 속성 :";
            this.addTitleName2_3.ToolTipText = "Title";
            this.addTitleName2_3.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitleName2_3.Width = 120;
            // 
            // addTitle2_3
            // 
            this.addTitle2_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle2_3.MaxLength = 200;
            this.addTitle2_3.Name = "addTitle2_3";
            this.addTitle2_3.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitle2_3.Width = 147;
            // 
            // addDescriptionName2_3
            // 
            this.addDescriptionName2_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName2_3.Name = "addDescriptionName2_3";
            this.addDescriptionName2_3.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName2_3.ToolTipText = "Please enter detail description";
            this.addDescriptionName2_3.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionName2_3.Width = 200;
            // 
            // addDescription2_3
            // 
            this.addDescription2_3.Name = "addDescription2_3";
            this.addDescription2_3.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescription2_3.Width = 450;
            // 
            // addTitleName3_3
            // 
            this.addTitleName3_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName3_3.Name = "addTitleName3_3";
            this.addTitleName3_3.Text = "일본 속성 :";
            this.addTitleName3_3.ToolTipText = "Title";
            this.addTitleName3_3.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitleName3_3.Width = 120;
            // 
            // addTitle3_3
            // 
            this.addTitle3_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle3_3.MaxLength = 200;
            this.addTitle3_3.Name = "addTitle3_3";
            this.addTitle3_3.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitle3_3.Width = 147;
            // 
            // addDescriptionName3_3
            // 
            this.addDescriptionName3_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName3_3.Name = "addDescriptionName3_3";
            this.addDescriptionName3_3.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName3_3.ToolTipText = "Please enter detail description";
            this.addDescriptionName3_3.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionName3_3.Width = 200;
            // 
            // addDescription3_3
            // 
            this.addDescription3_3.Name = "addDescription3_3";
            this.addDescription3_3.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescription3_3.Width = 450;
            this.addDescription3_3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addDescription3_3_KeyDown);
            // 
            // newLine_3
            // 
            this.newLine_3.Break = C1.Win.C1InputPanel.BreakType.AfterComponent;
            this.newLine_3.Name = "newLine_3";
            this.newLine_3.Text = " ";
            this.newLine_3.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            // 
            // addTitleName1_4
            // 
            this.addTitleName1_4.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName1_4.Name = "addTitleName1_4";
            this.addTitleName1_4.Text = "기본 속성 :";
            this.addTitleName1_4.ToolTipText = "Title";
            this.addTitleName1_4.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitleName1_4.Width = 120;
            // 
            // addTitle1_4
            // 
            this.addTitle1_4.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle1_4.MaxLength = 200;
            this.addTitle1_4.Name = "addTitle1_4";
            this.addTitle1_4.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitle1_4.Width = 147;
            // 
            // addDescriptionName1_4
            // 
            this.addDescriptionName1_4.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName1_4.Name = "addDescriptionName1_4";
            this.addDescriptionName1_4.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName1_4.ToolTipText = "Please enter detail description";
            this.addDescriptionName1_4.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionName1_4.Width = 200;
            // 
            // addDescription1_4
            // 
            this.addDescription1_4.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addDescription1_4.Name = "addDescription1_4";
            this.addDescription1_4.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescription1_4.Width = 450;
            this.addDescription1_4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addDescription1_4_KeyDown);
            // 
            // addDescriptionBtn_4
            // 
            this.addDescriptionBtn_4.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.addDescriptionBtn_4.Name = "addDescriptionBtn_4";
            this.addDescriptionBtn_4.Tag = "4";
            this.addDescriptionBtn_4.Text = "-";
            this.addDescriptionBtn_4.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionBtn_4.Width = 21;
            this.addDescriptionBtn_4.Click += new System.EventHandler(this.addBtnMinusClick);
            // 
            // addTitleName2_4
            // 
            this.addTitleName2_4.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName2_4.Name = "addTitleName2_4";
            this.addTitleName2_4.Text = "영어 속성 :";
            this.addTitleName2_4.ToolTipText = "Title";
            this.addTitleName2_4.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitleName2_4.Width = 120;
            // 
            // addTitle2_4
            // 
            this.addTitle2_4.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle2_4.MaxLength = 200;
            this.addTitle2_4.Name = "addTitle2_4";
            this.addTitle2_4.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitle2_4.Width = 147;
            // 
            // addDescriptionName2_4
            // 
            this.addDescriptionName2_4.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName2_4.Name = "addDescriptionName2_4";
            this.addDescriptionName2_4.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName2_4.ToolTipText = "Please enter detail description";
            this.addDescriptionName2_4.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionName2_4.Width = 200;
            // 
            // addDescription2_4
            // 
            this.addDescription2_4.Name = "addDescription2_4";
            this.addDescription2_4.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescription2_4.Width = 450;
            // 
            // addTitleName3_4
            // 
            this.addTitleName3_4.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName3_4.Name = "addTitleName3_4";
            this.addTitleName3_4.Text = "일본 속성 :";
            this.addTitleName3_4.ToolTipText = "Title";
            this.addTitleName3_4.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitleName3_4.Width = 120;
            // 
            // addTitle3_4
            // 
            this.addTitle3_4.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle3_4.MaxLength = 200;
            this.addTitle3_4.Name = "addTitle3_4";
            this.addTitle3_4.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitle3_4.Width = 147;
            // 
            // addDescriptionName3_4
            // 
            this.addDescriptionName3_4.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName3_4.Name = "addDescriptionName3_4";
            this.addDescriptionName3_4.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName3_4.ToolTipText = "Please enter detail description";
            this.addDescriptionName3_4.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionName3_4.Width = 200;
            // 
            // addDescription3_4
            // 
            this.addDescription3_4.Name = "addDescription3_4";
            this.addDescription3_4.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescription3_4.Width = 450;
            this.addDescription3_4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addDescription3_4_KeyDown);
            // 
            // newLine_4
            // 
            this.newLine_4.Break = C1.Win.C1InputPanel.BreakType.AfterComponent;
            this.newLine_4.Name = "newLine_4";
            this.newLine_4.Text = " ";
            this.newLine_4.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            // 
            // addTitleName1_5
            // 
            this.addTitleName1_5.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName1_5.Name = "addTitleName1_5";
            this.addTitleName1_5.Text = "기본 속성 :";
            this.addTitleName1_5.ToolTipText = "Title";
            this.addTitleName1_5.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitleName1_5.Width = 120;
            // 
            // addTitle1_5
            // 
            this.addTitle1_5.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle1_5.MaxLength = 200;
            this.addTitle1_5.Name = "addTitle1_5";
            this.addTitle1_5.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitle1_5.Width = 147;
            // 
            // addDescriptionName1_5
            // 
            this.addDescriptionName1_5.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName1_5.Name = "addDescriptionName1_5";
            this.addDescriptionName1_5.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName1_5.ToolTipText = "Please enter detail description";
            this.addDescriptionName1_5.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionName1_5.Width = 200;
            // 
            // addDescription1_5
            // 
            this.addDescription1_5.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addDescription1_5.Name = "addDescription1_5";
            this.addDescription1_5.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescription1_5.Width = 450;
            this.addDescription1_5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addDescription1_5_KeyDown);
            // 
            // addDescriptionBtn_5
            // 
            this.addDescriptionBtn_5.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.addDescriptionBtn_5.Name = "addDescriptionBtn_5";
            this.addDescriptionBtn_5.Tag = "5";
            this.addDescriptionBtn_5.Text = "-";
            this.addDescriptionBtn_5.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionBtn_5.Width = 21;
            this.addDescriptionBtn_5.Click += new System.EventHandler(this.addBtnMinusClick);
            // 
            // addTitleName2_5
            // 
            this.addTitleName2_5.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName2_5.Name = "addTitleName2_5";
            this.addTitleName2_5.Text = "영어 속성 :";
            this.addTitleName2_5.ToolTipText = "Title";
            this.addTitleName2_5.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitleName2_5.Width = 120;
            // 
            // addTitle2_5
            // 
            this.addTitle2_5.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle2_5.MaxLength = 200;
            this.addTitle2_5.Name = "addTitle2_5";
            this.addTitle2_5.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitle2_5.Width = 147;
            // 
            // addDescriptionName2_5
            // 
            this.addDescriptionName2_5.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName2_5.Name = "addDescriptionName2_5";
            this.addDescriptionName2_5.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName2_5.ToolTipText = "Please enter detail description";
            this.addDescriptionName2_5.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionName2_5.Width = 200;
            // 
            // addDescription2_5
            // 
            this.addDescription2_5.Name = "addDescription2_5";
            this.addDescription2_5.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescription2_5.Width = 450;
            // 
            // addTitleName3_5
            // 
            this.addTitleName3_5.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName3_5.Name = "addTitleName3_5";
            this.addTitleName3_5.Text = "일본 속성 :";
            this.addTitleName3_5.ToolTipText = "Title";
            this.addTitleName3_5.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitleName3_5.Width = 120;
            // 
            // addTitle3_5
            // 
            this.addTitle3_5.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle3_5.MaxLength = 200;
            this.addTitle3_5.Name = "addTitle3_5";
            this.addTitle3_5.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitle3_5.Width = 147;
            // 
            // addDescriptionName3_5
            // 
            this.addDescriptionName3_5.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName3_5.Name = "addDescriptionName3_5";
            this.addDescriptionName3_5.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName3_5.ToolTipText = "Please enter detail description";
            this.addDescriptionName3_5.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionName3_5.Width = 200;
            // 
            // addDescription3_5
            // 
            this.addDescription3_5.Name = "addDescription3_5";
            this.addDescription3_5.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescription3_5.Width = 450;
            this.addDescription3_5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addDescription3_5_KeyDown);
            // 
            // newLine_5
            // 
            this.newLine_5.Break = C1.Win.C1InputPanel.BreakType.AfterComponent;
            this.newLine_5.Name = "newLine_5";
            this.newLine_5.Text = " ";
            this.newLine_5.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            // 
            // addTitleName1_6
            // 
            this.addTitleName1_6.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName1_6.Name = "addTitleName1_6";
            this.addTitleName1_6.Text = "기본 속성 :";
            this.addTitleName1_6.ToolTipText = "Title";
            this.addTitleName1_6.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitleName1_6.Width = 120;
            // 
            // addTitle1_6
            // 
            this.addTitle1_6.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle1_6.MaxLength = 200;
            this.addTitle1_6.Name = "addTitle1_6";
            this.addTitle1_6.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitle1_6.Width = 147;
            // 
            // addDescriptionName1_6
            // 
            this.addDescriptionName1_6.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName1_6.Name = "addDescriptionName1_6";
            this.addDescriptionName1_6.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName1_6.ToolTipText = "Please enter detail description";
            this.addDescriptionName1_6.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionName1_6.Width = 200;
            // 
            // addDescription1_6
            // 
            this.addDescription1_6.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addDescription1_6.Name = "addDescription1_6";
            this.addDescription1_6.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescription1_6.Width = 450;
            this.addDescription1_6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addDescription1_6_KeyDown);
            // 
            // addDescriptionBtn_6
            // 
            this.addDescriptionBtn_6.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.addDescriptionBtn_6.Name = "addDescriptionBtn_6";
            this.addDescriptionBtn_6.Tag = "6";
            this.addDescriptionBtn_6.Text = "-";
            this.addDescriptionBtn_6.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionBtn_6.Width = 21;
            this.addDescriptionBtn_6.Click += new System.EventHandler(this.addBtnMinusClick);
            // 
            // addTitleName2_6
            // 
            this.addTitleName2_6.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName2_6.Name = "addTitleName2_6";
            this.addTitleName2_6.Text = "영어 속성 :";
            this.addTitleName2_6.ToolTipText = "Title";
            this.addTitleName2_6.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitleName2_6.Width = 120;
            // 
            // addTitle2_6
            // 
            this.addTitle2_6.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle2_6.MaxLength = 200;
            this.addTitle2_6.Name = "addTitle2_6";
            this.addTitle2_6.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitle2_6.Width = 147;
            // 
            // addDescriptionName2_6
            // 
            this.addDescriptionName2_6.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName2_6.Name = "addDescriptionName2_6";
            this.addDescriptionName2_6.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName2_6.ToolTipText = "Please enter detail description";
            this.addDescriptionName2_6.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionName2_6.Width = 200;
            // 
            // addDescription2_6
            // 
            this.addDescription2_6.Name = "addDescription2_6";
            this.addDescription2_6.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescription2_6.Width = 450;
            // 
            // addTitleName3_6
            // 
            this.addTitleName3_6.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName3_6.Name = "addTitleName3_6";
            this.addTitleName3_6.Text = "일본 속성 :";
            this.addTitleName3_6.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitleName3_6.Width = 120;
            // 
            // addTitle3_6
            // 
            this.addTitle3_6.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle3_6.MaxLength = 200;
            this.addTitle3_6.Name = "addTitle3_6";
            this.addTitle3_6.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitle3_6.Width = 147;
            // 
            // addDescriptionName3_6
            // 
            this.addDescriptionName3_6.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName3_6.Name = "addDescriptionName3_6";
            this.addDescriptionName3_6.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName3_6.ToolTipText = "Please enter detail description";
            this.addDescriptionName3_6.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionName3_6.Width = 200;
            // 
            // addDescription3_6
            // 
            this.addDescription3_6.Name = "addDescription3_6";
            this.addDescription3_6.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescription3_6.Width = 450;
            this.addDescription3_6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addDescription3_6_KeyDown);
            // 
            // newLine_6
            // 
            this.newLine_6.Break = C1.Win.C1InputPanel.BreakType.AfterComponent;
            this.newLine_6.Name = "newLine_6";
            this.newLine_6.Text = " ";
            this.newLine_6.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            // 
            // addTitleName1_7
            // 
            this.addTitleName1_7.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addTitleName1_7.Name = "addTitleName1_7";
            this.addTitleName1_7.Text = "기본 속성 :";
            this.addTitleName1_7.ToolTipText = "Title";
            this.addTitleName1_7.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitleName1_7.Width = 120;
            // 
            // addTitle1_7
            // 
            this.addTitle1_7.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addTitle1_7.MaxLength = 200;
            this.addTitle1_7.Name = "addTitle1_7";
            this.addTitle1_7.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addTitle1_7.Width = 147;
            // 
            // addDescriptionName1_7
            // 
            this.addDescriptionName1_7.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.addDescriptionName1_7.Name = "addDescriptionName1_7";
            this.addDescriptionName1_7.Text = "상세설명을 입력해 주세요 :";
            this.addDescriptionName1_7.ToolTipText = "Please enter detail description";
            this.addDescriptionName1_7.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionName1_7.Width = 200;
            // 
            // addDescription1_7
            // 
            this.addDescription1_7.Break = C1.Win.C1InputPanel.BreakType.None;
            this.addDescription1_7.Name = "addDescription1_7";
            this.addDescription1_7.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescription1_7.Width = 450;
            this.addDescription1_7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addDescription1_7_KeyDown);
            // 
            // addDescriptionBtn_7
            // 
            this.addDescriptionBtn_7.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.addDescriptionBtn_7.Name = "addDescriptionBtn_7";
            this.addDescriptionBtn_7.Tag = "7";
            this.addDescriptionBtn_7.Text = "-";
            this.addDescriptionBtn_7.Visibility = C1.Win.C1InputPanel.Visibility.Never;
            this.addDescriptionBtn_7.Width = 21;
            this.addDescriptionBtn_7.Click += new System.EventHandler(this.addBtnMinusClick);
            // 
            // addTitleName2_7
            // 
            this.addTitleName2_7.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
        }
    }
}
