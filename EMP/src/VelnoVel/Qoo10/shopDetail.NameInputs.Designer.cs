using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using Yogesh.Extensions;
using MySql.Data.MySqlClient;
using WatiN.Core;
using System.Windows.Input;
using C1.Win.C1FlexGrid;
using NPOI.SS.Formula.Functions;
using NPOI.Util;
using System.Linq.Expressions;

namespace EMP.VelnoVel.Qoo10 {
    public partial class shopDetail : UserControl {
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(shopDetail));
            this.shopInfoInputPanel = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputGroupHeader4 = new C1.Win.C1InputPanel.InputGroupHeader();
            this.prodName_1 = new C1.Win.C1InputPanel.InputLabel();
            this.prodNameType_1 = new C1.Win.C1InputPanel.InputComboBox();
            this.prodTitle_1 = new C1.Win.C1InputPanel.InputTextBox();
            this.prodNameBtn_1 = new C1.Win.C1InputPanel.InputButton();
            this.prodTitleAll_1 = new C1.Win.C1InputPanel.InputButton();
            this.titleByteChk_1 = new C1.Win.C1InputPanel.InputLabel();
            this.prodName_2 = new C1.Win.C1InputPanel.InputLabel();
            this.prodNameType_2 = new C1.Win.C1InputPanel.InputComboBox();
            this.prodTitle_2 = new C1.Win.C1InputPanel.InputTextBox();
            this.prodNameBtn_2 = new C1.Win.C1InputPanel.InputButton();
            this.titleByteChk_2 = new C1.Win.C1InputPanel.InputLabel();
            this.prodName_3 = new C1.Win.C1InputPanel.InputLabel();
            this.prodNameType_3 = new C1.Win.C1InputPanel.InputComboBox();
            this.prodTitle_3 = new C1.Win.C1InputPanel.InputTextBox();
            this.prodNameBtn_3 = new C1.Win.C1InputPanel.InputButton();
            this.titleByteChk_3 = new C1.Win.C1InputPanel.InputLabel();
            this.shortName_1 = new C1.Win.C1InputPanel.InputLabel();
            this.shortTitle_1 = new C1.Win.C1InputPanel.InputTextBox();
            this.shortNameBtn_1 = new C1.Win.C1InputPanel.InputButton();
            this.shortTitleByteChk_1 = new C1.Win.C1InputPanel.InputLabel();
            this.shortName_2 = new C1.Win.C1InputPanel.InputLabel();
            this.shortTitle_2 = new C1.Win.C1InputPanel.InputTextBox();
            this.shortNameBtn_2 = new C1.Win.C1InputPanel.InputButton();
            this.shortTitleByteChk_2 = new C1.Win.C1InputPanel.InputLabel();
            this.shortName_3 = new C1.Win.C1InputPanel.InputLabel();
            this.shortTitle_3 = new C1.Win.C1InputPanel.InputTextBox();
            this.shortNameBtn_3 = new C1.Win.C1InputPanel.InputButton();
            this.shortTitleByteChk_3 = new C1.Win.C1InputPanel.InputLabel();
            this.originName_1 = new C1.Win.C1InputPanel.InputLabel();
            this.madeinTitle = new C1.Win.C1InputPanel.InputComboBox();
            this.madein_type = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption1 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption2 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption3 = new C1.Win.C1InputPanel.InputOption();
            this.madein_type1 = new C1.Win.C1InputPanel.InputComboBox();
            this.madein_type2 = new C1.Win.C1InputPanel.InputComboBox();
            this.originTitle_1 = new C1.Win.C1InputPanel.InputTextBox();
            this.originBtn_1 = new C1.Win.C1InputPanel.InputButton();
            this.originName_2 = new C1.Win.C1InputPanel.InputLabel();
            this.originTitle_2 = new C1.Win.C1InputPanel.InputTextBox();
            this.originBtn_2 = new C1.Win.C1InputPanel.InputButton();
            this.originName_3 = new C1.Win.C1InputPanel.InputLabel();
            this.originTitle_3 = new C1.Win.C1InputPanel.InputTextBox();
            this.originBtn_3 = new C1.Win.C1InputPanel.InputButton();
            this.modelName_1 = new C1.Win.C1InputPanel.InputLabel();
            this.useModeModel = new C1.Win.C1InputPanel.InputComboBox();
            this.modelTitle_1 = new C1.Win.C1InputPanel.InputTextBox();
            this.modelBtn_1 = new C1.Win.C1InputPanel.InputButton();
            this.modelByteChk_1 = new C1.Win.C1InputPanel.InputLabel();
            this.modelName_2 = new C1.Win.C1InputPanel.InputLabel();
            this.modelTitle_2 = new C1.Win.C1InputPanel.InputTextBox();
            this.modelBtn_2 = new C1.Win.C1InputPanel.InputButton();
            this.modelByteChk_2 = new C1.Win.C1InputPanel.InputLabel();
            this.modelName_3 = new C1.Win.C1InputPanel.InputLabel();
            this.modelTitle_3 = new C1.Win.C1InputPanel.InputTextBox();
            this.modelBtn_3 = new C1.Win.C1InputPanel.InputButton();
            this.modelByteChk_3 = new C1.Win.C1InputPanel.InputLabel();
            this.simpleExplainName_1 = new C1.Win.C1InputPanel.InputLabel();
            this.simpleExplainTitle_1 = new C1.Win.C1InputPanel.InputTextBox();
            this.simpleExplainBtn_1 = new C1.Win.C1InputPanel.InputButton();
            this.simpleExplainByteChk_1 = new C1.Win.C1InputPanel.InputLabel();
            this.simpleExplainName_2 = new C1.Win.C1InputPanel.InputLabel();
            this.simpleExplainTitle_2 = new C1.Win.C1InputPanel.InputTextBox();
            this.simpleExplainBtn_2 = new C1.Win.C1InputPanel.InputButton();
            this.simpleExplainByteChk_2 = new C1.Win.C1InputPanel.InputLabel();
            this.simpleExplainName_3 = new C1.Win.C1InputPanel.InputLabel();
            this.simpleExplainTitle_3 = new C1.Win.C1InputPanel.InputTextBox();
            this.simpleExplainBtn_3 = new C1.Win.C1InputPanel.InputButton();
            this.simpleExplainByteChk_3 = new C1.Win.C1InputPanel.InputLabel();
            this.materialName_1 = new C1.Win.C1InputPanel.InputLabel();
            this.materialTitle_1 = new C1.Win.C1InputPanel.InputTextBox();
            this.materialBtn_1 = new C1.Win.C1InputPanel.InputButton();
            this.materialByteChk_1 = new C1.Win.C1InputPanel.InputLabel();
            this.materialName_2 = new C1.Win.C1InputPanel.InputLabel();
            this.materialTitle_2 = new C1.Win.C1InputPanel.InputTextBox();
            this.materialBtn_2 = new C1.Win.C1InputPanel.InputButton();
            this.materialByteChk_2 = new C1.Win.C1InputPanel.InputLabel();
            this.materialName_3 = new C1.Win.C1InputPanel.InputLabel();
            this.materialTitle_3 = new C1.Win.C1InputPanel.InputTextBox();
            this.materialBtn_3 = new C1.Win.C1InputPanel.InputButton();
            this.materialByteChk_3 = new C1.Win.C1InputPanel.InputLabel();
            this.giftName_1 = new C1.Win.C1InputPanel.InputLabel();
            this.useModeGift = new C1.Win.C1InputPanel.InputComboBox();
            this.giftTitle_1 = new C1.Win.C1InputPanel.InputTextBox();
            this.giftBtn_1 = new C1.Win.C1InputPanel.InputButton();
            this.giftByteChk_1 = new C1.Win.C1InputPanel.InputLabel();
            this.giftName_2 = new C1.Win.C1InputPanel.InputLabel();
            this.giftTitle_2 = new C1.Win.C1InputPanel.InputTextBox();
            this.giftBtn_2 = new C1.Win.C1InputPanel.InputButton();
            this.giftByteChk_2 = new C1.Win.C1InputPanel.InputLabel();
            this.giftName_3 = new C1.Win.C1InputPanel.InputLabel();
            this.giftTitle_3 = new C1.Win.C1InputPanel.InputTextBox();
            this.giftBtn_3 = new C1.Win.C1InputPanel.InputButton();
            this.giftByteChk_3 = new C1.Win.C1InputPanel.InputLabel();
            this.inputGroupHeader5 = new C1.Win.C1InputPanel.InputGroupHeader();
            this.sellPriceName_1 = new C1.Win.C1InputPanel.InputLabel();
            this.sellPrice_1 = new C1.Win.C1InputPanel.InputNumericBox();
            this.sellPriceAll_1 = new C1.Win.C1InputPanel.InputButton();
            this.sellCurrency_1 = new C1.Win.C1InputPanel.InputLabel();
            this.sellReferencePriceName_1 = new C1.Win.C1InputPanel.InputLabel();
            this.sellReferencePrice_1 = new C1.Win.C1InputPanel.InputNumericBox();
            this.sellCurrencys_1 = new C1.Win.C1InputPanel.InputLabel();
            this.sellPriceBtn_1 = new C1.Win.C1InputPanel.InputButton();
            this.sellPriceName_2 = new C1.Win.C1InputPanel.InputLabel();
            this.sellPrice_2 = new C1.Win.C1InputPanel.InputNumericBox();
            this.sellCurrency_2 = new C1.Win.C1InputPanel.InputLabel();
            this.sellReferencePriceName_2 = new C1.Win.C1InputPanel.InputLabel();
            this.sellReferencePrice_2 = new C1.Win.C1InputPanel.InputNumericBox();
            this.sellCurrencys_2 = new C1.Win.C1InputPanel.InputLabel();
            this.sellPriceBtn_2 = new C1.Win.C1InputPanel.InputButton();
            this.sellPriceName_3 = new C1.Win.C1InputPanel.InputLabel();
            this.sellPrice_3 = new C1.Win.C1InputPanel.InputNumericBox();
            this.sellCurrency_3 = new C1.Win.C1InputPanel.InputLabel();
            this.sellReferencePriceName_3 = new C1.Win.C1InputPanel.InputLabel();
            this.sellReferencePrice_3 = new C1.Win.C1InputPanel.InputNumericBox();
            this.sellCurrencys_3 = new C1.Win.C1InputPanel.InputLabel();
            this.sellPriceBtn_3 = new C1.Win.C1InputPanel.InputButton();
            this.inputLabel53 = new C1.Win.C1InputPanel.InputLabel();
            this.quantity = new C1.Win.C1InputPanel.InputNumericBox();
            this.quantityAll = new C1.Win.C1InputPanel.InputButton();
            this.inputLabel4 = new C1.Win.C1InputPanel.InputLabel();
            this.realStock = new C1.Win.C1InputPanel.InputNumericBox();
            this.inputLabel3 = new C1.Win.C1InputPanel.InputLabel();
            this.safetyStock = new C1.Win.C1InputPanel.InputNumericBox();
            this.inputGroupHeaderSlave = new C1.Win.C1InputPanel.InputGroupHeader();
            this.ImgSelectInputPanel = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputGroupHeader8 = new C1.Win.C1InputPanel.InputGroupHeader();
            this.inputRadioButtonDefault = new C1.Win.C1InputPanel.InputRadioButton();
            this.inputRadioButtonDirect = new C1.Win.C1InputPanel.InputRadioButton();
            this.addInputPanel = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputGroupHeader1 = new C1.Win.C1InputPanel.InputGroupHeader();
            this.addTitleName1_1 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle1_1 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName1_1 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription1_1 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionBtn_1 = new C1.Win.C1InputPanel.InputButton();
            this.addTitleName2_1 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle2_1 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName2_1 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription2_1 = new C1.Win.C1InputPanel.InputTextBox();
            this.addTitleName3_1 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle3_1 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName3_1 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription3_1 = new C1.Win.C1InputPanel.InputTextBox();
            this.newLine_1 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitleName1_2 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle1_2 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName1_2 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription1_2 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionBtn_2 = new C1.Win.C1InputPanel.InputButton();
            this.addTitleName2_2 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle2_2 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName2_2 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription2_2 = new C1.Win.C1InputPanel.InputTextBox();
            this.addTitleName3_2 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle3_2 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName3_2 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription3_2 = new C1.Win.C1InputPanel.InputTextBox();
            this.newLine_2 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitleName1_3 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle1_3 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName1_3 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription1_3 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionBtn_3 = new C1.Win.C1InputPanel.InputButton();
            this.addTitleName2_3 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle2_3 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName2_3 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription2_3 = new C1.Win.C1InputPanel.InputTextBox();
            this.addTitleName3_3 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle3_3 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName3_3 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription3_3 = new C1.Win.C1InputPanel.InputTextBox();
            this.newLine_3 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitleName1_4 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle1_4 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName1_4 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription1_4 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionBtn_4 = new C1.Win.C1InputPanel.InputButton();
            this.addTitleName2_4 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle2_4 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName2_4 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription2_4 = new C1.Win.C1InputPanel.InputTextBox();
            this.addTitleName3_4 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle3_4 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName3_4 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription3_4 = new C1.Win.C1InputPanel.InputTextBox();
            this.newLine_4 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitleName1_5 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle1_5 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName1_5 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription1_5 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionBtn_5 = new C1.Win.C1InputPanel.InputButton();
            this.addTitleName2_5 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle2_5 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName2_5 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription2_5 = new C1.Win.C1InputPanel.InputTextBox();
            this.addTitleName3_5 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle3_5 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName3_5 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription3_5 = new C1.Win.C1InputPanel.InputTextBox();
            this.newLine_5 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitleName1_6 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle1_6 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName1_6 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription1_6 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionBtn_6 = new C1.Win.C1InputPanel.InputButton();
            this.addTitleName2_6 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle2_6 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName2_6 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription2_6 = new C1.Win.C1InputPanel.InputTextBox();
            this.addTitleName3_6 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle3_6 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName3_6 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription3_6 = new C1.Win.C1InputPanel.InputTextBox();
            this.newLine_6 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitleName1_7 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle1_7 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName1_7 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription1_7 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionBtn_7 = new C1.Win.C1InputPanel.InputButton();
            this.addTitleName2_7 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle2_7 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName2_7 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription2_7 = new C1.Win.C1InputPanel.InputTextBox();
            this.addTitleName3_7 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle3_7 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName3_7 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription3_7 = new C1.Win.C1InputPanel.InputTextBox();
            this.newLine_7 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitleName1_8 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle1_8 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName1_8 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription1_8 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionBtn_8 = new C1.Win.C1InputPanel.InputButton();
            this.addTitleName2_8 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle2_8 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName2_8 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription2_8 = new C1.Win.C1InputPanel.InputTextBox();
            this.addTitleName3_8 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle3_8 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName3_8 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription3_8 = new C1.Win.C1InputPanel.InputTextBox();
            this.newLine_8 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitleName1_9 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle1_9 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName1_9 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription1_9 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionBtn_9 = new C1.Win.C1InputPanel.InputButton();
            this.addTitleName2_9 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle2_9 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName2_9 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription2_9 = new C1.Win.C1InputPanel.InputTextBox();
            this.addTitleName3_9 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle3_9 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName3_9 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription3_9 = new C1.Win.C1InputPanel.InputTextBox();
            this.newLine_9 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitleName1_10 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle1_10 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName1_10 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription1_10 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionBtn_10 = new C1.Win.C1InputPanel.InputButton();
            this.addTitleName2_10 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle2_10 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName2_10 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription2_10 = new C1.Win.C1InputPanel.InputTextBox();
            this.addTitleName3_10 = new C1.Win.C1InputPanel.InputLabel();
            this.addTitle3_10 = new C1.Win.C1InputPanel.InputTextBox();
            this.addDescriptionName3_10 = new C1.Win.C1InputPanel.InputLabel();
            this.addDescription3_10 = new C1.Win.C1InputPanel.InputTextBox();
            this.newLine_10 = new C1.Win.C1InputPanel.InputLabel();
            this.inputButton1 = new C1.Win.C1InputPanel.InputButton();
            this.imageSelectGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.prodTitleSave_2 = new C1.Win.C1InputPanel.InputButton();
            this.prodTitleSave_3 = new C1.Win.C1InputPanel.InputButton();
            this.selectImages = new EMP.VelnoVel.Qoo10.TabProdImages();
            this.tabProdSlave2 = new EMP.VelnoVel.Qoo10.TabProdSlave();
            ((System.ComponentModel.ISupportInitialize)(this.shopInfoInputPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgSelectInputPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addInputPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageSelectGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // shopInfoInputPanel
            // 
            this.shopInfoInputPanel.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.shopInfoInputPanel.ChildSpacing = new System.Drawing.Size(8, 4);
            this.shopInfoInputPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.shopInfoInputPanel.ErrorFrameColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.shopInfoInputPanel.Font = new System.Drawing.Font("돋움", 9F);
            this.shopInfoInputPanel.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputGroupHeader4,
            this.prodName_1,
            this.prodNameType_1,
            this.prodTitle_1,
            this.prodNameBtn_1,
            this.prodTitleAll_1,
            this.titleByteChk_1,
            this.prodName_2,
            this.prodNameType_2,
            this.prodTitle_2,
            this.prodNameBtn_2,
            this.prodTitleSave_2,
            this.titleByteChk_2,
            this.prodName_3,
            this.prodNameType_3,
            this.prodTitle_3,
            this.prodNameBtn_3,
            this.prodTitleSave_3,
            this.titleByteChk_3,
            this.shortName_1,
            this.shortTitle_1,
            this.shortNameBtn_1,
            this.shortTitleByteChk_1,
            this.shortName_2,
            this.shortTitle_2,
            this.shortNameBtn_2,
            this.shortTitleByteChk_2,
            this.shortName_3,
            this.shortTitle_3,
            this.shortNameBtn_3,
            this.shortTitleByteChk_3,
            this.originName_1,
            this.madeinTitle,
            this.madein_type,
            this.madein_type1,
            this.madein_type2,
            this.originTitle_1,
            this.originBtn_1,
            this.originName_2,
            this.originTitle_2,
            this.originBtn_2,
            this.originName_3,
            this.originTitle_3,
            this.originBtn_3,
            this.modelName_1,
            this.useModeModel,
            this.modelTitle_1,
            this.modelBtn_1,
            this.modelByteChk_1,
            this.modelName_2,
            this.modelTitle_2,
            this.modelBtn_2,
            this.modelByteChk_2,
            this.modelName_3,
            this.modelTitle_3,
            this.modelBtn_3,
            this.modelByteChk_3,
            this.simpleExplainName_1,
            this.simpleExplainTitle_1,
            this.simpleExplainBtn_1,
            this.simpleExplainByteChk_1,
            this.simpleExplainName_2,
            this.simpleExplainTitle_2,
            this.simpleExplainBtn_2,
            this.simpleExplainByteChk_2,
            this.simpleExplainName_3,
            this.simpleExplainTitle_3,
            this.simpleExplainBtn_3,
            this.simpleExplainByteChk_3,
            this.materialName_1,
            this.materialTitle_1,
            this.materialBtn_1,
            this.materialByteChk_1,
            this.materialName_2,
            this.materialTitle_2,
            this.materialBtn_2,
            this.materialByteChk_2,
            this.materialName_3,
            this.materialTitle_3,
            this.materialBtn_3,
            this.materialByteChk_3,
            this.giftName_1,
            this.useModeGift,
            this.giftTitle_1,
            this.giftBtn_1,
            this.giftByteChk_1,
            this.giftName_2,
            this.giftTitle_2,
            this.giftBtn_2,
            this.giftByteChk_2,
            this.giftName_3,
            this.giftTitle_3,
            this.giftBtn_3,
            this.giftByteChk_3,
            this.inputGroupHeader5,
            this.sellPriceName_1,
            this.sellPrice_1,
            this.sellPriceAll_1,
            this.sellCurrency_1,
            this.sellReferencePriceName_1,
            this.sellReferencePrice_1,
            this.sellCurrencys_1,
            this.sellPriceBtn_1,
            this.sellPriceName_2,
            this.sellPrice_2,
            this.sellCurrency_2,
            this.sellReferencePriceName_2,
            this.sellReferencePrice_2,
            this.sellCurrencys_2,
            this.sellPriceBtn_2,
            this.sellPriceName_3,
            this.sellPrice_3,
            this.sellCurrency_3,
            this.sellReferencePriceName_3,
            this.sellReferencePrice_3,
            this.sellCurrencys_3,
            this.sellPriceBtn_3,
            this.inputLabel53,
            this.quantity,
            this.quantityAll,
            this.inputLabel4,
            this.realStock,
            this.inputLabel3,
            this.safetyStock,
            this.inputGroupHeaderSlave});
            this.shopInfoInputPanel.Location = new System.Drawing.Point(0, 0);
            this.shopInfoInputPanel.Name = "shopInfoInputPanel";
            this.shopInfoInputPanel.Size = new System.Drawing.Size(1012, 286);
            this.shopInfoInputPanel.TabIndex = 3;
            this.shopInfoInputPanel.VisualStyle = C1.Win.C1InputPanel.VisualStyle.VS2012Blue;
            // 
            // inputGroupHeader4
            // 
            this.inputGroupHeader4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.inputGroupHeader4.Name = "inputGroupHeader4";
            this.inputGroupHeader4.Text = "기본 정보 (Basic Info)";
            this.inputGroupHeader4.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
            // 
            // prodName_1
            // 
            this.prodName_1.ForeColor = System.Drawing.Color.Black;
            this.prodName_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.prodName_1.Name = "prodName_1";
            this.prodName_1.Text = "* 기본 상품명 :";
            this.prodName_1.ToolTipText = "Qoo10(sg)와 Qoo10(jp) 슬레이브 상품명에 반영됩니다.";
            this.prodName_1.Width = 120;
            // 
            // prodNameType_1
            // 
            this.prodNameType_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.prodNameType_1.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.prodNameType_1.Name = "prodNameType_1";
            this.prodNameType_1.SelectedIndexChanged += new System.EventHandler(this.defaultProdNameType1_SelectedIndexChanged);
            // 
            // prodTitle_1
            // 
            this.prodTitle_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.prodTitle_1.Name = "prodTitle_1";
            this.prodTitle_1.Width = 600;
            this.prodTitle_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.prodTitle_1_KeyDown);
            this.prodTitle_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // prodNameBtn_1
            // 
            this.prodNameBtn_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.prodNameBtn_1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.prodNameBtn_1.Name = "prodNameBtn_1";
            this.prodNameBtn_1.Text = "+";
            this.prodNameBtn_1.Width = 21;
            this.prodNameBtn_1.Click += new System.EventHandler(this.prodNameBtnPlusClick);
            // 
            // prodTitleAll_1
            // 
            this.prodTitleAll_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.prodTitleAll_1.Image = ((System.Drawing.Image)(resources.GetObject("prodTitleAll_1.Image")));
            this.prodTitleAll_1.Name = "prodTitleAll_1";
            this.prodTitleAll_1.Tag = "name3";
            this.prodTitleAll_1.Text = "적용";
            this.prodTitleAll_1.ToolTipText = "하단의 사이트별 상품 정보에 이 값을 일괄 적용 합니다.";
            this.prodTitleAll_1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.prodTitleAll_1.Click += new System.EventHandler(this.AllButton_Click);
            // 
            // titleByteChk_1
            // 
            this.titleByteChk_1.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.titleByteChk_1.Name = "titleByteChk_1";
            this.titleByteChk_1.Text = "0/200 Byte";
            // 
            // prodName_2
            // 
            this.prodName_2.ForeColor = System.Drawing.Color.Black;
            this.prodName_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.prodName_2.Name = "prodName_2";
            this.prodName_2.Text = "* 영어 상품명 :";
            this.prodName_2.ToolTipText = "Qoo10(sg) 슬레이브 상품명에 반영됩니다.";
            this.prodName_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.prodName_2.Width = 120;
            // 
            // prodNameType_2
            // 
            this.prodNameType_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.prodNameType_2.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.prodNameType_2.Name = "prodNameType_2";
            this.prodNameType_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.prodNameType_2.SelectedIndexChanged += new System.EventHandler(this.defaultProdNameType2_SelectedIndexChanged);
            // 
            // prodTitle_2
            // 
            this.prodTitle_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.prodTitle_2.Name = "prodTitle_2";
            this.prodTitle_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.prodTitle_2.Width = 600;
            this.prodTitle_2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.prodTitle_2_KeyDown);
            this.prodTitle_2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // prodNameBtn_2
            // 
            this.prodNameBtn_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.prodNameBtn_2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.prodNameBtn_2.Name = "prodNameBtn_2";
            this.prodNameBtn_2.Tag = "2";
            this.prodNameBtn_2.Text = "-";
            this.prodNameBtn_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.prodNameBtn_2.Width = 21;
            this.prodNameBtn_2.Click += new System.EventHandler(this.prodNameBtnMinusClick);
            // 
            // titleByteChk_2
            // 
            this.titleByteChk_2.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.titleByteChk_2.Name = "titleByteChk_2";
            this.titleByteChk_2.Text = "0/200 Byte";
            this.titleByteChk_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            // 
            // prodName_3
            // 
            this.prodName_3.ForeColor = System.Drawing.Color.Black;
            this.prodName_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.prodName_3.Name = "prodName_3";
            this.prodName_3.Text = "* 일본 상품명 :";
            this.prodName_3.ToolTipText = "Qoo10(jp) 슬레이브 상품명에 반영됩니다.";
            this.prodName_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.prodName_3.Width = 120;
            // 
            // prodNameType_3
            // 
            this.prodNameType_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.prodNameType_3.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.prodNameType_3.Name = "prodNameType_3";
            this.prodNameType_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.prodNameType_3.SelectedIndexChanged += new System.EventHandler(this.defaultProdNameType3_SelectedIndexChanged);
            // 
            // prodTitle_3
            // 
            this.prodTitle_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.prodTitle_3.Name = "prodTitle_3";
            this.prodTitle_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.prodTitle_3.Width = 600;
            this.prodTitle_3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.prodTitle_3_KeyDown);
            this.prodTitle_3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // prodNameBtn_3
            // 
            this.prodNameBtn_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.prodNameBtn_3.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.prodNameBtn_3.Name = "prodNameBtn_3";
            this.prodNameBtn_3.Tag = "3";
            this.prodNameBtn_3.Text = "-";
            this.prodNameBtn_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.prodNameBtn_3.Width = 21;
            this.prodNameBtn_3.Click += new System.EventHandler(this.prodNameBtnMinusClick);
            // 
            // titleByteChk_3
            // 
            this.titleByteChk_3.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.titleByteChk_3.Name = "titleByteChk_3";
            this.titleByteChk_3.Text = "0/200 Byte";
            this.titleByteChk_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            // 
            // shortName_1
            // 
            this.shortName_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.shortName_1.Name = "shortName_1";
            this.shortName_1.Text = "기본 단축상품명 :\r";
            this.shortName_1.ToolTipText = "Short Title";
            this.shortName_1.Width = 120;
            // 
            // shortTitle_1
            // 
            this.shortTitle_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.shortTitle_1.Name = "shortTitle_1";
            this.shortTitle_1.Width = 175;
            this.shortTitle_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.shortTitle_1_KeyDown);
            this.shortTitle_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // shortNameBtn_1
            // 
            this.shortNameBtn_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.shortNameBtn_1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.shortNameBtn_1.Name = "shortNameBtn_1";
            this.shortNameBtn_1.Text = "+";
            this.shortNameBtn_1.Width = 21;
            this.shortNameBtn_1.Click += new System.EventHandler(this.shortNameBtnPlusClick);
            // 
            // shortTitleByteChk_1
            // 
            this.shortTitleByteChk_1.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.shortTitleByteChk_1.Name = "shortTitleByteChk_1";
            this.shortTitleByteChk_1.Text = "0/20 Byte";
            // 
            // shortName_2
            // 
            this.shortName_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.shortName_2.Name = "shortName_2";
            this.shortName_2.Text = "영어 단축상품명 :";
            this.shortName_2.ToolTipText = "Short Title";
            this.shortName_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.shortName_2.Width = 120;
            // 
            // shortTitle_2
            // 
            this.shortTitle_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.shortTitle_2.Name = "shortTitle_2";
            this.shortTitle_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.shortTitle_2.Width = 175;
            this.shortTitle_2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.shortTitle_2_KeyDown);
            this.shortTitle_2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // shortNameBtn_2
            // 
            this.shortNameBtn_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.shortNameBtn_2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.shortNameBtn_2.Name = "shortNameBtn_2";
            this.shortNameBtn_2.Tag = "2";
            this.shortNameBtn_2.Text = "-";
            this.shortNameBtn_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.shortNameBtn_2.Width = 21;
            this.shortNameBtn_2.Click += new System.EventHandler(this.shortNameBtnMinusClick);
            // 
            // shortTitleByteChk_2
            // 
            this.shortTitleByteChk_2.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.shortTitleByteChk_2.Name = "shortTitleByteChk_2";
            this.shortTitleByteChk_2.Text = "0/20 Byte";
            this.shortTitleByteChk_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            // 
            // shortName_3
            // 
            this.shortName_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.shortName_3.Name = "shortName_3";
            this.shortName_3.Text = "일본 단축상품명 :";
            this.shortName_3.ToolTipText = "Short Title";
            this.shortName_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.shortName_3.Width = 120;
            // 
            // shortTitle_3
            // 
            this.shortTitle_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.shortTitle_3.Name = "shortTitle_3";
            this.shortTitle_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.shortTitle_3.Width = 175;
            this.shortTitle_3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.shortTitle_3_KeyDown);
            this.shortTitle_3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // shortNameBtn_3
            // 
            this.shortNameBtn_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.shortNameBtn_3.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.shortNameBtn_3.Name = "shortNameBtn_3";
            this.shortNameBtn_3.Tag = "3";
            this.shortNameBtn_3.Text = "-";
            this.shortNameBtn_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.shortNameBtn_3.Width = 21;
            this.shortNameBtn_3.Click += new System.EventHandler(this.shortNameBtnMinusClick);
            // 
            // shortTitleByteChk_3
            // 
            this.shortTitleByteChk_3.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.shortTitleByteChk_3.Name = "shortTitleByteChk_3";
            this.shortTitleByteChk_3.Text = "0/20 Byte";
            this.shortTitleByteChk_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            // 
            // originName_1
            // 
            this.originName_1.ForeColor = System.Drawing.Color.Black;
            this.originName_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.originName_1.Name = "originName_1";
            this.originName_1.Text = "* 기본 원산지 :";
            this.originName_1.Width = 120;
            // 
            // madeinTitle
            // 
            this.madeinTitle.Break = C1.Win.C1InputPanel.BreakType.None;
            this.madeinTitle.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.madeinTitle.Name = "madeinTitle";
            this.madeinTitle.SelectedIndexChanged += new System.EventHandler(this.madeinTitle_SelectedIndexChanged);
            // 
            // madein_type
            // 
            this.madein_type.Break = C1.Win.C1InputPanel.BreakType.None;
            this.madein_type.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.madein_type.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputOption1,
            this.inputOption2,
            this.inputOption3});
            this.madein_type.Name = "madein_type";
            this.madein_type.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.madein_type.SelectedIndexChanged += new System.EventHandler(this.madein_type_SelectedIndexChanged);
            // 
            // inputOption1
            // 
            this.inputOption1.Name = "inputOption1";
            this.inputOption1.Text = "국내";
            // 
            // inputOption2
            // 
            this.inputOption2.Name = "inputOption2";
            this.inputOption2.Text = "해외";
            // 
            // inputOption3
            // 
            this.inputOption3.Name = "inputOption3";
            this.inputOption3.Text = "기타";
            // 
            // madein_type1
            // 
            this.madein_type1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.madein_type1.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.madein_type1.Name = "madein_type1";
            this.madein_type1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.madein_type1.SelectedIndexChanged += new System.EventHandler(this.madein_type1_SelectedIndexChanged);
            // 
            // madein_type2
            // 
            this.madein_type2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.madein_type2.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.madein_type2.Name = "madein_type2";
            this.madein_type2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            // 
            // originTitle_1
            // 
            this.originTitle_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.originTitle_1.Name = "originTitle_1";
            this.originTitle_1.Width = 350;
            this.originTitle_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.originTitle_1_KeyDown);
            // 
            // originBtn_1
            // 
            this.originBtn_1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.originBtn_1.Name = "originBtn_1";
            this.originBtn_1.Text = "+";
            this.originBtn_1.Width = 21;
            this.originBtn_1.Click += new System.EventHandler(this.originNameBtnPlusClick);
            // 
            // originName_2
            // 
            this.originName_2.ForeColor = System.Drawing.Color.Black;
            this.originName_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.originName_2.Name = "originName_2";
            this.originName_2.Text = "* 영어 원산지 :";
            this.originName_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.originName_2.Width = 120;
            // 
            // originTitle_2
            // 
            this.originTitle_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.originTitle_2.Name = "originTitle_2";
            this.originTitle_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.originTitle_2.Width = 458;
            this.originTitle_2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.originTitle_2_KeyDown);
            // 
            // originBtn_2
            // 
            this.originBtn_2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.originBtn_2.Name = "originBtn_2";
            this.originBtn_2.Tag = "2";
            this.originBtn_2.Text = "-";
            this.originBtn_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.originBtn_2.Width = 21;
            this.originBtn_2.Click += new System.EventHandler(this.originNameBtnMinusClick);
            // 
            // originName_3
            // 
            this.originName_3.ForeColor = System.Drawing.Color.Black;
            this.originName_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.originName_3.Name = "originName_3";
            this.originName_3.Text = "* 일본 원산지 :";
            this.originName_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.originName_3.Width = 120;
            // 
            // originTitle_3
            // 
            this.originTitle_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
