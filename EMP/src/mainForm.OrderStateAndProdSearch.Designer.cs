namespace EMP {
    using C1.Win.C1Ribbon;

    public partial class mainForm : C1.Win.C1Ribbon.C1RibbonForm {

        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.OrderCKOutSkirts.SmallImage = global::EMP.Properties.Resources.도서산간_on;
            this.OrderCKOutSkirts.Text = "도서/산간";
            this.OrderCKOutSkirts.Visible = false;
            this.OrderCKOutSkirts.CheckedChanged += new System.EventHandler(this.OrderPanelDoSearch);
            //
            // OrderCKAirPost
            //
            this.OrderCKAirPost.Name = "OrderCKAirPost";
            this.OrderCKAirPost.SmallImage = global::EMP.Properties.Resources.해외_on;
            this.OrderCKAirPost.Text = "해외배송";
            this.OrderCKAirPost.Visible = false;
            this.OrderCKAirPost.CheckedChanged += new System.EventHandler(this.OrderPanelDoSearch);
            //
            // OrderStatePanel
            // 
            this.OrderStatePanel.Items.Add(this.O전체보기);
            this.OrderStatePanel.Items.Add(this.ribbonSeparator31);
            this.OrderStatePanel.Items.Add(this.O신규주문);
            this.OrderStatePanel.Items.Add(this.O주문확인);
            this.OrderStatePanel.Items.Add(this.O보류);
            this.OrderStatePanel.Items.Add(this.ribbonSeparator313);
            this.OrderStatePanel.Items.Add(this.ribbonButton70);
            this.OrderStatePanel.Items.Add(this.O송장출력);
            this.OrderStatePanel.Items.Add(this.O송장입력);
            this.OrderStatePanel.Items.Add(this.O출고);
            this.OrderStatePanel.Items.Add(this.ribbonSeparator171);
            this.OrderStatePanel.Items.Add(this.ribbonButton701);
            this.OrderStatePanel.Items.Add(this.O배송중);
            this.OrderStatePanel.Items.Add(this.O수취확인);
            this.OrderStatePanel.Items.Add(this.O정산완료);
            this.OrderStatePanel.Items.Add(this.ribbonSeparator41);
            this.OrderStatePanel.Items.Add(this.ribbonButton702);
            this.OrderStatePanel.Items.Add(this.O취소);
            this.OrderStatePanel.Items.Add(this.O반품요청);
            this.OrderStatePanel.Items.Add(this.O교환요청);
            this.OrderStatePanel.Items.Add(this.ribbonSeparator24);
            this.OrderStatePanel.Items.Add(this.ribbonButton703);
            this.OrderStatePanel.Items.Add(this.O취소마감);
            this.OrderStatePanel.Items.Add(this.O반품마감);
            this.OrderStatePanel.Items.Add(this.O교환마감);
            this.OrderStatePanel.Name = "OrderStatePanel";
            this.OrderStatePanel.Text = "상태";
            this.OrderStatePanel.Font = new System.Drawing.Font("돋움", 9);
            // 
            // O전체보기
            // 
            this.O전체보기.CanDepress = false;
            this.O전체보기.LargeImage = global::EMP.Properties.Resources.전체보기_top2;
            this.O전체보기.Name = "O전체보기";
            this.O전체보기.Pressed = true;
            this.O전체보기.SmallImage = global::EMP.Properties.Resources.전체보기_top2;
            this.O전체보기.Tag = "all";
            this.O전체보기.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.O전체보기.Click += new System.EventHandler(this.ClickOrderStateBT);
            // 
            // ribbonSeparator31
            // 
            this.ribbonSeparator31.HiddenMode = true;
            this.ribbonSeparator31.Name = "ribbonSeparator31";
            // 
            // O신규주문
            // 
            this.O신규주문.CanDepress = false;
            this.O신규주문.LargeImage = global::EMP.Properties.Resources.신규주문_top;
            this.O신규주문.Name = "O신규주문";
            this.O신규주문.SmallImage = global::EMP.Properties.Resources.신규주문_top;
            this.O신규주문.Tag = "신규주문";
            this.O신규주문.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.O신규주문.ToolTip = resources.GetString("O신규주문.ToolTip");
            this.O신규주문.Click += new System.EventHandler(this.ClickOrderStateBT);
            // 
            // O주문확인
            // 
            this.O주문확인.CanDepress = false;
            this.O주문확인.LargeImage = global::EMP.Properties.Resources.주문확인_top;
            this.O주문확인.Name = "O주문확인";
            this.O주문확인.SmallImage = global::EMP.Properties.Resources.주문확인_top;
            this.O주문확인.Tag = "주문확인";
            this.O주문확인.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.O주문확인.ToolTip = resources.GetString("O주문확인.ToolTip");
            this.O주문확인.Click += new System.EventHandler(this.ClickOrderStateBT);
            // 
            // O보류
            // 
            this.O보류.CanDepress = false;
            this.O보류.LargeImage = global::EMP.Properties.Resources.보류_top;
            this.O보류.Name = "O보류";
            this.O보류.SmallImage = global::EMP.Properties.Resources.보류_top;
            this.O보류.Tag = "보류";
            this.O보류.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.O보류.ToolTip = resources.GetString("O보류.ToolTip");
            this.O보류.Click += new System.EventHandler(this.ClickOrderStateBT);
            // 
            // ribbonSeparator313
            // 
            this.ribbonSeparator313.HiddenMode = true;
            this.ribbonSeparator313.Name = "ribbonSeparator313";
            // 
            // ribbonButton70
            // 
            this.ribbonButton70.Enabled = false;
            this.ribbonButton70.LargeImage = global::EMP.Properties.Resources.현황순서1;
            this.ribbonButton70.Name = "ribbonButton70";
            // 
            // O송장출력
            // 
            this.O송장출력.CanDepress = false;
            this.O송장출력.LargeImage = global::EMP.Properties.Resources.송장출력_top;
            this.O송장출력.Name = "O송장출력";
            this.O송장출력.SmallImage = global::EMP.Properties.Resources.송장출력_top;
            this.O송장출력.Tag = "송장출력";
            this.O송장출력.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.O송장출력.ToolTip = resources.GetString("O송장출력.ToolTip");
            this.O송장출력.Click += new System.EventHandler(this.ClickOrderStateBT);
            // 
            // O송장입력
            // 
            this.O송장입력.CanDepress = false;
            this.O송장입력.LargeImage = global::EMP.Properties.Resources.송장입력_top;
            this.O송장입력.Name = "O송장입력";
            this.O송장입력.SmallImage = global::EMP.Properties.Resources.송장입력_top;
            this.O송장입력.Tag = "송장입력";
            this.O송장입력.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.O송장입력.ToolTip = resources.GetString("O송장입력.ToolTip");
            this.O송장입력.Click += new System.EventHandler(this.ClickOrderStateBT);
            // 
            // O출고
            // 
            this.O출고.CanDepress = false;
            this.O출고.LargeImage = global::EMP.Properties.Resources.출고_top;
            this.O출고.Name = "O출고";
            this.O출고.SmallImage = global::EMP.Properties.Resources.출고_top;
            this.O출고.Tag = "출고";
            this.O출고.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.O출고.ToolTip = resources.GetString("O출고.ToolTip");
            this.O출고.Click += new System.EventHandler(this.ClickOrderStateBT);
            // 
            // ribbonSeparator171
            // 
            this.ribbonSeparator171.HiddenMode = true;
            this.ribbonSeparator171.Name = "ribbonSeparator171";
            // 
            // ribbonButton701
            // 
            this.ribbonButton701.Enabled = false;
            this.ribbonButton701.LargeImage = global::EMP.Properties.Resources.현황순서2;
            this.ribbonButton701.Name = "ribbonButton701";
            // 
            // O배송중
            // 
            this.O배송중.CanDepress = false;
            this.O배송중.LargeImage = global::EMP.Properties.Resources.배송중_top;
            this.O배송중.Name = "O배송중";
            this.O배송중.SmallImage = global::EMP.Properties.Resources.배송중_top;
            this.O배송중.Tag = "배송중";
            this.O배송중.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.O배송중.ToolTip = resources.GetString("O배송중.ToolTip");
            this.O배송중.Click += new System.EventHandler(this.ClickOrderStateBT);
            // 
            // O수취확인
            // 
            this.O수취확인.CanDepress = false;
            this.O수취확인.LargeImage = global::EMP.Properties.Resources.수취확인_top;
            this.O수취확인.Name = "O수취확인";
            this.O수취확인.SmallImage = global::EMP.Properties.Resources.수취확인_top;
            this.O수취확인.Tag = "수취확인";
            this.O수취확인.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.O수취확인.ToolTip = resources.GetString("O수취확인.ToolTip");
            this.O수취확인.Click += new System.EventHandler(this.ClickOrderStateBT);
            // 
            // O정산완료
            // 
            this.O정산완료.CanDepress = false;
            this.O정산완료.LargeImage = global::EMP.Properties.Resources.정산완료_top;
            this.O정산완료.Name = "O정산완료";
            this.O정산완료.SmallImage = global::EMP.Properties.Resources.정산완료_top;
            this.O정산완료.Tag = "정산완료";
            this.O정산완료.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.O정산완료.ToolTip = resources.GetString("O정산완료.ToolTip");
            this.O정산완료.Click += new System.EventHandler(this.ClickOrderStateBT);
            // 
            // ribbonSeparator41
            // 
            this.ribbonSeparator41.HiddenMode = true;
            this.ribbonSeparator41.Name = "ribbonSeparator41";
            // 
            // ribbonButton702
            // 
            this.ribbonButton702.Enabled = false;
            this.ribbonButton702.LargeImage = global::EMP.Properties.Resources.현황순서3;
            this.ribbonButton702.Name = "ribbonButton702";
            // 
            // O취소
            // 
            this.O취소.CanDepress = false;
            this.O취소.LargeImage = global::EMP.Properties.Resources.취소_top;
            this.O취소.Name = "O취소";
            this.O취소.SmallImage = global::EMP.Properties.Resources.취소_top;
            this.O취소.Tag = "취소";
            this.O취소.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.O취소.ToolTip = resources.GetString("O취소.ToolTip");
            this.O취소.Click += new System.EventHandler(this.ClickOrderStateBT);
            // 
            // O반품요청
            // 
            this.O반품요청.CanDepress = false;
            this.O반품요청.LargeImage = global::EMP.Properties.Resources.반품요청_top;
            this.O반품요청.Name = "O반품요청";
            this.O반품요청.SmallImage = global::EMP.Properties.Resources.반품요청_top;
            this.O반품요청.Tag = "반품요청";
            this.O반품요청.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.O반품요청.ToolTip = resources.GetString("O반품요청.ToolTip");
            this.O반품요청.Click += new System.EventHandler(this.ClickOrderStateBT);
            // 
            // O교환요청
            // 
            this.O교환요청.CanDepress = false;
            this.O교환요청.LargeImage = global::EMP.Properties.Resources.교환요청_top;
            this.O교환요청.Name = "O교환요청";
            this.O교환요청.SmallImage = global::EMP.Properties.Resources.교환요청_top;
            this.O교환요청.Tag = "교환요청";
            this.O교환요청.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.O교환요청.ToolTip = resources.GetString("O교환요청.ToolTip");
            this.O교환요청.Click += new System.EventHandler(this.ClickOrderStateBT);
            // 
            // ribbonSeparator24
            // 
            this.ribbonSeparator24.HiddenMode = true;
            this.ribbonSeparator24.Name = "ribbonSeparator24";
            // 
            // ribbonButton703
            // 
            this.ribbonButton703.Enabled = false;
            this.ribbonButton703.LargeImage = global::EMP.Properties.Resources.현황순서4;
            this.ribbonButton703.Name = "ribbonButton703";
            // 
            // O취소마감
            // 
            this.O취소마감.CanDepress = false;
            this.O취소마감.LargeImage = global::EMP.Properties.Resources.취소마감_top;
            this.O취소마감.Name = "O취소마감";
            this.O취소마감.SmallImage = global::EMP.Properties.Resources.취소마감_top;
            this.O취소마감.Tag = "취소마감";
            this.O취소마감.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.O취소마감.ToolTip = resources.GetString("O취소마감.ToolTip");
            this.O취소마감.Click += new System.EventHandler(this.ClickOrderStateBT);
            // 
            // O반품마감
            // 
            this.O반품마감.CanDepress = false;
            this.O반품마감.LargeImage = global::EMP.Properties.Resources.반품마감_top;
            this.O반품마감.Name = "O반품마감";
            this.O반품마감.SmallImage = global::EMP.Properties.Resources.반품마감_top;
            this.O반품마감.Tag = "반품마감";
            this.O반품마감.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.O반품마감.ToolTip = resources.GetString("O반품마감.ToolTip");
            this.O반품마감.Click += new System.EventHandler(this.ClickOrderStateBT);
            // 
            // O교환마감
            // 
            this.O교환마감.CanDepress = false;
            this.O교환마감.LargeImage = global::EMP.Properties.Resources.교환마감_top;
            this.O교환마감.Name = "O교환마감";
            this.O교환마감.SmallImage = global::EMP.Properties.Resources.교환마감_top;
            this.O교환마감.Tag = "교환마감";
            this.O교환마감.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.O교환마감.ToolTip = resources.GetString("O교환마감.ToolTip");
            this.O교환마감.Click += new System.EventHandler(this.ClickOrderStateBT);
            //
            // 작업
            //
            // 
            // ribbonGroup81
            // 
            this.ribbonGroup81.Items.Add(this.ribbonToolBar13);
            this.ribbonGroup81.Items.Add(this.ribbonToolBar23);
            this.ribbonGroup81.Items.Add(this.OrderScrapAllBT);
            this.ribbonGroup81.Items.Add(this.OrderSendBT);
            this.ribbonGroup81.Items.Add(this.ribbonSeparator21);
            this.ribbonGroup81.Items.Add(this.ErpSendBT);
            this.ribbonGroup81.Items.Add(this.OrderAddOneBT);
            this.ribbonGroup81.Items.Add(this.ribbonSeparator37);
            this.ribbonGroup81.Items.Add(this.OrderAddExcelBT);
            this.ribbonGroup81.Name = "ribbonGroup81";
            this.ribbonGroup81.Text = "작업";
            this.ribbonGroup81.Font = new System.Drawing.Font("돋움", 9);
            // 
            // ribbonToolBar13
            // 
            this.ribbonToolBar13.Name = "ribbonToolBar13";
            // 
            // ribbonToolBar23
            // 
            this.ribbonToolBar23.Name = "ribbonToolBar23";
            // 
            // OrderScrapAllBT
            // 
            this.OrderScrapAllBT.LargeImage = global::EMP.Properties.Resources.가져오기;
            this.OrderScrapAllBT.Name = "OrderScrapAllBT";
            this.OrderScrapAllBT.Text = "가져오기";
            this.OrderScrapAllBT.ToolTip = resources.GetString("OrderScrapAllBT.ToolTip");
            this.OrderScrapAllBT.Click += new System.EventHandler(this.DoScrapOrderAll);
            // 
            // OrderSendBT
            // 
            this.OrderSendBT.LargeImage = global::EMP.Properties.Resources.내보내기;
            this.OrderSendBT.Name = "OrderSendBT";
            this.OrderSendBT.Text = "보내기";
            this.OrderSendBT.ToolTip = resources.GetString("OrderSendBT.ToolTip");
            this.OrderSendBT.Click += new System.EventHandler(this.DoSendOrder);
            // 
            // ribbonSeparator21
            // 
            this.ribbonSeparator21.HiddenMode = true;
            this.ribbonSeparator21.Name = "ribbonSeparator21";
            // 
            // ErpSendBT
            // 
            this.ErpSendBT.LargeImage = global::EMP.Properties.Resources.ERP_보내기;
            this.ErpSendBT.Name = "ErpSendBT";
            this.ErpSendBT.Text = "ERP";
            this.ErpSendBT.ToolTip = resources.GetString("ErpSendBT.ToolTip");
            // 
            // OrderAddOneBT
            // 
            this.OrderAddOneBT.LargeImage = global::EMP.Properties.Resources.건별입력;
            this.OrderAddOneBT.Name = "OrderAddOneBT";
            this.OrderAddOneBT.Text = "건별입력";
            this.OrderAddOneBT.ToolTip = resources.GetString("OrderAddOneBT.ToolTip");
            this.OrderAddOneBT.Click += new System.EventHandler(this.OrderAddOneBT_Click);
            // 
            // ribbonSeparator37
            // 
            this.ribbonSeparator37.HiddenMode = true;
            this.ribbonSeparator37.Name = "ribbonSeparator37";
            // 
            // OrderAddExcelBT
            // 
            this.OrderAddExcelBT.LargeImage = global::EMP.Properties.Resources.주문엑셀일괄등록;
            this.OrderAddExcelBT.Name = "OrderAddExcelBT";
            this.OrderAddExcelBT.Text = "일괄입력";
            this.OrderAddExcelBT.ToolTip = resources.GetString("OrderAddExcelBT.ToolTip");
            this.OrderAddExcelBT.Click += new System.EventHandler(this.OrderAddExcelBT_Click);
            //
            // 개인정보
            //
            this.rgbPersonalInfo.Items.Add(this.rbDestruction);
            this.rgbPersonalInfo.Items.Add(this.ribbonButton27);
            this.rgbPersonalInfo.Name = "rgbPersonalInfo";
            this.rgbPersonalInfo.Text = "개인정보";
            this.rgbPersonalInfo.Font = new System.Drawing.Font("돋움", 9);
            //
            // rbDestruction
            //
            this.rbDestruction.LargeImage = global::EMP.Properties.Resources.개인정보파기;
            this.rbDestruction.Name = "rbDestruction";
            this.rbDestruction.SmallImage = global::EMP.Properties.Resources.개인정보파기;
            this.rbDestruction.Text = "주문파기";
            this.rbDestruction.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText;
            this.rbDestruction.ToolTip = "주문파기 확인서 신청";
            this.rbDestruction.Click += new System.EventHandler(this.rbDestruction_Click);
            //
            // ribbonButton27
            //
            this.ribbonButton27.LargeImage = global::EMP.Properties.Resources.개인정보폐기_m;
            this.ribbonButton27.Name = "ribbonButton27";
            this.ribbonButton27.SmallImage = global::EMP.Properties.Resources.개인정보폐기;
            this.ribbonButton27.Tag = "";
            this.ribbonButton27.Text = "암호화";
            this.ribbonButton27.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText;
            this.ribbonButton27.ToolTip = "과거 개인정보 암호화 처리";
            this.ribbonButton27.Click += new System.EventHandler(this.ribbonButton69_Click_1);
            //
            // 부가
            //
            this.rgOrderEtcTool.Items.Add(this.자동주문설정);
            this.rgOrderEtcTool.Name = "rgOrderEtcTool";
            this.rgOrderEtcTool.Text = "부가";
            this.rgOrderEtcTool.Font = new System.Drawing.Font("돋움", 9);
            //
            // 스케쥴러
            //
            this.자동주문설정.Name = "자동주문설정";
            this.자동주문설정.SmallImage = global::EMP.Properties.Resources.스케쥴러16;
            this.자동주문설정.Text = "스케쥴러";
            this.자동주문설정.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText;
            this.자동주문설정.ToolTip = "주문 스케쥴러 설정";
            this.자동주문설정.Click += new System.EventHandler(this.자동주문설정_Click);
            //
            // alnovio_group
            //
            this.alnovio_group.Items.Add(this.sendAlnovioOrder);
            this.alnovio_group.Name = "alnovio_group";
            this.alnovio_group.Text = "AlnoVio";
            this.alnovio_group.Font = new System.Drawing.Font("돋움", 9);
            
            this.sendAlnovioOrder.LargeImage = global::EMP.Properties.Resources.종이비행기32;
            this.sendAlnovioOrder.Name = "sendAlnovioOrder";
            this.sendAlnovioOrder.Text = "jallelix 주문전송";
            this.sendAlnovioOrder.Click += new System.EventHandler(this.sendAlnovioOrder_Click);

            //
            // leaders_group_order
            //
            this.leaders_group_order.Items.Add(this.ribbonSplitButton1);
            this.leaders_group_order.Name = "leaders_group_order";
            this.leaders_group_order.Text = "리더스";
            this.leaders_group_order.Font = new System.Drawing.Font("돋움", 9f);

            this.ribbonSplitButton1.Items.Add(this.scrapLeadersOrderBT);
            this.ribbonSplitButton1.Items.Add(this.sendLeadersOrderBT);
            this.ribbonSplitButton1.LargeImage = ((System.Drawing.Image)(global::EMP.Properties.Resources.리더스주문));
            this.ribbonSplitButton1.Name = "ribbonSplitButton1";
            this.ribbonSplitButton1.Text = "리더스 주문연동";
            this.ribbonSplitButton1.Click += new System.EventHandler(this.ribbonSplitButton1_Click_1);
            // 
            // scrapLeadersOrderBT
            // 
            this.scrapLeadersOrderBT.Name = "scrapLeadersOrderBT";
            this.scrapLeadersOrderBT.Tag = "scrap";
            this.scrapLeadersOrderBT.Text = "(&1) 리더스 주문 가져오기";
            this.scrapLeadersOrderBT.Click += new System.EventHandler(this.sendLeadersOrderBT_Click);
            // 
            // sendLeadersOrderBT
            // 
            this.sendLeadersOrderBT.Name = "sendLeadersOrderBT";
            this.sendLeadersOrderBT.Tag = "order";
            this.sendLeadersOrderBT.Text = "(&2) 리더스 주문 보내기";
            this.sendLeadersOrderBT.Click += new System.EventHandler(this.sendLeadersOrderBT_Click);

            //
            // kd_group_order
            //
            this.kd_group_order.Items.Add(this.kdOrderSendBT);
            this.kd_group_order.Name = "kd_group_order";
            this.kd_group_order.Text = "zalsara";
            this.kd_group_order.Visible = false;
            this.kd_group_order.Font = new System.Drawing.Font("돋움", 9f);

            this.kdOrderSendBT.LargeImage = global::EMP.Properties.Resources.내보내기;
            this.kdOrderSendBT.Name = "kdOrderSendBT";
            this.kdOrderSendBT.Text = "주문전송";
            this.kdOrderSendBT.Visible = false;
            this.kdOrderSendBT.Click += new System.EventHandler(this.kdOrderSendBT_Click);
            // 
            // MainProdTab
            // 
            this.MainProdTab.Groups.Add(this.ribbonGroup1);
            this.MainProdTab.Groups.Add(this.ProdStatePanel);
            this.MainProdTab.Groups.Add(this.ribbonGroup8);
            this.MainProdTab.Groups.Add(this.rgProdEtc);
            this.MainProdTab.Groups.Add(this.rgGallery);
            this.MainProdTab.Groups.Add(this.leaders_Group);
            this.MainProdTab.Groups.Add(this.ProdSet_Group);
            this.MainProdTab.Name = "MainProdTab";
            this.MainProdTab.Tag = "prod";
            this.MainProdTab.Text = "상품관리";
            this.MainProdTab.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            // 
            // ribbonGroup1
            // 
            this.ribbonGroup1.Items.Add(this.ribbonToolBar41);
            this.ribbonGroup1.Items.Add(this.ribbonToolBar3);
            this.ribbonGroup1.Items.Add(this.ribbonToolBar4);
            this.ribbonGroup1.Items.Add(this.ribbonSeparator6);
            this.ribbonGroup1.Items.Add(this.ribbonButton25);
            this.ribbonGroup1.Items.Add(this.ribbonSeparator26);
            this.ribbonGroup1.Items.Add(this.ProdSearchBT2);
            this.ribbonGroup1.Items.Add(this.ribbonSeparator40);
            this.ribbonGroup1.Items.Add(this.ProdStockFlag);
            this.ribbonGroup1.Items.Add(this.ProdBuyFlag);
            this.ribbonGroup1.Items.Add(this.ProdDelivFlag);
            this.ribbonGroup1.Items.Add(this.ribbonSeparator42);
            this.ribbonGroup1.Items.Add(this.ProdCateTypeFlag);
            this.ribbonGroup1.Items.Add(this.ProdOptTypeFlag);
            this.ribbonGroup1.Items.Add(this.ProdAddOptFlag);
            this.ribbonGroup1.Items.Add(this.ribbonSeparator43);
            this.ribbonGroup1.Items.Add(this.ProdCustomerFlag);
            this.ribbonGroup1.Items.Add(this.ProdWidFlag);
            this.ribbonGroup1.Items.Add(this.ProdSiilDataFlag);
            this.ribbonGroup1.Name = "ribbonGroup1";
            this.ribbonGroup1.Text = "검색";
            this.ribbonGroup1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // ribbonToolBar41
            // 
            this.ribbonToolBar41.Items.Add(this.ProdKeyword);
            this.ribbonToolBar41.Items.Add(this.ProdSearchType);
            this.ribbonToolBar41.Items.Add(this.ProdSearchFlag);
            this.ribbonToolBar41.Items.Add(this.ProdSearchFlag2);
            this.ribbonToolBar41.Items.Add(this.ribbonLabel3);
            this.ribbonToolBar41.MarginBottom = 0;
            this.ribbonToolBar41.MarginTop = 1;
            this.ribbonToolBar41.Name = "ribbonToolBar41";
            // 
            // ProdKeyword
            // 
            this.ProdKeyword.AutoCompleteMode = C1.Win.C1Ribbon.ComboBoxAutoCompleteMode.Suggest;
            this.ProdKeyword.Label = "검색";
            this.ProdKeyword.MaxLength = 4000;
            this.ProdKeyword.Name = "ProdKeyword";
            this.ProdKeyword.TextAreaWidth = 180;
            this.ProdKeyword.ToolTip = "단축키: F6";
            this.ProdKeyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProdKeyword_KeyDown);
            // 
            // ProdSearchType
            // 
            this.ProdSearchType.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.ProdSearchType.Items.Add(this.ribbonButton42);
            this.ProdSearchType.Items.Add(this.ribbonButton422);
            this.ProdSearchType.Items.Add(this.ribbonButton423);
            this.ProdSearchType.Items.Add(this.ribbonButton424);
            this.ProdSearchType.Name = "ProdSearchType";
            this.ProdSearchType.TextAreaWidth = 50;
            // 
            // ribbonButton42
            // 
            this.ribbonButton42.Name = "ribbonButton42";
            this.ribbonButton42.Tag = "part";
            this.ribbonButton42.Text = "부분일치 검색";
            this.ribbonButton42.Click += new System.EventHandler(this.Sel_ProdSearchType_Click);
            // 
            // ribbonButton422
            // 
            this.ribbonButton422.Name = "ribbonButton422";
            this.ribbonButton422.Tag = "perfact";
            this.ribbonButton422.Text = "완전일치 검색";
            this.ribbonButton422.Click += new System.EventHandler(this.Sel_ProdSearchType_Click);
            // 
            // ribbonButton423
            // 
            this.ribbonButton423.Name = "ribbonButton423";
            this.ribbonButton423.Tag = "and";
            this.ribbonButton423.Text = "AND 검색";
            this.ribbonButton423.Click += new System.EventHandler(this.Sel_ProdSearchType_Click);
            // 
            // ribbonButton424
            // 
            this.ribbonButton424.Name = "ribbonButton424";
            this.ribbonButton424.Tag = "or";
            this.ribbonButton424.Text = "OR 검색";
            this.ribbonButton424.Click += new System.EventHandler(this.Sel_ProdSearchType_Click);
            // 
            // ProdSearchFlag
            // 
            this.ProdSearchFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.ProdSearchFlag.Items.Add(this.ribbonButton41);
            this.ProdSearchFlag.Items.Add(this.ribbonButton51);
            this.ProdSearchFlag.Items.Add(this.ribbonButton74);
            this.ProdSearchFlag.Items.Add(this.cmp_sku_code);
            this.ProdSearchFlag.Items.Add(this.ribbonButton61);
            this.ProdSearchFlag.Items.Add(this.ribbonButton71);
            this.ProdSearchFlag.Items.Add(this.ribbonButton81);
            this.ProdSearchFlag.Items.Add(this.ribbonButton47);
            this.ProdSearchFlag.Items.Add(this.ribbonButton31);
            this.ProdSearchFlag.Items.Add(this.ribbonButton186);
            this.ProdSearchFlag.Items.Add(this.ribbonButton90);
            this.ProdSearchFlag.Name = "ProdSearchFlag";
            this.ProdSearchFlag.TextAreaWidth = 50;
            // 
            // ribbonButton41
            // 
            this.ribbonButton41.Name = "ribbonButton41";
            this.ribbonButton41.Tag = "all";
            this.ribbonButton41.Text = "모두";
            // 
            // ribbonButton51
            // 
            this.ribbonButton51.Name = "ribbonButton51";
            this.ribbonButton51.Tag = "a.code";
            this.ribbonButton51.Text = "마스터 상품코드";
            // 
            // ribbonButton74
            // 
            this.ribbonButton74.Name = "ribbonButton74";
            this.ribbonButton74.Tag = "slave_reg_code";
            this.ribbonButton74.Text = "사이트 상품코드";
            // 
            // cmp_sku_code
            // 
            this.cmp_sku_code.Name = "cmp_sku_code";
            this.cmp_sku_code.Tag = "sku_code";
            this.cmp_sku_code.Text = "SKU코드";
            // 
            // ribbonButton61
            // 
            this.ribbonButton61.Name = "ribbonButton61";
            this.ribbonButton61.Tag = "a.name,a.name2,a.model";
            this.ribbonButton61.Text = "상품명, 홍보문구, 모델명";
            // 
            // ribbonButton71
            // 
            this.ribbonButton71.Name = "ribbonButton71";
            this.ribbonButton71.Tag = "brand,maker,madein";
            this.ribbonButton71.Text = "브랜드명, 제조사명, 원산지명";
            // 
            // ribbonButton81
            // 
            this.ribbonButton81.Name = "ribbonButton81";
            this.ribbonButton81.Tag = "opt1,opt2,misc1,misc2";
            this.ribbonButton81.Text = "옵션명,추가구매옵션명";
            // 
            // ribbonButton47
            // 
            this.ribbonButton47.Name = "ribbonButton47";
            this.ribbonButton47.Tag = "Selname1,Selname2,SelnameType1,SelnameType2";
            this.ribbonButton47.Text = "큐텐옵션명,큐텐추가구매옵션명";
            // 
            // ribbonButton31
            // 
            this.ribbonButton31.Name = "ribbonButton31";
            this.ribbonButton31.Tag = "note,note2";
            this.ribbonButton31.Text = "한줄메모";
            // 
            // ribbonButton186
            // 
            this.ribbonButton186.Name = "ribbonButton186";
            this.ribbonButton186.Tag = "name3";
            this.ribbonButton186.Text = "슬레이브 상품명";
            // 
            // ribbonButton90
            // 
            this.ribbonButton90.Name = "ribbonButton90";
            this.ribbonButton90.Tag = "barcode";
            this.ribbonButton90.Text = "바코드";
            // 
            // ProdSearchFlag2
            // 
            this.ProdSearchFlag2.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.ProdSearchFlag2.Items.Add(this.cmp_all);
            this.ProdSearchFlag2.Items.Add(this.cmp_mastercode);
            this.ProdSearchFlag2.Items.Add(this.cmp_sitecode);
            this.ProdSearchFlag2.Items.Add(this.cmp_sku_code2);
            this.ProdSearchFlag2.Items.Add(this.cmp_name);
            this.ProdSearchFlag2.Items.Add(this.cmp_name3);
            this.ProdSearchFlag2.Items.Add(this.cmp_opt);
            this.ProdSearchFlag2.Items.Add(this.cmp_qoo10pt);
            this.ProdSearchFlag2.Items.Add(this.cmp_addopt);
            this.ProdSearchFlag2.Items.Add(this.cmp_qoo10addopt);
            this.ProdSearchFlag2.Items.Add(this.cmp_name2);
            this.ProdSearchFlag2.Items.Add(this.cmp_brand);
            this.ProdSearchFlag2.Items.Add(this.cmp_model);
            this.ProdSearchFlag2.Items.Add(this.cmp_tid);
            this.ProdSearchFlag2.Items.Add(this.cmp_maker);
            this.ProdSearchFlag2.Items.Add(this.cmp_madein);
            this.ProdSearchFlag2.Items.Add(this.cmp_note);
            this.ProdSearchFlag2.Items.Add(this.cmp_note2);
            this.ProdSearchFlag2.Items.Add(this.cmp_barcode);
            this.ProdSearchFlag2.Name = "ProdSearchFlag2";
            this.ProdSearchFlag2.TextAreaWidth = 50;
            this.ProdSearchFlag2.Visible = false;
            // 
            // cmp_all
            // 
            this.cmp_all.Name = "cmp_all";
            this.cmp_all.Tag = "all";
            this.cmp_all.Text = "모두";
            // 
            // cmp_mastercode
            // 
            this.cmp_mastercode.Name = "cmp_mastercode";
            this.cmp_mastercode.Tag = "a.code";
            this.cmp_mastercode.Text = "마스터상품코드";
            // 
            // cmp_sitecode
            // 
            this.cmp_sitecode.Name = "cmp_sitecode";
            this.cmp_sitecode.Tag = "slave_reg_code";
            this.cmp_sitecode.Text = "사이트상품코드";
            // 
            // cmp_sku_code2
            // 
            this.cmp_sku_code2.Name = "cmp_sku_code2";
            this.cmp_sku_code2.Tag = "sku_code";
            this.cmp_sku_code2.Text = "SKU코드";
            // 
            // cmp_name
            // 
            this.cmp_name.Name = "cmp_name";
            this.cmp_name.Tag = "a.name";
            this.cmp_name.Text = "상품명";
            // 
            // cmp_name3
            // 
            this.cmp_name3.Name = "cmp_name3";
            this.cmp_name3.Tag = "name3";
            this.cmp_name3.Text = "슬레이브 상품명";
            // 
            // cmp_opt
            // 
            this.cmp_opt.Name = "cmp_opt";
            this.cmp_opt.Tag = "opt";
            this.cmp_opt.Text = "옵션";
            // 
            // cmp_qoo10pt
            // 
            this.cmp_qoo10pt.Name = "cmp_qoo10pt";
            this.cmp_qoo10pt.Tag = "qoo10opt";
            this.cmp_qoo10pt.Text = "큐텐옵션";
            // 
            // cmp_addopt
            // 
            this.cmp_addopt.Name = "cmp_addopt";
            this.cmp_addopt.Tag = "addopt";
            this.cmp_addopt.Text = "추가구매옵션";
            // 
            // cmp_qoo10addopt
            // 
            this.cmp_qoo10addopt.Name = "cmp_qoo10addopt";
            this.cmp_qoo10addopt.Tag = "qoo10addopt";
            this.cmp_qoo10addopt.Text = "큐텐추가구매옵션";
            // 
            // cmp_name2
            // 
            this.cmp_name2.Name = "cmp_name2";
            this.cmp_name2.Tag = "name2";
            this.cmp_name2.Text = "홍보문구";
            // 
            // cmp_brand
            // 
            this.cmp_brand.Name = "cmp_brand";
            this.cmp_brand.Tag = "a.brand";
            this.cmp_brand.Text = "브랜드명";
            // 
            // cmp_model
            // 
            this.cmp_model.Name = "cmp_model";
            this.cmp_model.Tag = "a.model";
            this.cmp_model.Text = "모델명";
            // 
            // cmp_tid
            // 
            this.cmp_tid.Name = "cmp_tid";
            this.cmp_tid.Tag = "tid";
            this.cmp_tid.Text = "사용자정의분류";
            // 
            // cmp_maker
            // 
            this.cmp_maker.Name = "cmp_maker";
            this.cmp_maker.Tag = "maker";
            this.cmp_maker.Text = "제조사";
            // 
            // cmp_madein
            // 
            this.cmp_madein.Name = "cmp_madein";
            this.cmp_madein.Tag = "madein";
            this.cmp_madein.Text = "원산지";
            // 
            // cmp_note
            // 
            this.cmp_note.Name = "cmp_note";
            this.cmp_note.Tag = "note";
            this.cmp_note.Text = "한줄메모";
            // 
            // cmp_note2
            // 
            this.cmp_note2.Name = "cmp_note2";
            this.cmp_note2.Tag = "note2";
            this.cmp_note2.Text = "슬레이브 한줄메모";
            // 
            // cmp_barcode
            // 
            this.cmp_barcode.Name = "cmp_barcode";
            this.cmp_barcode.Tag = "barcode";
            this.cmp_barcode.Text = "바코드";
            // 
            // ribbonLabel3
            // 
            this.ribbonLabel3.Name = "ribbonLabel3";
            this.ribbonLabel3.Text = "부분일치검색";
            this.ribbonLabel3.Visible = false;
            // 
            // ribbonToolBar3
            // 
            this.ribbonToolBar3.Items.Add(this.ProdSdate);
            this.ribbonToolBar3.Items.Add(this.ProdEdate);
            this.ribbonToolBar3.Items.Add(this.ProdDateFlag);
            this.ribbonToolBar3.MarginBottom = 0;
            this.ribbonToolBar3.MarginTop = 1;
            this.ribbonToolBar3.Name = "ribbonToolBar3";
            // 
            // ProdSdate
            // 
            this.ProdSdate.Label = "날짜";
            this.ProdSdate.Name = "ProdSdate";
            this.ProdSdate.TextAreaWidth = 65;
            // 
            // ProdEdate
            // 
            this.ProdEdate.Name = "ProdEdate";
            this.ProdEdate.TextAreaWidth = 65;
            // 
            // ProdDateFlag
            // 
            this.ProdDateFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.ProdDateFlag.Items.Add(this.ribbonButton4);
            this.ProdDateFlag.Items.Add(this.ribbonButton5);
            this.ProdDateFlag.Items.Add(this.ribbonButton6);
            this.ProdDateFlag.Items.Add(this.ribbonButton7);
            this.ProdDateFlag.Name = "ProdDateFlag";
            this.ProdDateFlag.TextAreaWidth = 118;
            // 
            // ribbonButton4
            // 
            this.ribbonButton4.Name = "ribbonButton4";
            this.ribbonButton4.Tag = "wdate";
            this.ribbonButton4.Text = "등록일";
            // 
            // ribbonButton5
            // 
            this.ribbonButton5.Name = "ribbonButton5";
            this.ribbonButton5.Tag = "c.slave_state_date";
            this.ribbonButton5.Text = "상태변경일";
            // 
            // ribbonButton6
            // 
            this.ribbonButton6.Name = "ribbonButton6";
            this.ribbonButton6.Tag = "c.slave_wdate";
            this.ribbonButton6.Text = "판매시작일";
            // 
            // ribbonButton7
            // 
            this.ribbonButton7.Name = "ribbonButton7";
            this.ribbonButton7.Tag = "c.slave_reg_edate";
            this.ribbonButton7.Text = "판매종료일";
            // 
            // ribbonToolBar4
            // 
            this.ribbonToolBar4.Items.Add(this.SearchInitBT);
            this.ribbonToolBar4.Items.Add(this.ribbonSeparator18);
            this.ribbonToolBar4.Items.Add(this.ribbonToggleButton1);
            this.ribbonToolBar4.Items.Add(this.ribbonToggleButton1513);
            this.ribbonToolBar4.Items.Add(this.ribbonToggleButton151);
            this.ribbonToolBar4.Items.Add(this.ribbonToggleButton14);
            this.ribbonToolBar4.Items.Add(this.ribbonToggleButton15);
            this.ribbonToolBar4.Items.Add(this.ribbonToggleButton16);
            this.ribbonToolBar4.Items.Add(this.ribbonToggleButton152);
            this.ribbonToolBar4.Items.Add(this.ribbonToggleButton17);
            this.ribbonToolBar4.MarginBottom = 0;
            this.ribbonToolBar4.MarginTop = 1;
            this.ribbonToolBar4.Name = "ribbonToolBar4";
            // 
            // SearchInitBT
            // 
            this.SearchInitBT.Name = "SearchInitBT";
            this.SearchInitBT.Text = "검색초기화";
            this.SearchInitBT.ToolTip = "단축키: F4";
            this.SearchInitBT.Click += new System.EventHandler(this.SearchInitBT_Click);
            // 
            // ribbonSeparator18
            // 
            this.ribbonSeparator18.Name = "ribbonSeparator18";
            // 
            // ribbonToggleButton1
            // 
            this.ribbonToggleButton1.CanDepress = false;
            this.ribbonToggleButton1.Name = "ribbonToggleButton1";
            this.ribbonToggleButton1.Tag = "0";
            this.ribbonToggleButton1.Text = "오늘";
            this.ribbonToggleButton1.ToggleGroupName = "Days";
            this.ribbonToggleButton1.Click += new System.EventHandler(this.ClickProdDateQBT);
            // 
            // ribbonToggleButton1513
            // 
            this.ribbonToggleButton1513.CanDepress = false;
            this.ribbonToggleButton1513.Name = "ribbonToggleButton1513";
            this.ribbonToggleButton1513.Tag = "-1";
            this.ribbonToggleButton1513.Text = "어제";
            this.ribbonToggleButton1513.ToggleGroupName = "Days";
            this.ribbonToggleButton1513.Click += new System.EventHandler(this.ClickProdDateQBT);
            // 
            // ribbonToggleButton151
            // 
            this.ribbonToggleButton151.CanDepress = false;
            this.ribbonToggleButton151.Name = "ribbonToggleButton151";
            this.ribbonToggleButton151.Tag = "-14";
            this.ribbonToggleButton151.Text = "2주";
            this.ribbonToggleButton151.ToggleGroupName = "Days";
            this.ribbonToggleButton151.Click += new System.EventHandler(this.ClickProdDateQBT);
            // 
            // ribbonToggleButton14
            // 
            this.ribbonToggleButton14.CanDepress = false;
            this.ribbonToggleButton14.Name = "ribbonToggleButton14";
            this.ribbonToggleButton14.Tag = "-30";
            this.ribbonToggleButton14.Text = "1개월";
            this.ribbonToggleButton14.ToggleGroupName = "Days";
            this.ribbonToggleButton14.Click += new System.EventHandler(this.ClickProdDateQBT);
            // 
            // ribbonToggleButton15
            // 
            this.ribbonToggleButton15.CanDepress = false;
            this.ribbonToggleButton15.Name = "ribbonToggleButton15";
            this.ribbonToggleButton15.Tag = "-90";
            this.ribbonToggleButton15.Text = "3개월";
            this.ribbonToggleButton15.ToggleGroupName = "Days";
            this.ribbonToggleButton15.Click += new System.EventHandler(this.ClickProdDateQBT);
            // 
            // ribbonToggleButton16
            // 
            this.ribbonToggleButton16.CanDepress = false;
            this.ribbonToggleButton16.Name = "ribbonToggleButton16";
            this.ribbonToggleButton16.Tag = "-180";
            this.ribbonToggleButton16.Text = "6개월";
            this.ribbonToggleButton16.ToggleGroupName = "Days";
        }
    }
}
