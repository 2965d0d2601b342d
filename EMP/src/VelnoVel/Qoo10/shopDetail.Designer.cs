using C1.Win.C1InputPanel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EMP.VelnoVel.Qoo10
{
    public partial class shopDetail
    {
        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponentPart2()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(shopDetail));
            this.originTitle_3.Name = "originTitle_3";
            this.originTitle_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.originTitle_3.Width = 458;
            originTitle_3.KeyDown += new System.Windows.Forms.KeyEventHandler(originTitle_3_KeyDown);
            // 
            // originBtn_3
            // 
            this.originBtn_3.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.originBtn_3.Name = "originBtn_3";
            this.originBtn_3.Tag = "3";
            this.originBtn_3.Text = "-";
            this.originBtn_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.originBtn_3.Width = 21;
            this.originBtn_3.Click += new System.EventHandler(this.originNameBtnMinusClick);
            // 
            // modelName_1
            // 
            this.modelName_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.modelName_1.Name = "modelName_1";
            this.modelName_1.Text = "기본 모델명 :";
            this.modelName_1.ToolTipText = "Product Model No";
            this.modelName_1.Width = 120;
            // 
            // useModeModel
            // 
            this.useModeModel.Break = C1.Win.C1InputPanel.BreakType.After;
            this.useModeModel.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.useModeModel.Name = "useModeModel";
            this.useModeModel.SelectedIndexChanged += new System.EventHandler(this.defaultModeModel_SelectedIndexChanged);
            // 
            // modelTitle_1
            // 
            this.modelTitle_1.Break = C1.Win.C1InputPanel.BreakType.After;
            this.modelTitle_1.MaxLength = 200;
            this.modelTitle_1.Name = "modelTitle_1";
            this.modelTitle_1.Width = 350;
            this.modelTitle_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.modelTitle_1_KeyDown);
            this.modelTitle_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // modelBtn_1
            // 
            this.modelBtn_1.Break = C1.Win.C1InputPanel.BreakType.After;
            this.modelBtn_1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.modelBtn_1.Name = "modelBtn_1";
            this.modelBtn_1.Text = "+";
            this.modelBtn_1.Width = 21;
            this.modelBtn_1.Click += new System.EventHandler(this.modelBtnPlusClick);
            // 
            // modelByteChk_1
            // 
            this.modelByteChk_1.Break = C1.Win.C1InputPanel.BreakType.Before;
            this.modelByteChk_1.Name = "modelByteChk_1";
            this.modelByteChk_1.Text = "0/40 Byte";
            // 
            // modelName_2
            // 
            this.modelName_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.modelName_2.Name = "modelName_2";
            this.modelName_2.Text = "영어 모델명 :";
            this.modelName_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.modelName_2.Width = 120;
            // 
            // modelTitle_2
            // 
            this.modelTitle_2.Break = C1.Win.C1InputPanel.BreakType.After;
            this.modelTitle_2.MaxLength = 200;
            this.modelTitle_2.Name = "modelTitle_2";
            this.modelTitle_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.modelTitle_2.Width = 458;
            this.modelTitle_2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.modelTitle_2_KeyDown);
            this.modelTitle_2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // modelBtn_2
            // 
            this.modelBtn_2.Break = C1.Win.C1InputPanel.BreakType.After;
            this.modelBtn_2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.modelBtn_2.Name = "modelBtn_2";
            this.modelBtn_2.Tag = "2";
            this.modelBtn_2.Text = "-";
            this.modelBtn_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.modelBtn_2.Width = 21;
            this.modelBtn_2.Click += new System.EventHandler(this.modelBtnMinusClick);
            // 
            // modelByteChk_2
            // 
            this.modelByteChk_2.Break = C1.Win.C1InputPanel.BreakType.Before;
            this.modelByteChk_2.Name = "modelByteChk_2";
            this.modelByteChk_2.Text = "0/40 Byte";
            this.modelByteChk_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            // 
            // modelName_3
            // 
            this.modelName_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.modelName_3.Name = "modelName_3";
            this.modelName_3.Text = "일본 모델명 :";
            this.modelName_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.modelName_3.Width = 120;
            // 
            // modelTitle_3
            // 
            this.modelTitle_3.Break = C1.Win.C1InputPanel.BreakType.After;
            this.modelTitle_3.MaxLength = 200;
            this.modelTitle_3.Name = "modelTitle_3";
            this.modelTitle_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.modelTitle_3.Width = 458;
            this.modelTitle_3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.modelTitle_3_KeyDown);
            this.modelTitle_3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // modelBtn_3
            // 
            this.modelBtn_3.Break = C1.Win.C1InputPanel.BreakType.After;
            this.modelBtn_3.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.modelBtn_3.Name = "modelBtn_3";
            this.modelBtn_3.Tag = "3";
            this.modelBtn_3.Text = "-";
            this.modelBtn_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.modelBtn_3.Width = 21;
            this.modelBtn_3.Click += new System.EventHandler(this.modelBtnMinusClick);
            // 
            // modelByteChk_3
            // 
            this.modelByteChk_3.Break = C1.Win.C1InputPanel.BreakType.Before;
            this.modelByteChk_3.Name = "modelByteChk_3";
            this.modelByteChk_3.Text = "0/40 Byte";
            this.modelByteChk_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            // 
            // simpleExplainName_1
            // 
            this.simpleExplainName_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.simpleExplainName_1.Name = "simpleExplainName_1";
            this.simpleExplainName_1.Text = "기본 간략 설명 :";
            this.simpleExplainName_1.ToolTipText = "Brief Description";
            this.simpleExplainName_1.Width = 120;
            // 
            // simpleExplainTitle_1
            // 
            this.simpleExplainTitle_1.Break = C1.Win.C1InputPanel.BreakType.After;
            this.simpleExplainTitle_1.Name = "simpleExplainTitle_1";
            this.simpleExplainTitle_1.Width = 768;
            this.simpleExplainTitle_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.simpleExplainTitle_1_KeyDown);
            this.simpleExplainTitle_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // simpleExplainBtn_1
            // 
            this.simpleExplainBtn_1.Break = C1.Win.C1InputPanel.BreakType.After;
            this.simpleExplainBtn_1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.simpleExplainBtn_1.Name = "simpleExplainBtn_1";
            this.simpleExplainBtn_1.Text = "+";
            this.simpleExplainBtn_1.Width = 21;
            this.simpleExplainBtn_1.Click += new System.EventHandler(this.simpleExplainBtnPlusClick);
            // 
            // simpleExplainByteChk_1
            // 
            this.simpleExplainByteChk_1.Break = C1.Win.C1InputPanel.BreakType.Before;
            this.simpleExplainByteChk_1.Name = "simpleExplainByteChk_1";
            this.simpleExplainByteChk_1.Text = "0/200 Byte";
            // 
            // simpleExplainName_2
            // 
            this.simpleExplainName_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.simpleExplainName_2.Name = "simpleExplainName_2";
            this.simpleExplainName_2.Text = "영어 간략 설명 :";
            this.simpleExplainName_2.ToolTipText = "Brief Description";
            this.simpleExplainName_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.simpleExplainName_2.Width = 120;
            // 
            // simpleExplainTitle_2
            // 
            this.simpleExplainTitle_2.Break = C1.Win.C1InputPanel.BreakType.After;
            this.simpleExplainTitle_2.Name = "simpleExplainTitle_2";
            this.simpleExplainTitle_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.simpleExplainTitle_2.Width = 768;
            this.simpleExplainTitle_2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.simpleExplainTitle_2_KeyDown);
            this.simpleExplainTitle_2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // simpleExplainBtn_2
            // 
            this.simpleExplainBtn_2.Break = C1.Win.C1InputPanel.BreakType.After;
            this.simpleExplainBtn_2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.simpleExplainBtn_2.Name = "simpleExplainBtn_2";
            this.simpleExplainBtn_2.Tag = "2";
            this.simpleExplainBtn_2.Text = "-";
            this.simpleExplainBtn_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.simpleExplainBtn_2.Width = 21;
            this.simpleExplainBtn_2.Click += new System.EventHandler(this.simpleExplainBtnMinusClick);
            // 
            // simpleExplainByteChk_2
            // 
            this.simpleExplainByteChk_2.Break = C1.Win.C1InputPanel.BreakType.Before;
            this.simpleExplainByteChk_2.Name = "simpleExplainByteChk_2";
            this.simpleExplainByteChk_2.Text = "0/200 Byte";
            this.simpleExplainByteChk_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            // 
            // simpleExplainName_3
            // 
            this.simpleExplainName_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.simpleExplainName_3.Name = "simpleExplainName_3";
            this.simpleExplainName_3.Text = "일본 간략 설명 :";
            this.simpleExplainName_3.ToolTipText = "Brief Description";
            this.simpleExplainName_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.simpleExplainName_3.Width = 120;
            // 
            // simpleExplainTitle_3
            // 
            this.simpleExplainTitle_3.Break = C1.Win.C1InputPanel.BreakType.After;
            this.simpleExplainTitle_3.Name = "simpleExplainTitle_3";
            this.simpleExplainTitle_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.simpleExplainTitle_3.Width = 768;
            this.simpleExplainTitle_3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.simpleExplainTitle_3_KeyDown);
            this.simpleExplainTitle_3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // simpleExplainBtn_3
            // 
            this.simpleExplainBtn_3.Break = C1.Win.C1InputPanel.BreakType.After;
            this.simpleExplainBtn_3.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.simpleExplainBtn_3.Name = "simpleExplainBtn_3";
            this.simpleExplainBtn_3.Tag = "3";
            this.simpleExplainBtn_3.Text = "-";
            this.simpleExplainBtn_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.simpleExplainBtn_3.Width = 21;
            this.simpleExplainBtn_3.Click += new System.EventHandler(this.simpleExplainBtnMinusClick);
            // 
            // simpleExplainByteChk_3
            // 
            this.simpleExplainByteChk_3.Break = C1.Win.C1InputPanel.BreakType.Before;
            this.simpleExplainByteChk_3.Name = "simpleExplainByteChk_3";
            this.simpleExplainByteChk_3.Text = "0/200 Byte";
            this.simpleExplainByteChk_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            // 
            // materialName_1
            // 
            this.materialName_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.materialName_1.Name = "materialName_1";
            this.materialName_1.Text = "기본 소재 :";
            this.materialName_1.Width = 120;
            // 
            // materialTitle_1
            // 
            this.materialTitle_1.Break = C1.Win.C1InputPanel.BreakType.After;
            this.materialTitle_1.Name = "materialTitle_1";
            this.materialTitle_1.Width = 768;
            this.materialTitle_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.materialTitle_1_KeyDown);
            this.materialTitle_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // materialBtn_1
            // 
            this.materialBtn_1.Break = C1.Win.C1InputPanel.BreakType.After;
            this.materialBtn_1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.materialBtn_1.Name = "materialBtn_1";
            this.materialBtn_1.Text = "+";
            this.materialBtn_1.Width = 21;
            this.materialBtn_1.Click += new System.EventHandler(this.materialBtnPlusClick);
            // 
            // materialByteChk_1
            // 
            this.materialByteChk_1.Break = C1.Win.C1InputPanel.BreakType.Before;
            this.materialByteChk_1.Name = "materialByteChk_1";
            this.materialByteChk_1.Text = "0/200 Byte";
            // 
            // materialName_2
            // 
            this.materialName_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.materialName_2.Name = "materialName_2";
            this.materialName_2.Text = "영어 소재 :";
            this.materialName_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.materialName_2.Width = 120;
            // 
            // materialTitle_2
            // 
            this.materialTitle_2.Break = C1.Win.C1InputPanel.BreakType.After;
            this.materialTitle_2.Name = "materialTitle_2";
            this.materialTitle_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.materialTitle_2.Width = 768;
            this.materialTitle_2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.materialTitle_2_KeyDown);
            this.materialTitle_2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // materialBtn_2
            // 
            this.materialBtn_2.Break = C1.Win.C1InputPanel.BreakType.After;
            this.materialBtn_2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.materialBtn_2.Name = "materialBtn_2";
            this.materialBtn_2.Tag = "2";
            this.materialBtn_2.Text = "-";
            this.materialBtn_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.materialBtn_2.Width = 21;
            this.materialBtn_2.Click += new System.EventHandler(this.materialBtnMinusClick);
            // 
            // materialByteChk_2
            // 
            this.materialByteChk_2.Break = C1.Win.C1InputPanel.BreakType.Before;
            this.materialByteChk_2.Name = "materialByteChk_2";
            this.materialByteChk_2.Text = "0/200 Byte";
            this.materialByteChk_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            // 
            // materialName_3
            // 
            this.materialName_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.materialName_3.Name = "materialName_3";
            this.materialName_3.Text = "일본 소재 :";
            this.materialName_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.materialName_3.Width = 120;
            // 
            // materialTitle_3
            // 
            this.materialTitle_3.Break = C1.Win.C1InputPanel.BreakType.After;
            this.materialTitle_3.Name = "materialTitle_3";
            this.materialTitle_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.materialTitle_3.Width = 768;
            this.materialTitle_3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.materialTitle_3_KeyDown);
            this.materialTitle_3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // materialBtn_3
            // 
            this.materialBtn_3.Break = C1.Win.C1InputPanel.BreakType.After;
            this.materialBtn_3.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.materialBtn_3.Name = "materialBtn_3";
            this.materialBtn_3.Tag = "3";
            this.materialBtn_3.Text = "-";
            this.materialBtn_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.materialBtn_3.Width = 21;
            this.materialBtn_3.Click += new System.EventHandler(this.materialBtnMinusClick);
            // 
            // materialByteChk_3
            // 
            this.materialByteChk_3.Break = C1.Win.C1InputPanel.BreakType.Before;
            this.materialByteChk_3.Name = "materialByteChk_3";
            this.materialByteChk_3.Text = "0/200 Byte";
            this.materialByteChk_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            // 
            // giftName_1
            // 
            this.giftName_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.giftName_1.Name = "giftName_1";
            this.giftName_1.Text = "기본 사은품 :\r";
            this.giftName_1.ToolTipText = "Gift";
            this.giftName_1.Width = 120;
            // 
            // useModeGift
            // 
            this.useModeGift.Break = C1.Win.C1InputPanel.BreakType.After;
            this.useModeGift.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.useModeGift.Name = "useModeGift";
            this.useModeGift.SelectedIndexChanged += new System.EventHandler(this.defaultModeGift_SelectedIndexChanged);
            // 
            // giftTitle_1
            // 
            this.giftTitle_1.Break = C1.Win.C1InputPanel.BreakType.After;
            this.giftTitle_1.Name = "giftTitle_1";
            this.giftTitle_1.Width = 350;
            this.giftTitle_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.giftTitle_1_KeyDown);
            this.giftTitle_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // giftBtn_1
            // 
            this.giftBtn_1.Break = C1.Win.C1InputPanel.BreakType.After;
            this.giftBtn_1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.giftBtn_1.Name = "giftBtn_1";
            this.giftBtn_1.Text = "+";
            this.giftBtn_1.Width = 21;
            this.giftBtn_1.Click += new System.EventHandler(this.giftBtnPlusClick);
            // 
            // giftByteChk_1
            // 
            this.giftByteChk_1.Break = C1.Win.C1InputPanel.BreakType.Before;
            this.giftByteChk_1.Name = "giftByteChk_1";
            this.giftByteChk_1.Text = "0/40 Byte";
            // 
            // giftName_2
            // 
            this.giftName_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.giftName_2.Name = "giftName_2";
            this.giftName_2.Text = "영어 사은품 :";
            this.giftName_2.ToolTipText = "Gift";
            this.giftName_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.giftName_2.Width = 120;
            // 
            // giftTitle_2
            // 
            this.giftTitle_2.Break = C1.Win.C1InputPanel.BreakType.After;
            this.giftTitle_2.Name = "giftTitle_2";
            this.giftTitle_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.giftTitle_2.Width = 457;
            this.giftTitle_2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.giftTitle_2_KeyDown);
            this.giftTitle_2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // giftBtn_2
            // 
            this.giftBtn_2.Break = C1.Win.C1InputPanel.BreakType.After;
            this.giftBtn_2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.giftBtn_2.Name = "giftBtn_2";
            this.giftBtn_2.Tag = "2";
            this.giftBtn_2.Text = "-";
            this.giftBtn_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.giftBtn_2.Width = 21;
            this.giftBtn_2.Click += new System.EventHandler(this.giftBtnMinusClick);
            // 
            // giftByteChk_2
            // 
            this.giftByteChk_2.Break = C1.Win.C1InputPanel.BreakType.Before;
            this.giftByteChk_2.Name = "giftByteChk_2";
            this.giftByteChk_2.Text = "0/40 Byte";
            this.giftByteChk_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            // 
            // giftName_3
            // 
            this.giftName_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.giftName_3.Name = "giftName_3";
            this.giftName_3.Text = "일본 사은품 :";
            this.giftName_3.ToolTipText = "Gift";
            this.giftName_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.giftName_3.Width = 120;
            // 
            // giftTitle_3
            // 
            this.giftTitle_3.Break = C1.Win.C1InputPanel.BreakType.After;
            this.giftTitle_3.Name = "giftTitle_3";
            this.giftTitle_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.giftTitle_3.Width = 457;
            this.giftTitle_3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.giftTitle_3_KeyDown);
            this.giftTitle_3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // giftBtn_3
            // 
            this.giftBtn_3.Break = C1.Win.C1InputPanel.BreakType.After;
            this.giftBtn_3.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.giftBtn_3.Name = "giftBtn_3";
            this.giftBtn_3.Tag = "3";
            this.giftBtn_3.Text = "-";
            this.giftBtn_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.giftBtn_3.Width = 21;
            this.giftBtn_3.Click += new System.EventHandler(this.giftBtnMinusClick);
            // 
            // giftByteChk_3
            // 
            this.giftByteChk_3.Break = C1.Win.C1InputPanel.BreakType.Before;
            this.giftByteChk_3.Name = "giftByteChk_3";
            this.giftByteChk_3.Text = "0/40 Byte";
            this.giftByteChk_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            // 
            // inputGroupHeader5
            // 
            this.inputGroupHeader5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.inputGroupHeader5.Name = "inputGroupHeader5";
            this.inputGroupHeader5.Text = "가격 및 수량 정보( Pricing and Quantity) (KRW, SGD, JPY)";
            this.inputGroupHeader5.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.BottomLeft;
            // 
            // sellPriceName_1
            // 
            this.sellPriceName_1.ForeColor = System.Drawing.Color.Black;
            this.sellPriceName_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.sellPriceName_1.Name = "sellPriceName_1";
            this.sellPriceName_1.Text = "* 기본 판매가 :";
            this.sellPriceName_1.ToolTipText = "Sell Price";
            this.sellPriceName_1.Width = 120;
            // 
            // sellPrice_1
            // 
            this.sellPrice_1.Break = C1.Win.C1InputPanel.BreakType.After;
            this.sellPrice_1.CurrencySymbol = "KRW";
            this.sellPrice_1.DecimalPlaces = 0;
            this.sellPrice_1.Format = "N0";
            this.sellPrice_1.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.sellPrice_1.Name = "sellPrice_1";
            this.sellPrice_1.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.sellPrice_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sellPrice_1.Width = 147;
            this.sellPrice_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sellPrice_1_KeyDown);
            // 
            // sellPriceAll_1
            // 
            this.sellPriceAll_1.Break = C1.Win.C1InputPanel.BreakType.After;
            this.sellPriceAll_1.Image = ((System.Drawing.Image)(resources.GetObject("sellPriceAll_1.Image")));
            this.sellPriceAll_1.Name = "sellPriceAll_1";
            this.sellPriceAll_1.Tag = "site_sprice";
            this.sellPriceAll_1.Text = "ALL";
            this.sellPriceAll_1.ToolTipText = "하단의 사이트별 상품 정보에 이 값을 일괄 적용 합니다.";
            this.sellPriceAll_1.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.sellPriceAll_1.Click += new System.EventHandler(this.AllButton_Click);
            // 
            // sellCurrency_1
            // 
            this.sellCurrency_1.Name = "sellCurrency_1";
            this.sellCurrency_1.Text = "KRW";
            // 
            // sellReferencePriceName_1
            // 
            this.sellReferencePriceName_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.sellReferencePriceName_1.Name = "sellReferencePriceName_1";
            this.sellReferencePriceName_1.Text = "기본 참고가격 :";
            this.sellReferencePriceName_1.ToolTipText = "Reference Price";
            this.sellReferencePriceName_1.Width = 120;
            // 
            // sellReferencePrice_1
            // 
            this.sellReferencePrice_1.Break = C1.Win.C1InputPanel.BreakType.After;
            this.sellReferencePrice_1.DecimalPlaces = 0;
            this.sellReferencePrice_1.Format = "N0";
            this.sellReferencePrice_1.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.sellReferencePrice_1.Name = "sellReferencePrice_1";
            this.sellReferencePrice_1.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.sellReferencePrice_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sellReferencePrice_1.Width = 147;
            this.sellReferencePrice_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sellReferencePrice_1_KeyDown);
            // 
            // sellCurrencys_1
            // 
            this.sellCurrencys_1.Name = "sellCurrencys_1";
            this.sellCurrencys_1.Text = "KRW";
            // 
            // sellPriceBtn_1
            // 
            this.sellPriceBtn_1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.sellPriceBtn_1.Name = "sellPriceBtn_1";
            this.sellPriceBtn_1.Text = "+";
            this.sellPriceBtn_1.Width = 21;
            this.sellPriceBtn_1.Click += new System.EventHandler(this.sellPriceBtnPlusClick);
            // 
            // sellPriceName_2
            // 
            this.sellPriceName_2.ForeColor = System.Drawing.Color.Black;
            this.sellPriceName_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.sellPriceName_2.Name = "sellPriceName_2";
            this.sellPriceName_2.Text = "* 영어 판매가 :";
            this.sellPriceName_2.ToolTipText = "Sell Price";
            this.sellPriceName_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.sellPriceName_2.Width = 120;
            // 
            // sellPrice_2
            // 
            this.sellPrice_2.Break = C1.Win.C1InputPanel.BreakType.After;
            this.sellPrice_2.CurrencySymbol = "SDG";
            this.sellPrice_2.DecimalPlaces = 2;
            this.sellPrice_2.Format = "N2";
            this.sellPrice_2.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.sellPrice_2.Name = "sellPrice_2";
            this.sellPrice_2.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.sellPrice_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sellPrice_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.sellPrice_2.Width = 147;
            this.sellPrice_2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sellPrice_2_KeyDown);
            // 
            // sellCurrency_2
            // 
            this.sellCurrency_2.Name = "sellCurrency_2";
            this.sellCurrency_2.Text = "SGD";
            this.sellCurrency_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            // 
            // sellReferencePriceName_2
            // 
            this.sellReferencePriceName_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.sellReferencePriceName_2.Name = "sellReferencePriceName_2";
            this.sellReferencePriceName_2.Text = "영어 참고가격 :";
            this.sellReferencePriceName_2.ToolTipText = "Reference Price";
            this.sellReferencePriceName_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.sellReferencePriceName_2.Width = 178;
            // 
            // sellReferencePrice_2
            // 
            this.sellReferencePrice_2.Break = C1.Win.C1InputPanel.BreakType.After;
            this.sellReferencePrice_2.DecimalPlaces = 2;
            this.sellReferencePrice_2.Format = "N2";
            this.sellReferencePrice_2.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.sellReferencePrice_2.Name = "sellReferencePrice_2";
            this.sellReferencePrice_2.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.sellReferencePrice_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sellReferencePrice_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.sellReferencePrice_2.Width = 147;
            this.sellReferencePrice_2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sellReferencePrice_2_KeyDown);
            // 
            // sellCurrencys_2
            // 
            this.sellCurrencys_2.Name = "sellCurrencys_2";
            this.sellCurrencys_2.Text = "SGD";
            this.sellCurrencys_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            // 
            // sellPriceBtn_2
            // 
            this.sellPriceBtn_2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.sellPriceBtn_2.Name = "sellPriceBtn_2";
            this.sellPriceBtn_2.Tag = "2";
            this.sellPriceBtn_2.Text = "-";
            this.sellPriceBtn_2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.sellPriceBtn_2.Width = 21;
            this.sellPriceBtn_2.Click += new System.EventHandler(this.sellPriceBtnMinusClick);
            // 
            // sellPriceName_3
            // 
            this.sellPriceName_3.ForeColor = System.Drawing.Color.Black;
            this.sellPriceName_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.sellPriceName_3.Name = "sellPriceName_3";
            this.sellPriceName_3.Text = "* 일본 판매가 :";
            this.sellPriceName_3.ToolTipText = "Sell Price";
            this.sellPriceName_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.sellPriceName_3.Width = 120;
            // 
            // sellPrice_3
            // 
            this.sellPrice_3.Break = C1.Win.C1InputPanel.BreakType.After;
            this.sellPrice_3.CurrencySymbol = "JPY";
            this.sellPrice_3.DecimalPlaces = 0;
            this.sellPrice_3.Format = "N0";
            this.sellPrice_3.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.sellPrice_3.Name = "sellPrice_3";
            this.sellPrice_3.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.sellPrice_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sellPrice_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.sellPrice_3.Width = 147;
            this.sellPrice_3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sellPrice_3_KeyDown);
            // 
            // sellCurrency_3
            // 
            this.sellCurrency_3.Name = "sellCurrency_3";
            this.sellCurrency_3.Text = "JPY ";
            this.sellCurrency_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            // 
            // sellReferencePriceName_3
            // 
            this.sellReferencePriceName_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.sellReferencePriceName_3.Name = "sellReferencePriceName_3";
            this.sellReferencePriceName_3.Text = "일본 참고가격 :";
            this.sellReferencePriceName_3.ToolTipText = "Reference Price";
            this.sellReferencePriceName_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.sellReferencePriceName_3.Width = 177;
            // 
            // sellReferencePrice_3
            // 
            this.sellReferencePrice_3.Break = C1.Win.C1InputPanel.BreakType.After;
            this.sellReferencePrice_3.DecimalPlaces = 0;
            this.sellReferencePrice_3.Format = "N0";
            this.sellReferencePrice_3.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.sellReferencePrice_3.Name = "sellReferencePrice_3";
            this.sellReferencePrice_3.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.sellReferencePrice_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sellReferencePrice_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.sellReferencePrice_3.Width = 147;
            this.sellReferencePrice_3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sellReferencePrice_3_KeyDown);
            // 
            // sellCurrencys_3
            // 
            this.sellCurrencys_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.sellCurrencys_3.Name = "sellCurrencys_3";
            this.sellCurrencys_3.Text = "JPY";
            this.sellCurrencys_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.sellCurrencys_3.Width = 24;
            // 
            // sellPriceBtn_3
            // 
            this.sellPriceBtn_3.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.sellPriceBtn_3.Name = "sellPriceBtn_3";
            this.sellPriceBtn_3.Tag = "3";
            this.sellPriceBtn_3.Text = "-";
            this.sellPriceBtn_3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.sellPriceBtn_3.Width = 21;
            this.sellPriceBtn_3.Click += new System.EventHandler(this.sellPriceBtnMinusClick);
            // 
            // inputLabel53
            // 
            this.inputLabel53.ForeColor = System.Drawing.Color.Black;
            this.inputLabel53.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.inputLabel53.Name = "inputLabel53";
            this.inputLabel53.Text = "* 판매수량 :";
            this.inputLabel53.ToolTipText = "Quantity";
            this.inputLabel53.Width = 120;
            // 
            // quantity
            // 
            this.quantity.Break = C1.Win.C1InputPanel.BreakType.After;
            this.quantity.Format = "N0";
            this.quantity.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.quantity.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.quantity.Name = "quantity";
            this.quantity.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.quantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.quantity.Width = 147;
            this.quantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.quantity_KeyDown);
            // 
            // quantityAll
            // 
            this.quantityAll.Break = C1.Win.C1InputPanel.BreakType.After;
            this.quantityAll.Image = ((System.Drawing.Image)(resources.GetObject("quantityAll.Image")));
            this.quantityAll.Name = "quantityAll";
            this.quantityAll.Tag = "site_stock";
            this.quantityAll.Text = "ALL";
            this.quantityAll.ToolTipText = "하단의 사이트별 상품 정보에 이 값을 일괄 적용 합니다.";
            this.quantityAll.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.quantityAll.Click += new System.EventHandler(this.AllButton_Click);
            // 
            // inputLabel4
            // 
            this.inputLabel4.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.inputLabel4.Name = "inputLabel4";
            this.inputLabel4.Text = "실재고 :";
            this.inputLabel4.Width = 153;
            // 
            // realStock
            // 
            this.realStock.Break = C1.Win.C1InputPanel.BreakType.After;
            this.realStock.Format = "N0";
            this.realStock.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.realStock.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.realStock.Name = "realStock";
            this.realStock.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.realStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.realStock.Width = 147;
            this.realStock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.realStock_KeyDown);
            // 
            // inputLabel3
            // 
            this.inputLabel3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.MiddleLeft;
            this.inputLabel3.Name = "inputLabel3";
            this.inputLabel3.Text = "안전재고 :";
            this.inputLabel3.ToolTipText = "Safety Stock";
            this.inputLabel3.Width = 153;
            // 
            // safetyStock
            // 
            this.safetyStock.Break = C1.Win.C1InputPanel.BreakType.After;
            this.safetyStock.Format = "N0";
            this.safetyStock.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.safetyStock.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.safetyStock.Name = "safetyStock";
            this.safetyStock.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.safetyStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.safetyStock.Width = 147;
            this.safetyStock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.safetyStock_KeyDown);
            // 
            // inputGroupHeaderSlave
            // 
            this.inputGroupHeaderSlave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.inputGroupHeaderSlave.Name = "inputGroupHeaderSlave";
            this.inputGroupHeaderSlave.Text = "Slave Price Info (슬레이브 가격 정보)";
            this.inputGroupHeaderSlave.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.BottomLeft;
            // 
            // ImgSelectInputPanel
            // 
            this.ImgSelectInputPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ImgSelectInputPanel.ChildSpacing = new System.Drawing.Size(8, 4);
            this.ImgSelectInputPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ImgSelectInputPanel.ErrorFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ImgSelectInputPanel.Font = new System.Drawing.Font("돋움", 9F);
            this.ImgSelectInputPanel.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputGroupHeader8,
            this.inputRadioButtonDefault,
            this.inputRadioButtonDirect});
            this.ImgSelectInputPanel.Location = new System.Drawing.Point(0, 412);
            this.ImgSelectInputPanel.Name = "ImgSelectInputPanel";
            this.ImgSelectInputPanel.Size = new System.Drawing.Size(1012, 46);
            this.ImgSelectInputPanel.TabIndex = 7;
            this.ImgSelectInputPanel.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Blue;
            // 
            // inputGroupHeader8
            // 
            this.inputGroupHeader8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputGroupHeader8.Name = "inputGroupHeader8";
            this.inputGroupHeader8.Text = "이미지 (Item Image)";
            this.inputGroupHeader8.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.BottomLeft;
            // 
            // inputRadioButtonDefault
            // 
            this.inputRadioButtonDefault.Break = C1.Win.C1InputPanel.BreakType.After;
            this.inputRadioButtonDefault.Checked = true;
            this.inputRadioButtonDefault.GroupName = "imgUseMode";
            this.inputRadioButtonDefault.Name = "inputRadioButtonDefault";
            this.inputRadioButtonDefault.Tag = "default";
            this.inputRadioButtonDefault.Text = "기본정보사용";
            this.inputRadioButtonDefault.CheckedChanged += new System.EventHandler(this.CheckedChangedInRadio);
            // 
            // inputRadioButtonDirect
            // 
            this.inputRadioButtonDirect.GroupName = "imgUseMode";
            this.inputRadioButtonDirect.Name = "inputRadioButtonDirect";
            this.inputRadioButtonDirect.Tag = "direct";
            this.inputRadioButtonDirect.Text = "직접입력";
            this.inputRadioButtonDirect.CheckedChanged += new System.EventHandler(this.CheckedChangedInRadio);
            // 
            // addInputPanel
            // 
            this.addInputPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.addInputPanel.ChildSpacing = new System.Drawing.Size(8, 4);
            this.addInputPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addInputPanel.ErrorFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.addInputPanel.Font = new System.Drawing.Font("돋움", 9F);
            this.addInputPanel.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputGroupHeader1,
            this.addTitleName1_1,
            this.addTitle1_1,
            this.addDescriptionName1_1,
            this.addDescription1_1,
            this.addDescriptionBtn_1,
            this.addTitleName2_1,
            this.addTitle2_1,
            this.addDescriptionName2_1,
            this.addDescription2_1,
            this.addTitleName3_1,
            this.addTitle3_1,
            this.addDescriptionName3_1,
            this.addDescription3_1,
            this.newLine_1,
            this.addTitleName1_2,
            this.addTitle1_2,
            this.addDescriptionName1_2,
            this.addDescription1_2,
            this.addDescriptionBtn_2,
            this.addTitleName2_2,
            this.addTitle2_2,
            this.addDescriptionName2_2,
            this.addDescription2_2,
            this.addTitleName3_2,
            this.addTitle3_2,
            this.addDescriptionName3_2,
            this.addDescription3_2,
            this.newLine_2,
            this.addTitleName1_3,
            this.addTitle1_3,
            this.addDescriptionName1_3,
            this.addDescription1_3,
            this.addDescriptionBtn_3,
            this.addTitleName2_3,
            this.addTitle2_3,
            this.addDescriptionName2_3,
            this.addDescription2_3,
            this.addTitleName3_3,
            this.addTitle3_3,
            this.addDescriptionName3_3,
            this.addDescription3_3,
            this.newLine_3});
        }
        #endregion
    }

}
