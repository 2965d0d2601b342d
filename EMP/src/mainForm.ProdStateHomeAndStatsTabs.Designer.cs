using C1.Win.C1Ribbon;

namespace EMP
{
    partial class mainForm
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            ((C1.Win.C1Ribbon.RibbonButton)(this.ribbonToggleButton16)).Click += new System.EventHandler(this.ClickProdDateQBT);
            // 
            // ribbonToggleButton152
            // 
            this.ribbonToggleButton152.CanDepress = false;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonToggleButton152)).Name = "ribbonToggleButton152";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonToggleButton152)).Tag = "-270";
            ((C1.Win.C1Ribbon.RibbonButton)(this.ribbonToggleButton152)).Text = "9개월";
            this.ribbonToggleButton152.ToggleGroupName = "Days";
            ((C1.Win.C1Ribbon.RibbonButton)(this.ribbonToggleButton152)).Click += new System.EventHandler(this.ClickProdDateQBT);
            // 
            // ribbonToggleButton17
            // 
            this.ribbonToggleButton17.CanDepress = false;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonToggleButton17)).Name = "ribbonToggleButton17";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonToggleButton17)).Tag = "-365";
            ((C1.Win.C1Ribbon.RibbonButton)(this.ribbonToggleButton17)).Text = "1년";
            this.ribbonToggleButton17.ToggleGroupName = "Days";
            ((C1.Win.C1Ribbon.RibbonButton)(this.ribbonToggleButton17)).Click += new System.EventHandler(this.ClickProdDateQBT);
            // 
            // ribbonSeparator6
            // 
            this.ribbonSeparator6.HiddenMode = true;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonSeparator6)).Name = "ribbonSeparator6";
            // 
            // ribbonButton25
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton25)).LargeImage = global::EMP.Properties.Resources.검색시작;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton25)).Name = "ribbonButton25";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton25)).SmallImage = global::EMP.Properties.Resources.검색시작;
            ((C1.Win.C1Ribbon.RibbonButton)(this.ribbonButton25)).Text = "검색시작";
            ((C1.Win.C1Ribbon.RibbonButton)(this.ribbonButton25)).Click += new System.EventHandler(ProdPanelDoSearch);
            // 
            // ribbonSeparator26
            // 
            this.ribbonSeparator26.HiddenMode = true;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonSeparator26)).Name = "ribbonSeparator26";
            // 
            // ProdSearchBT2
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdSearchBT2)).LargeImage = global::EMP.Properties.Resources.상세검색;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdSearchBT2)).Name = "ProdSearchBT2";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdSearchBT2)).SmallImage = global::EMP.Properties.Resources.상세검색;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdSearchBT2)).Tag = ">";
            ((C1.Win.C1Ribbon.RibbonButton)(this.ProdSearchBT2)).Text = "상세검색";
            ((C1.Win.C1Ribbon.RibbonButton)(this.ProdSearchBT2)).Click += new System.EventHandler(this.ProdSearchBT2_Click);
            // 
            // ribbonSeparator40
            // 
            this.ribbonSeparator40.HiddenMode = true;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonSeparator40)).Name = "ribbonSeparator40";
            // 
            // ProdStockFlag
            // 
            this.ProdStockFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStockFlag.Items)).Add(this.ribbonButton43);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStockFlag.Items)).Add(this.ribbonButton53);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStockFlag.Items)).Add(this.ribbonButton63);
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdStockFlag)).Name = "ProdStockFlag";
            this.ProdStockFlag.TextAreaWidth = 60;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdStockFlag)).Visible = false;
            this.ProdStockFlag.SelectedIndexChanged += new System.EventHandler(this.ProdPanelDoSearch);
            // 
            // ribbonButton43
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton43)).Name = "ribbonButton43";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton43)).Tag = "all";
            this.ribbonButton43.Text = "재고유무";
            // 
            // ribbonButton53
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton53)).Name = "ribbonButton53";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton53)).Tag = "y";
            this.ribbonButton53.Text = "재고O";
            // 
            // ribbonButton63
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton63)).Name = "ribbonButton63";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton63)).Tag = "n";
            this.ribbonButton63.Text = "재고X";
            // 
            // ProdBuyFlag
            // 
            this.ProdBuyFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdBuyFlag.Items)).Add(this.ribbonButton44);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdBuyFlag.Items)).Add(this.ribbonButton54);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdBuyFlag.Items)).Add(this.ribbonButton64);
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdBuyFlag)).Name = "ProdBuyFlag";
            this.ProdBuyFlag.TextAreaWidth = 60;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdBuyFlag)).Visible = false;
            this.ProdBuyFlag.SelectedIndexChanged += new System.EventHandler(this.ProdPanelDoSearch);
            // 
            // ribbonButton44
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton44)).Name = "ribbonButton44";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton44)).Tag = "all";
            this.ribbonButton44.Text = "판매여부";
            // 
            // ribbonButton54
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton54)).Name = "ribbonButton54";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton54)).Tag = "y";
            this.ribbonButton54.Text = "판매O";
            // 
            // ribbonButton64
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton64)).Name = "ribbonButton64";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton64)).Tag = "n";
            this.ribbonButton64.Text = "판매X";
            // 
            // ProdDelivFlag
            // 
            this.ProdDelivFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdDelivFlag.Items)).Add(this.ribbonButton45);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdDelivFlag.Items)).Add(this.ribbonButton55);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdDelivFlag.Items)).Add(this.ribbonButton65);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdDelivFlag.Items)).Add(this.ribbonButton75);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdDelivFlag.Items)).Add(this.ribbonButton18);
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdDelivFlag)).Name = "ProdDelivFlag";
            this.ProdDelivFlag.TextAreaWidth = 60;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdDelivFlag)).Visible = false;
            this.ProdDelivFlag.SelectedIndexChanged += new System.EventHandler(this.ProdPanelDoSearch);
            // 
            // ribbonButton45
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton45)).Name = "ribbonButton45";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton45)).Tag = "all";
            this.ribbonButton45.Text = "배송방법";
            // 
            // ribbonButton55
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton55)).Name = "ribbonButton55";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton55)).Tag = "무료";
            this.ribbonButton55.Text = "무료배송";
            // 
            // ribbonButton65
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton65)).Name = "ribbonButton65";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton65)).Tag = "선결제";
            this.ribbonButton65.Text = "선결제";
            // 
            // ribbonButton75
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton75)).Name = "ribbonButton75";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton75)).Tag = "착불";
            this.ribbonButton75.Text = "착불";
            // 
            // ribbonButton18
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton18)).Name = "ribbonButton18";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton18)).Tag = "착불/선결제";
            this.ribbonButton18.Text = "착불/선결제";
            // 
            // ribbonSeparator42
            // 
            this.ribbonSeparator42.HiddenMode = true;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonSeparator42)).Name = "ribbonSeparator42";
            // 
            // ProdCateTypeFlag
            // 
            this.ProdCateTypeFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdCateTypeFlag.Items)).Add(this.ribbonButton4351);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdCateTypeFlag.Items)).Add(this.ribbonButton5351);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdCateTypeFlag.Items)).Add(this.ribbonButton6351);
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdCateTypeFlag)).Name = "ProdCateTypeFlag";
            this.ProdCateTypeFlag.TextAreaWidth = 60;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdCateTypeFlag)).Visible = false;
            this.ProdCateTypeFlag.SelectedIndexChanged += new System.EventHandler(this.ProdPanelDoSearch);
            // 
            // ribbonButton4351
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton4351)).Name = "ribbonButton4351";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton4351)).Tag = "all";
            this.ribbonButton4351.Text = "카테고리타입";
            // 
            // ribbonButton5351
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton5351)).Name = "ribbonButton5351";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton5351)).Tag = "1";
            this.ribbonButton5351.Text = "수동";
            // 
            // ribbonButton6351
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton6351)).Name = "ribbonButton6351";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton6351)).Tag = "0";
            this.ribbonButton6351.Text = "자동";
            // 
            // ProdOptTypeFlag
            // 
            this.ProdOptTypeFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdOptTypeFlag.Items)).Add(this.ribbonButton434);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdOptTypeFlag.Items)).Add(this.ribbonButton1);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdOptTypeFlag.Items)).Add(this.ribbonButton534);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdOptTypeFlag.Items)).Add(this.ribbonButton634);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdOptTypeFlag.Items)).Add(this.ribbonButton16);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdOptTypeFlag.Items)).Add(this.ribbonButton101);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdOptTypeFlag.Items)).Add(this.ribbonButton105);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdOptTypeFlag.Items)).Add(this.ribbonButton3);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdOptTypeFlag.Items)).Add(this.ribbonButton58);
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdOptTypeFlag)).Name = "ProdOptTypeFlag";
            this.ProdOptTypeFlag.TextAreaWidth = 60;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdOptTypeFlag)).Visible = false;
            this.ProdOptTypeFlag.SelectedIndexChanged += new System.EventHandler(this.ProdPanelDoSearch);
            // 
            // ribbonButton434
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton434)).Name = "ribbonButton434";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton434)).Tag = "all";
            this.ribbonButton434.Text = "옵션타입";
            // 
            // ribbonButton1
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton1)).Name = "ribbonButton1";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton1)).Tag = "NONE";
            this.ribbonButton1.Text = "옵션없음";
            // 
            // ribbonButton534
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton534)).Name = "ribbonButton534";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton534)).Tag = "SELECT";
            this.ribbonButton534.Text = "선택형";
            // 
            // ribbonButton634
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton634)).Name = "ribbonButton634";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton634)).Tag = "INPUT";
            this.ribbonButton634.Text = "입력형";
            // 
            // ribbonButton16
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton16)).Name = "ribbonButton16";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton16)).Tag = "MIX";
            this.ribbonButton16.Text = "혼합형";
            // 
            // ribbonButton101
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton101)).Name = "ribbonButton101";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton101)).Tag = "optImg1";
            this.ribbonButton101.Text = "옵션이미지 있음";
            // 
            // ribbonButton105
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton105)).Name = "ribbonButton105";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton105)).Tag = "optImg0";
            this.ribbonButton105.Text = "옵션이미지 없음";
            // 
            // ribbonButton3
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton3)).Name = "ribbonButton3";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton3)).Tag = "use_coupangO";
            this.ribbonButton3.Text = "쿠팡전용옵션 있음";
            // 
            // ribbonButton58
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton58)).Name = "ribbonButton58";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton58)).Tag = "use_coupang";
            this.ribbonButton58.Text = "쿠팡전용옵션 없음";
            // 
            // ProdAddOptFlag
            // 
            this.ProdAddOptFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdAddOptFlag.Items)).Add(this.ribbonButton435);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdAddOptFlag.Items)).Add(this.ribbonButton535);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdAddOptFlag.Items)).Add(this.ribbonButton635);
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdAddOptFlag)).Name = "ProdAddOptFlag";
            this.ProdAddOptFlag.TextAreaWidth = 60;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdAddOptFlag)).Visible = false;
            this.ProdAddOptFlag.SelectedIndexChanged += new System.EventHandler(this.ProdPanelDoSearch);
            // 
            // ribbonButton435
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton435)).Name = "ribbonButton435";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton435)).Tag = "all";
            this.ribbonButton435.Text = "추가구매옵션";
            // 
            // ribbonButton535
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton535)).Name = "ribbonButton535";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton535)).Tag = "y";
            this.ribbonButton535.Text = "추가옵션O";
            // 
            // ribbonButton635
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton635)).Name = "ribbonButton635";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton635)).Tag = "n";
            this.ribbonButton635.Text = "추가옵션X";
            // 
            // ribbonSeparator43
            // 
            this.ribbonSeparator43.HiddenMode = true;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonSeparator43)).Name = "ribbonSeparator43";
            // 
            // ProdCustomerFlag
            // 
            this.ProdCustomerFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdCustomerFlag.Items)).Add(this.ribbonButton94);
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdCustomerFlag)).Name = "ProdCustomerFlag";
            this.ProdCustomerFlag.TextAreaWidth = 60;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdCustomerFlag)).Visible = false;
            this.ProdCustomerFlag.SelectedIndexChanged += new System.EventHandler(this.ProdPanelDoSearch);
            // 
            // ribbonButton94
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton94)).Name = "ribbonButton94";
            this.ribbonButton94.Text = "거래처별";
            // 
            // ProdWidFlag
            // 
            this.ProdWidFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdWidFlag.Items)).Add(this.ribbonButton93);
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdWidFlag)).Name = "ProdWidFlag";
            this.ProdWidFlag.TextAreaWidth = 60;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdWidFlag)).Visible = false;
            this.ProdWidFlag.SelectedIndexChanged += new System.EventHandler(this.ProdPanelDoSearch);
            // 
            // ribbonButton93
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton93)).Name = "ribbonButton93";
            this.ribbonButton93.Text = "등록자별";
            // 
            // ProdSiilDataFlag
            // 
            this.ProdSiilDataFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdSiilDataFlag.Items)).Add(this.ribbonButton4352);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdSiilDataFlag.Items)).Add(this.ribbonButton5352);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdSiilDataFlag.Items)).Add(this.ribbonButton6352);
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdSiilDataFlag)).Name = "ProdSiilDataFlag";
            this.ProdSiilDataFlag.TextAreaWidth = 60;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ProdSiilDataFlag)).Visible = false;
            this.ProdSiilDataFlag.SelectedIndexChanged += new System.EventHandler(this.ProdPanelDoSearch);
            // 
            // ribbonButton4352
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton4352)).Name = "ribbonButton4352";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton4352)).Tag = "all";
            this.ribbonButton4352.Text = "품목고시";
            // 
            // ribbonButton5352
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton5352)).Name = "ribbonButton5352";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton5352)).Tag = "y";
            this.ribbonButton5352.Text = "품목고시O";
            // 
            // ribbonButton6352
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton6352)).Name = "ribbonButton6352";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton6352)).Tag = "n";
            this.ribbonButton6352.Text = "품목고시X";
            // 
            // ProdStatePanel
            // 
            this.ProdStatePanel.Font = new System.Drawing.Font("돋움", 9.0F);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.P전체보기);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.ribbonSeparator3);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.P판매대기);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.P승인대기);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.ribbonSeparator172);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.P판매중);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.ribbonSeparator17);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.P수정대기);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.P재고품절대기);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.ribbonSeparator4);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.P종료대기);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.P취소대기);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.ribbonSeparator9);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.P판매종료);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.P일시품절);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.ribbonSeparator7);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.P판매제외);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdStatePanel.Items)).Add(this.P판매취소);
            this.ProdStatePanel.Name = "ProdStatePanel";
            this.ProdStatePanel.Text = "상태";
            // 
            // P전체보기
            // 
            this.P전체보기.CanDepress = false;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P전체보기)).LargeImage = global::EMP.Properties.Resources.전체보기_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P전체보기)).Name = "P전체보기";
            this.P전체보기.Pressed = true;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P전체보기)).SmallImage = global::EMP.Properties.Resources.전체보기_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P전체보기)).Tag = "all";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P전체보기)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            ((C1.Win.C1Ribbon.RibbonButton)(this.P전체보기)).Click += new System.EventHandler(this.ClickProdStateBT);
            // 
            // ribbonSeparator3
            // 
            this.ribbonSeparator3.HiddenMode = true;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonSeparator3)).Name = "ribbonSeparator3";
            // 
            // P판매대기
            // 
            this.P판매대기.CanDepress = false;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매대기)).LargeImage = global::EMP.Properties.Resources.판매대기_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매대기)).Name = "P판매대기";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매대기)).SmallImage = global::EMP.Properties.Resources.판매대기_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매대기)).Tag = "판매대기";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매대기)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            ((C1.Win.C1Ribbon.RibbonButton)(this.P판매대기)).Click += new System.EventHandler(this.ClickProdStateBT);
            // 
            // P승인대기
            // 
            this.P승인대기.CanDepress = false;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P승인대기)).LargeImage = global::EMP.Properties.Resources.승인대기_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P승인대기)).Name = "P승인대기";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P승인대기)).SmallImage = global::EMP.Properties.Resources.승인대기_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P승인대기)).Tag = "승인대기";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P승인대기)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            ((C1.Win.C1Ribbon.RibbonButton)(this.P승인대기)).Click += new System.EventHandler(this.ClickProdStateBT);
            // 
            // ribbonSeparator172
            // 
            this.ribbonSeparator172.HiddenMode = true;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonSeparator172)).Name = "ribbonSeparator172";
            // 
            // P판매중
            // 
            this.P판매중.CanDepress = false;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매중)).LargeImage = global::EMP.Properties.Resources.판매중_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매중)).Name = "P판매중";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매중)).SmallImage = global::EMP.Properties.Resources.판매중_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매중)).Tag = "판매중";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매중)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            ((C1.Win.C1Ribbon.RibbonButton)(this.P판매중)).Click += new System.EventHandler(this.ClickProdStateBT);
            // 
            // ribbonSeparator17
            // 
            this.ribbonSeparator17.HiddenMode = true;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonSeparator17)).Name = "ribbonSeparator17";
            // 
            // P수정대기
            // 
            this.P수정대기.CanDepress = false;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P수정대기)).LargeImage = global::EMP.Properties.Resources.수정대기_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P수정대기)).Name = "P수정대기";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P수정대기)).SmallImage = global::EMP.Properties.Resources.수정대기_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P수정대기)).Tag = "수정대기";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P수정대기)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            ((C1.Win.C1Ribbon.RibbonButton)(this.P수정대기)).Click += new System.EventHandler(this.ClickProdStateBT);
            // 
            // P재고품절대기
            // 
            this.P재고품절대기.CanDepress = false;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P재고품절대기)).Enabled = false;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P재고품절대기)).LargeImage = global::EMP.Properties.Resources.재고품절대기_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P재고품절대기)).Name = "P재고품절대기";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P재고품절대기)).SmallImage = global::EMP.Properties.Resources.재고품절대기_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P재고품절대기)).Tag = "재고품절대기";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P재고품절대기)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            ((C1.Win.C1Ribbon.RibbonButton)(this.P재고품절대기)).Click += new System.EventHandler(this.ClickProdStateBT);
            // 
            // ribbonSeparator4
            // 
            this.ribbonSeparator4.HiddenMode = true;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonSeparator4)).Name = "ribbonSeparator4";
            // 
            // P종료대기
            // 
            this.P종료대기.CanDepress = false;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P종료대기)).LargeImage = global::EMP.Properties.Resources.종료대기_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P종료대기)).Name = "P종료대기";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P종료대기)).SmallImage = global::EMP.Properties.Resources.종료대기_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P종료대기)).Tag = "종료대기";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P종료대기)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            ((C1.Win.C1Ribbon.RibbonButton)(this.P종료대기)).Click += new System.EventHandler(this.ClickProdStateBT);
            // 
            // P취소대기
            // 
            this.P취소대기.CanDepress = false;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P취소대기)).LargeImage = global::EMP.Properties.Resources.취소대기_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P취소대기)).Name = "P취소대기";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P취소대기)).SmallImage = global::EMP.Properties.Resources.취소대기_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P취소대기)).Tag = "취소대기";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P취소대기)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            ((C1.Win.C1Ribbon.RibbonButton)(this.P취소대기)).Click += new System.EventHandler(this.ClickProdStateBT);
            // 
            // ribbonSeparator9
            // 
            this.ribbonSeparator9.HiddenMode = true;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonSeparator9)).Name = "ribbonSeparator9";
            // 
            // P판매종료
            // 
            this.P판매종료.CanDepress = false;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매종료)).LargeImage = global::EMP.Properties.Resources.판매종료_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매종료)).Name = "P판매종료";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매종료)).SmallImage = global::EMP.Properties.Resources.판매종료_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매종료)).Tag = "판매종료";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매종료)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            ((C1.Win.C1Ribbon.RibbonButton)(this.P판매종료)).Click += new System.EventHandler(this.ClickProdStateBT);
            // 
            // P일시품절
            // 
            this.P일시품절.CanDepress = false;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P일시품절)).LargeImage = global::EMP.Properties.Resources.일시품절_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P일시품절)).Name = "P일시품절";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P일시품절)).SmallImage = global::EMP.Properties.Resources.일시품절_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P일시품절)).Tag = "일시품절";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P일시품절)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            ((C1.Win.C1Ribbon.RibbonButton)(this.P일시품절)).Click += new System.EventHandler(this.ClickProdStateBT);
            // 
            // ribbonSeparator7
            // 
            this.ribbonSeparator7.HiddenMode = true;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonSeparator7)).Name = "ribbonSeparator7";
            // 
            // P판매제외
            // 
            this.P판매제외.CanDepress = false;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매제외)).LargeImage = global::EMP.Properties.Resources.판매제외_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매제외)).Name = "P판매제외";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매제외)).SmallImage = global::EMP.Properties.Resources.판매제외_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매제외)).Tag = "판매제외";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매제외)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            ((C1.Win.C1Ribbon.RibbonButton)(this.P판매제외)).Click += new System.EventHandler(this.ClickProdStateBT);
            // 
            // P판매취소
            // 
            this.P판매취소.CanDepress = false;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매취소)).LargeImage = global::EMP.Properties.Resources.판매취소_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매취소)).Name = "P판매취소";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매취소)).SmallImage = global::EMP.Properties.Resources.판매취소_top;
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매취소)).Tag = "판매취소";
            ((C1.Win.C1Ribbon.RibbonItem)(this.P판매취소)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            ((C1.Win.C1Ribbon.RibbonButton)(this.P판매취소)).Click += new System.EventHandler(this.ClickProdStateBT);
            // 
            // ribbonGroup8
            // 
            this.ribbonGroup8.Font = new System.Drawing.Font("돋움", 9.0F);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ribbonGroup8.Items)).Add(this.ribbonToolBar1);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ribbonGroup8.Items)).Add(this.ribbonToolBar2);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ribbonGroup8.Items)).Add(this.ribbonButton251);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ribbonGroup8.Items)).Add(this.ribbonSeparator1);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ribbonGroup8.Items)).Add(this.ribbonButton241);
            this.ribbonGroup8.Name = "ribbonGroup8";
            this.ribbonGroup8.Text = "작업";
            // 
            // ribbonToolBar1
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonToolBar1)).Name = "ribbonToolBar1";
            // 
            // ribbonToolBar2
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonToolBar2)).Name = "ribbonToolBar2";
            // 
            // ribbonButton251
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton251)).LargeImage = global::EMP.Properties.Resources.상품추가;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton251)).Name = "ribbonButton251";
            ((C1.Win.C1Ribbon.RibbonButton)(this.ribbonButton251)).Text = "상품추가";
            ((C1.Win.C1Ribbon.RibbonButton)(this.ribbonButton251)).Click += new System.EventHandler(this.BTAddProd_Click);
            // 
            // ribbonSeparator1
            // 
            this.ribbonSeparator1.HiddenMode = true;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonSeparator1)).Name = "ribbonSeparator1";
            // 
            // ribbonButton241
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton241)).LargeImage = global::EMP.Properties.Resources.세트관리;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton241)).Name = "ribbonButton241";
            ((C1.Win.C1Ribbon.RibbonButton)(this.ribbonButton241)).Text = "세트관리";
            ((C1.Win.C1Ribbon.RibbonButton)(this.ribbonButton241)).Click += new System.EventHandler(this.ribbonButton241_Click);
            // 
            // rgProdEtc
            // 
            this.rgProdEtc.Font = new System.Drawing.Font("돋움", 9.0F);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.rgProdEtc.Items)).Add(this.상품스케쥴러버튼);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.rgProdEtc.Items)).Add(this.외부이미지호스팅매니저버튼);
            this.rgProdEtc.Name = "rgProdEtc";
            this.rgProdEtc.Text = "부가";
            // 
            // 상품스케쥴러버튼
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.상품스케쥴러버튼)).Name = "상품스케쥴러버튼";
            ((C1.Win.C1Ribbon.RibbonItem)(this.상품스케쥴러버튼)).SmallImage = global::EMP.Properties.Resources.스케쥴러16;
            this.상품스케쥴러버튼.Text = "스케쥴";
            ((C1.Win.C1Ribbon.RibbonItem)(this.상품스케쥴러버튼)).ToolTip = "상품 스케쥴러";
            this.상품스케쥴러버튼.Click += new System.EventHandler(this.상품스케쥴러버튼_Click);
            // 
            // 외부이미지호스팅매니저버튼
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.외부이미지호스팅매니저버튼)).Name = "외부이미지호스팅매니저버튼";
            ((C1.Win.C1Ribbon.RibbonItem)(this.외부이미지호스팅매니저버튼)).SmallImage = global::EMP.Properties.Resources.갤러리설정_16;
            this.외부이미지호스팅매니저버튼.Text = "이미지";
            ((C1.Win.C1Ribbon.RibbonItem)(this.외부이미지호스팅매니저버튼)).ToolTip = "외부이미지 호스팅 매니저";
            this.외부이미지호스팅매니저버튼.Click += new System.EventHandler(this.외부이미지호스팅매니저버튼_Click);
            // 
            // rgGallery
            // 
            this.rgGallery.Font = new System.Drawing.Font("돋움", 9.0F);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.rgGallery.Items)).Add(this.ribbonButton731);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.rgGallery.Items)).Add(this.ribbonButton73);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.rgGallery.Items)).Add(this.ribbonSeparator25);
            this.rgGallery.Name = "rgGallery";
            this.rgGallery.Text = "갤러리";
            // 
            // ribbonButton731
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton731)).Name = "ribbonButton731";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton731)).SmallImage = global::EMP.Properties.Resources.환경설정;
            this.ribbonButton731.Text = "설정";
            this.ribbonButton731.Click += new System.EventHandler(this.ribbonButton731_Click);
            // 
            // ribbonButton73
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton73)).Name = "ribbonButton73";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton73)).SmallImage = global::EMP.Properties.Resources.갤러리갱신_16;
            this.ribbonButton73.Text = "갱신";
            this.ribbonButton73.Click += new System.EventHandler(this.ribbonButton73_Click);
            // 
            // ribbonSeparator25
            // 
            this.ribbonSeparator25.HiddenMode = true;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonSeparator25)).Name = "ribbonSeparator25";
            // 
            // leaders_Group
            // 
            this.leaders_Group.Font = new System.Drawing.Font("돋움", 9.0F);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.leaders_Group.Items)).Add(this.leaders_shop);
            this.leaders_Group.Name = "leaders_Group";
            this.leaders_Group.Text = "리더스";
            // 
            // leaders_shop
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.leaders_shop)).LargeImage = global::EMP.Properties.Resources.리더스상품;
            ((C1.Win.C1Ribbon.RibbonItem)(this.leaders_shop)).Name = "leaders_shop";
            this.leaders_shop.Text = "리더스 상품연동";
            this.leaders_shop.Click += new System.EventHandler(this.leaders_shop_Click);
            // 
            // ProdSet_Group
            // 
            this.ProdSet_Group.Font = new System.Drawing.Font("돋움", 9.0F);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ProdSet_Group.Items)).Add(this.OptMatch);
            this.ProdSet_Group.Name = "ProdSet_Group";
            this.ProdSet_Group.Text = "설정";
            this.ProdSet_Group.Visible = false;
            // 
            // OptMatch
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.OptMatch)).LargeImage = global::EMP.Properties.Resources.옵션매칭;
            ((C1.Win.C1Ribbon.RibbonItem)(this.OptMatch)).Name = "OptMatch";
            this.OptMatch.Text = "옵션매칭";
            this.OptMatch.Click += new System.EventHandler(this.OptMatch_Click);
            // 
            // MainHomeTab
            // 
            this.MainHomeTab.Font = new System.Drawing.Font("돋움", 9.0F, System.Drawing.FontStyle.Bold);
            this.MainHomeTab.Groups.Add(this.rgHome);
            this.MainHomeTab.Groups.Add(this.rgCal);
            this.MainHomeTab.Groups.Add(this.rgPay);
            this.MainHomeTab.Groups.Add(this.rgGuide);
            this.MainHomeTab.Groups.Add(this.rgGuideMovie);
            this.MainHomeTab.Groups.Add(this.rgRemote);
            this.MainHomeTab.Groups.Add(this.rgFaq);
            this.MainHomeTab.Groups.Add(this.rgQna);
            this.MainHomeTab.Groups.Add(this.rgMypage);
            this.MainHomeTab.Groups.Add(this.rgAgree);
            this.MainHomeTab.Groups.Add(this.rgApplyShop);
            this.MainHomeTab.Name = "MainHomeTab";
            this.MainHomeTab.Tag = "home";
            this.MainHomeTab.Text = "홈";
            // 
            // rgHome
            // 
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.rgHome.Items)).Add(this.home_m1);
            this.rgHome.Name = "rgHome";
            // 
            // home_m1
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m1)).LargeImage = global::EMP.Properties.Resources.홈;
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m1)).Name = "home_m1";
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m1)).Text = "홈";
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m1)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.Overlay;
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m1)).Click += new System.EventHandler(this.home_m1_Click);
            // 
            // rgCal
            // 
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.rgCal.Items)).Add(this.home_m2);
            this.rgCal.Name = "rgCal";
            // 
            // home_m2
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m2)).LargeImage = global::EMP.Properties.Resources.일정관리;
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m2)).Name = "home_m2";
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m2)).SmallImage = ((System.Drawing.Image)(resources.GetObject("home_m2.SmallImage")));
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m2)).Text = "일정관리";
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m2)).Click += new System.EventHandler(this.home_m2_Click);
            // 
            // rgPay
            // 
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.rgPay.Items)).Add(this.home_m3);
            this.rgPay.Name = "rgPay";
            // 
            // home_m3
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m3)).LargeImage = global::EMP.Properties.Resources.결제관리;
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m3)).Name = "home_m3";
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m3)).SmallImage = ((System.Drawing.Image)(resources.GetObject("home_m3.SmallImage")));
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m3)).Text = "결제관리";
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m3)).Click += new System.EventHandler(this.home_m3_Click);
            // 
            // rgGuide
            // 
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.rgGuide.Items)).Add(this.home_m4);
            this.rgGuide.Name = "rgGuide";
            // 
            // home_m4
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m4)).LargeImage = global::EMP.Properties.Resources.이용가이드;
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m4)).Name = "home_m4";
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m4)).SmallImage = ((System.Drawing.Image)(resources.GetObject("home_m4.SmallImage")));
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m4)).Text = "이용가이드";
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m4)).Click += new System.EventHandler(this.home_m4_Click);
            // 
            // rgGuideMovie
            // 
            this.rgGuideMovie.Image = ((System.Drawing.Image)(resources.GetObject("rgGuideMovie.Image")));
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.rgGuideMovie.Items)).Add(this.home_m11);
            this.rgGuideMovie.Name = "rgGuideMovie";
            // 
            // home_m11
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m11)).LargeImage = global::EMP.Properties.Resources.동영상가이드;
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m11)).Name = "home_m11";
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m11)).SmallImage = ((System.Drawing.Image)(resources.GetObject("home_m11.SmallImage")));
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m11)).Text = "동영상가이드";
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m11)).Click += new System.EventHandler(this.home_m11_Click);
            // 
            // rgRemote
            // 
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.rgRemote.Items)).Add(this.home_m5);
            this.rgRemote.Name = "rgRemote";
            // 
            // home_m5
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m5)).LargeImage = global::EMP.Properties.Resources.정규교육;
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m5)).Name = "home_m5";
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m5)).SmallImage = ((System.Drawing.Image)(resources.GetObject("home_m5.SmallImage")));
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m5)).Text = "정규교육";
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m5)).Click += new System.EventHandler(this.home_m5_Click);
            // 
            // rgFaq
            // 
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.rgFaq.Items)).Add(this.home_m6);
            this.rgFaq.Name = "rgFaq";
            // 
            // home_m6
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m6)).LargeImage = global::EMP.Properties.Resources.FAQ;
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m6)).Name = "home_m6";
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m6)).SmallImage = ((System.Drawing.Image)(resources.GetObject("home_m6.SmallImage")));
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m6)).Text = "FAQ";
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m6)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.Overlay;
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m6)).Click += new System.EventHandler(this.home_m6_Click);
            // 
            // rgQna
            // 
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.rgQna.Items)).Add(this.home_m7);
            this.rgQna.Name = "rgQna";
            // 
            // home_m7
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m7)).LargeImage = global::EMP.Properties.Resources._11문의;
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m7)).Name = "home_m7";
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m7)).SmallImage = ((System.Drawing.Image)(resources.GetObject("home_m7.SmallImage")));
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m7)).Text = "1:1문의";
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m7)).Click += new System.EventHandler(this.home_m7_Click);
            // 
            // rgMypage
            // 
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.rgMypage.Items)).Add(this.home_m8);
            this.rgMypage.Name = "rgMypage";
            // 
            // home_m8
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m8)).LargeImage = global::EMP.Properties.Resources.마이페이지;
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m8)).Name = "home_m8";
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m8)).SmallImage = ((System.Drawing.Image)(resources.GetObject("home_m8.SmallImage")));
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m8)).Text = "마이페이지";
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m8)).Click += new System.EventHandler(this.home_m8_Click);
            // 
            // rgAgree
            // 
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.rgAgree.Items)).Add(this.home_m9);
            this.rgAgree.Name = "rgAgree";
            this.rgAgree.Visible = false;
            // 
            // home_m9
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m9)).LargeImage = global::EMP.Properties.Resources.사용자권한설정;
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m9)).Name = "home_m9";
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m9)).SmallImage = ((System.Drawing.Image)(resources.GetObject("home_m9.SmallImage")));
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m9)).Text = "사용자권한설정";
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m9)).Click += new System.EventHandler(this.home_m9_Click);
            // 
            // rgApplyShop
            // 
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.rgApplyShop.Items)).Add(this.home_m14);
            this.rgApplyShop.Name = "rgApplyShop";
            // 
            // home_m14
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m14)).LargeImage = global::EMP.Properties.Resources.지원쇼핑몰;
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m14)).Name = "home_m14";
            ((C1.Win.C1Ribbon.RibbonItem)(this.home_m14)).SmallImage = ((System.Drawing.Image)(resources.GetObject("home_m14.SmallImage")));
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m14)).Text = "지원쇼핑몰";
            ((C1.Win.C1Ribbon.RibbonButton)(this.home_m14)).Click += new System.EventHandler(this.home_m14_Click);
            // 
            // ribbonConfigToolBar1
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonConfigToolBar1)).Font = new System.Drawing.Font("돋움", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(((C1.Win.C1Ribbon.RibbonItemContainer)(this.ribbonConfigToolBar1)).Items)).Add(this.QScrapBT);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(((C1.Win.C1Ribbon.RibbonItemContainer)(this.ribbonConfigToolBar1)).Items)).Add(this.ribbonSeparator15);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(((C1.Win.C1Ribbon.RibbonItemContainer)(this.ribbonConfigToolBar1)).Items)).Add(this.ribbonTextBox2);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(((C1.Win.C1Ribbon.RibbonItemContainer)(this.ribbonConfigToolBar1)).Items)).Add(this.ribbonButton26);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(((C1.Win.C1Ribbon.RibbonItemContainer)(this.ribbonConfigToolBar1)).Items)).Add(this.ribbonSeparator14);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(((C1.Win.C1Ribbon.RibbonItemContainer)(this.ribbonConfigToolBar1)).Items)).Add(this.BeforeWorkNotice_Button);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(((C1.Win.C1Ribbon.RibbonItemContainer)(this.ribbonConfigToolBar1)).Items)).Add(this.ribbonSeparator151);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(((C1.Win.C1Ribbon.RibbonItemContainer)(this.ribbonConfigToolBar1)).Items)).Add(this.ConfigWindowBT);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(((C1.Win.C1Ribbon.RibbonItemContainer)(this.ribbonConfigToolBar1)).Items)).Add(this.ribbonSeparator16);
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(((C1.Win.C1Ribbon.RibbonItemContainer)(this.ribbonConfigToolBar1)).Items)).Add(this.SCM접속);
            this.ribbonConfigToolBar1.Name = "ribbonConfigToolBar1";
            // 
            // QScrapBT
            // 
            this.QScrapBT.Name = "QScrapBT";
            this.QScrapBT.SmallImage = global::EMP.Properties.Resources.퀵작업실행;
            this.QScrapBT.Text = "퀵수집(F10)";
            this.QScrapBT.ToolTip = "귀하께서 사용가능한 모든 쇼핑몰에 다음의 작업을 원클릭으로 바로 실행합니다.<br>\r\n<br>\r\n주문: 발주확인 + 신규주문 수집<br>\r\n문의: 신규문의 수집 + 긴급메세지 수집<br>\r\n";
            this.QScrapBT.Click += new System.EventHandler(this.QScrapBT_Click);
            // 
            // ribbonSeparator15
            // 
            this.ribbonSeparator15.Name = "ribbonSeparator15";
            // 
            // ribbonTextBox2
            // 
            this.ribbonTextBox2.Label = "퀵검색(F11)";
            this.ribbonTextBox2.Name = "ribbonTextBox2";
            this.ribbonTextBox2.ToolTip = "<b>주문 데이터를 빠르게 검색합니다. </b><br>\r\n<br><br><br>\r\n<li>enter: 주문관리로 이동하여 자동 검색</li>\r\n<li>ctrl + enter: 새창으로 검색 결과를 띄웁니다.</li>\r\n<br></li>\r\n<li>\r\n(최근 1년 데이터로 검색합니다.)";
            this.ribbonTextBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ribbonTextBox2_KeyDown);
            // 
            // ribbonButton26
            // 
            this.ribbonButton26.Name = "ribbonButton26";
            this.ribbonButton26.SmallImage = global::EMP.Properties.Resources.퀵검색;
            this.ribbonButton26.Click += new System.EventHandler(this.ribbonButton26_Click);
            // 
            // BeforeWorkNotice_Button
            // 
            this.BeforeWorkNotice_Button.Name = "BeforeWorkNotice_Button";
            this.BeforeWorkNotice_Button.SmallImage = global::EMP.Properties.Resources.작업전_공지사항1;
            this.BeforeWorkNotice_Button.Text = "작업전 공지사항";
            this.BeforeWorkNotice_Button.Visible = false;
            this.BeforeWorkNotice_Button.Click += new System.EventHandler(this.BeforeWorkNotice_Button_Click);
            // 
            // ribbonSeparator151
            // 
            this.ribbonSeparator151.Name = "ribbonSeparator151";
            // 
            // ConfigWindowBT
            // 
            this.ConfigWindowBT.Enabled = false;
            this.ConfigWindowBT.Name = "ConfigWindowBT";
            this.ConfigWindowBT.SmallImage = global::EMP.Properties.Resources.환경설정;
            this.ConfigWindowBT.Text = "환경설정";
            this.ConfigWindowBT.Click += new System.EventHandler(this.ConfigDialogBT_Click);
            // 
            // ribbonSeparator16
            // 
            this.ribbonSeparator16.Name = "ribbonSeparator16";
            // 
            // SCM접속
            // 
            this.SCM접속.Name = "SCM접속";
            this.SCM접속.SmallImage = global::EMP.Properties.Resources.SCM접속;
            this.SCM접속.Text = "SCM접속(F12)";
            this.SCM접속.ToolTip = resources.GetString("SCM접속.ToolTip");
            // 
            // ribbonApplicationMenu1
            // 
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ribbonApplicationMenu1.BottomPaneItems)).Add(this.ribbonButton10);
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonApplicationMenu1)).LargeImage = global::EMP.Properties.Resources.종이비행기32;
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.ribbonApplicationMenu1.LeftPaneItems)).Add(this.ribbonButton8);
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonApplicationMenu1)).Name = "ribbonApplicationMenu1";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonApplicationMenu1)).SmallImage = global::EMP.Properties.Resources.종이비행기16;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonApplicationMenu1)).Visible = false;
            // 
            // ribbonButton10
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton10)).Name = "ribbonButton10";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton10)).SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton10.SmallImage")));
            ((C1.Win.C1Ribbon.RibbonButton)(this.ribbonButton10)).Text = "끝내기 (&X)";
            ((C1.Win.C1Ribbon.RibbonButton)(this.ribbonButton10)).Click += new System.EventHandler(this.CloseAMPBT_Click);
            // 
            // ribbonButton8
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton8)).LargeImage = global::EMP.Properties.Resources.server;
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton8)).Name = "ribbonButton8";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonButton8)).SmallImage = global::EMP.Properties.Resources.server;
            ((C1.Win.C1Ribbon.RibbonButton)(this.ribbonButton8)).Text = "서버연결매니저...";
            ((C1.Win.C1Ribbon.RibbonButton)(this.ribbonButton8)).Click += new System.EventHandler(this.ServerManagerBT_Click);
            // 
            // ribbonQat1
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonQat1)).Name = "ribbonQat1";
            ((C1.Win.C1Ribbon.RibbonItem)(this.ribbonQat1)).Visible = false;
            // 
            // c1Ribbon1
            // 
            this.c1Ribbon1.AllowMinimize = false;
            this.c1Ribbon1.ApplicationMenuHolder = this.ribbonApplicationMenu1;
            this.c1Ribbon1.ConfigToolBarHolder = this.ribbonConfigToolBar1;
            ((System.Windows.Forms.Control)(this.c1Ribbon1)).Font = new System.Drawing.Font("돋움", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1Ribbon1.Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)(this.c1Ribbon1)).Name = "c1Ribbon1";
            this.c1Ribbon1.QatHolder = this.ribbonQat1;
            this.c1Ribbon1.RestrictedGroupSizing = true;
            this.c1Ribbon1.Size = new System.Drawing.Size(1272, 152);
            this.c1Ribbon1.SupportsKeyTips = false;
            this.c1Ribbon1.Tabs.Add(this.MainHomeTab);
            this.c1Ribbon1.Tabs.Add(this.MainProdTab);
            this.c1Ribbon1.Tabs.Add(this.MainOrderTab);
            this.c1Ribbon1.Tabs.Add(this.MainCSTab);
            this.c1Ribbon1.Tabs.Add(this.MainStatsTab);
            this.c1Ribbon1.Tabs.Add(this.MainBeldaroTab);
            this.c1Ribbon1.Tabs.Add(this.MainPayBackTab);
            this.c1Ribbon1.Tabs.Add(this.MainWorkTab);
            this.c1Ribbon1.ToolTipSettings.Images.Add(new C1.Win.C1Ribbon.ImageEntry("test.png", ((System.Drawing.Image)(resources.GetObject("c1Ribbon1.ToolTipSettings.Images")))));
            this.c1Ribbon1.ToolTipSettings.IsBalloon = true;
            this.c1Ribbon1.SelectedTabChanged += new System.EventHandler(this.c1Ribbon1_SelectedTabChanged);
            // 
            // MainStatsTab
            // 
            this.MainStatsTab.Font = new System.Drawing.Font("돋움", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.MainStatsTab.Groups.Add(this.stats1);
            this.MainStatsTab.Groups.Add(this.stats2);
            this.MainStatsTab.Groups.Add(this.stats3);
            this.MainStatsTab.Groups.Add(this.stats4);
            this.MainStatsTab.Groups.Add(this.stats5);
            this.MainStatsTab.Groups.Add(this.stats6);
            this.MainStatsTab.Name = "MainStatsTab";
            this.MainStatsTab.Tag = "stats";
            this.MainStatsTab.Text = "통계조회";
            // 
            // stats1
            // 
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.stats1.Items)).Add(this.stats_m1);
            this.stats1.Name = "stats1";
            // 
            // stats_m1
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m1)).LargeImage = global::EMP.Properties.Resources.일별통계;
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m1)).Name = "stats_m1";
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m1)).Tag = "date";
            ((C1.Win.C1Ribbon.RibbonButton)(this.stats_m1)).Text = "일별 통계";
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m1)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.Overlay;
            ((C1.Win.C1Ribbon.RibbonButton)(this.stats_m1)).Click += new System.EventHandler(this.stats_m_Click);
            // 
            // stats2
            // 
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.stats2.Items)).Add(this.stats_m2);
            this.stats2.Name = "stats2";
            // 
            // stats_m2
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m2)).LargeImage = global::EMP.Properties.Resources.월별통계;
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m2)).Name = "stats_m2";
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m2)).Tag = "month";
            ((C1.Win.C1Ribbon.RibbonButton)(this.stats_m2)).Text = "월별 통계";
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m2)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.Overlay;
            ((C1.Win.C1Ribbon.RibbonButton)(this.stats_m2)).Click += new System.EventHandler(this.stats_m_Click);
            // 
            // stats3
            // 
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.stats3.Items)).Add(this.stats_m3);
            this.stats3.Name = "stats3";
            // 
            // stats_m3
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m3)).LargeImage = global::EMP.Properties.Resources.판매처별통계;
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m3)).Name = "stats_m3";
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m3)).Tag = "site";
            ((C1.Win.C1Ribbon.RibbonButton)(this.stats_m3)).Text = "판매처별 통계";
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m3)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.Overlay;
            ((C1.Win.C1Ribbon.RibbonButton)(this.stats_m3)).Click += new System.EventHandler(this.stats_m_Click);
            // 
            // stats4
            // 
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.stats4.Items)).Add(this.stats_m4);
            this.stats4.Name = "stats4";
            // 
            // stats_m4
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m4)).LargeImage = global::EMP.Properties.Resources.상품별통계;
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m4)).Name = "stats_m4";
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m4)).Tag = "prod";
            ((C1.Win.C1Ribbon.RibbonButton)(this.stats_m4)).Text = "상품별 통계";
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m4)).TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.Overlay;
            ((C1.Win.C1Ribbon.RibbonButton)(this.stats_m4)).Click += new System.EventHandler(this.stats_m_Click);
            // 
            // stats5
            // 
            ((C1.Win.C1Ribbon.RibbonItemCollectionBase)(this.stats5.Items)).Add(this.stats_m5);
            this.stats5.Name = "stats5";
            // 
            // stats_m5
            // 
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m5)).LargeImage = global::EMP.Properties.Resources.고객별통계;
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m5)).Name = "stats_m5";
            ((C1.Win.C1Ribbon.RibbonItem)(this.stats_m5)).Tag = "order";
            ((C1.Win.C1Ribbon.RibbonButton)(this.stats_m5)).Text = "고객별 통계";
        }
    }
}
