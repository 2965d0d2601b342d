#region using

using CommonData;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Ribbon;

#endregion

namespace EMP
{
    public partial class mainForm
    {
        //(고객센터 오른쪽에있는) 고객센터 상태 버튼
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
             #region 고객센터 상태 선택(숨김)

            C전체보기.Pressed = true;
            C전체보기.SmallImage = Properties.Resources.전체보기_top;
            C전체보기.Tag = "all";
            C전체보기.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            C전체보기.Click += ClickCSStateBT;

            ribbonSeparator311.HiddenMode = true;
            ribbonSeparator311.Name = "ribbonSeparator311";

            C신규.CanDepress = false;
            C신규.LargeImage = Properties.Resources.신규_top;
            C신규.Name = "C신규";
            C신규.SmallImage = Properties.Resources.신규_top;
            C신규.Tag = "신규";
            C신규.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            C신규.Click += ClickCSStateBT;

            ribbonSeparator36.HiddenMode = true;
            ribbonSeparator36.Name = "ribbonSeparator36";

            C답변완료.CanDepress = false;
            C답변완료.LargeImage = Properties.Resources.답변완료_top;
            C답변완료.Name = "C답변완료";
            C답변완료.SmallImage = Properties.Resources.답변완료_top;
            C답변완료.Tag = "답변완료";
            C답변완료.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            C답변완료.Click += ClickCSStateBT;

            C보류.CanDepress = false;
            C보류.LargeImage = Properties.Resources.문의보류_top;
            C보류.Name = "C보류";
            C보류.SmallImage = Properties.Resources.문의보류_top;
            C보류.Tag = "보류";
            C보류.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            C보류.Click += ClickCSStateBT;

            ribbonSeparator38.HiddenMode = true;
            ribbonSeparator38.Name = "ribbonSeparator38";

            C전송완료.CanDepress = false;
            C전송완료.LargeImage = Properties.Resources.전송완료_top;
            C전송완료.Name = "C전송완료";
            C전송완료.SmallImage = Properties.Resources.전송완료_top;
            C전송완료.Tag = "전송완료";
            C전송완료.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            C전송완료.Click += ClickCSStateBT;

            C확인완료.CanDepress = false;
            C확인완료.LargeImage = Properties.Resources.확인완료_top;
            C확인완료.Name = "C확인완료";
            C확인완료.SmallImage = Properties.Resources.확인완료_top;
            C확인완료.Tag = "확인완료";
            C확인완료.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            C확인완료.Click += ClickCSStateBT;
            #endregion
            #region 고객센터 작업
            ribbonGroup811.Font = new Font("돋움", 9F);
            ribbonGroup811.Items.Add(ribbonToolBar131);
            ribbonGroup811.Items.Add(ribbonToolBar231);
            ribbonGroup811.Items.Add(CSScrapBT);
            ribbonGroup811.Items.Add(CSSendBT);
            ribbonGroup811.Name = "ribbonGroup811";
            ribbonGroup811.Text = "작업";
            ribbonToolBar131.Name = "ribbonToolBar131";
            ribbonToolBar231.Name = "ribbonToolBar231";
            CSScrapBT.LargeImage = Properties.Resources.가져오기;
            CSScrapBT.Name = "CSScrapBT";
            CSScrapBT.Text = "가져오기";
            CSScrapBT.Click += DoScrapCS;

            CSSendBT.LargeImage = Properties.Resources.내보내기;
            CSSendBT.Name = "CSSendBT";
            CSSendBT.Text = "보내기";
            CSSendBT.Click += DoSendCS;
            #endregion
            #region 주문관리-부가설정
            rgOrderEtcTool1.Font = new Font("돋움", 9F);
            rgOrderEtcTool1.Items.Add(자동주문설정1);
            rgOrderEtcTool1.Name = "rgOrderEtcTool1";
            rgOrderEtcTool1.Text = "부가";
            자동주문설정1.LargeImage = Properties.Resources.스케쥴러48;
            자동주문설정1.Name = "자동주문설정1";
            자동주문설정1.SmallImage = ((System.Drawing.Image)(resources.GetObject("자동주문설정1.SmallImage")));

            자동주문설정1.Text = "스케쥴러";
            자동주문설정1.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText;
            자동주문설정1.Click += 자동주문설정1_Click;
            #endregion
            #region 주문관리 메인탭
            MainOrderTab.Font = new Font("돋움", 9F, FontStyle.Bold);

            MainOrderTab.Groups.Add(ribbonGroup12);
            MainOrderTab.Groups.Add(OrderStatePanel);
            MainOrderTab.Groups.Add(ribbonGroup81);
            MainOrderTab.Groups.Add(rgbPersonalInfo);
            MainOrderTab.Groups.Add(rgOrderEtcTool);
            MainOrderTab.Groups.Add(alnovio_group);
            MainOrderTab.Groups.Add(leaders_group_order);
            MainOrderTab.Groups.Add(kd_group_order);
            MainOrderTab.Name = "MainOrderTab";
            MainOrderTab.Tag = "order";
            MainOrderTab.Text = "주문관리";
            //
            // ribbonGroup12
            // 
            ribbonGroup12.Font = new Font("돋움", 9F);
            ribbonGroup12.Items.Add(ribbonToolBar411);
            ribbonGroup12.Items.Add(ribbonToolBar31);
            ribbonGroup12.Items.Add(ribbonToolBar42);
            ribbonGroup12.Items.Add(ribbonSeparator61);
            ribbonGroup12.Items.Add(OrderSearchBT);
            ribbonGroup12.Items.Add(ribbonSeparator2221);
            ribbonGroup12.Items.Add(OrderSearchBT2);
            ribbonGroup12.Items.Add(ribbonSeparator27);
            ribbonGroup12.Items.Add(OrderDelivFlag);
            ribbonGroup12.Items.Add(OrderOPTFlag);
            ribbonGroup12.Items.Add(OrderMachingFlag);
            ribbonGroup12.Items.Add(ribbonSeparator44);
            ribbonGroup12.Items.Add(OrderBrandFlag);
            ribbonGroup12.Items.Add(OrderCustomerFlag);
            ribbonGroup12.Items.Add(OrderWidFlag);
            ribbonGroup12.Items.Add(ribbonSeparator45);
            ribbonGroup12.Items.Add(OrderCKStar);
            ribbonGroup12.Items.Add(CsN);
            ribbonGroup12.Items.Add(CsY);
            ribbonGroup12.Items.Add(ribbonSeparator46);
            ribbonGroup12.Items.Add(OrderCKBlack);
            ribbonGroup12.Items.Add(OrderCKOutSkirts);
            ribbonGroup12.Items.Add(OrderCKAirPost);
            ribbonGroup12.Name = "ribbonGroup12";
            ribbonGroup12.Text = "검색";
            // 
            // ribbonToolBar411
            // 
            ribbonToolBar411.Items.Add(OrderKeyword);
            ribbonToolBar411.Items.Add(OrderSearchType);
            ribbonToolBar411.Items.Add(OrderSearchFlag);
            ribbonToolBar411.Items.Add(OrderSearchFlag2);
            ribbonToolBar411.MarginBottom = 0;
            ribbonToolBar411.MarginTop = 1;
            ribbonToolBar411.Name = "ribbonToolBar411";
            // 
            // OrderKeyword
            // 
            OrderKeyword.AutoCompleteMode = C1.Win.C1Ribbon.ComboBoxAutoCompleteMode.Append;
            OrderKeyword.Label = "검색";
            OrderKeyword.MaxLength = 4000;
            OrderKeyword.Name = "OrderKeyword";
            OrderKeyword.TextAreaWidth = 148;
            OrderKeyword.ToolTip = "단축키: F6";
            OrderKeyword.KeyDown += OrderKeyword_KeyDown;
            // 
            // OrderSearchType
            // 
            OrderSearchType.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            OrderSearchType.Items.Add(ribbonButton4213);
            OrderSearchType.Items.Add(ribbonButton24);
            OrderSearchType.Items.Add(ribbonButton62);
            OrderSearchType.Items.Add(ribbonButton66);
            OrderSearchType.Name = "OrderSearchType";
            OrderSearchType.TextAreaWidth = 50;
            // 
            // ribbonButton4213
            // 
            ribbonButton4213.Name = "ribbonButton4213";
            ribbonButton4213.Tag = "part";
            ribbonButton4213.Text = "부분일치 검색";
            ribbonButton4213.Click += Sel_OrderSearchType_Click;
            // 
            // ribbonButton24
            // 
            ribbonButton24.Name = "ribbonButton24";
            ribbonButton24.Tag = "perfact";
            ribbonButton24.Text = "완전일치 검색";
            ribbonButton24.Click += Sel_OrderSearchType_Click;
            // 
            // ribbonButton62
            // 
            ribbonButton62.Name = "ribbonButton62";
            ribbonButton62.Tag = "and";
            ribbonButton62.Text = "AND 검색";
            ribbonButton62.Click += Sel_OrderSearchType_Click;
            // 
            // ribbonButton66
            // 
            ribbonButton66.Name = "ribbonButton66";
            ribbonButton66.Tag = "or";
            ribbonButton66.Text = "OR 검색";
            ribbonButton66.Click += Sel_OrderSearchType_Click;
            // 
            // OrderSearchFlag
            // 
            OrderSearchFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            OrderSearchFlag.Items.Add(ribbonButton411);
            OrderSearchFlag.Items.Add(ribbonButton511);
            OrderSearchFlag.Items.Add(ribbonButton611);
            OrderSearchFlag.Items.Add(ribbonButton711);
            OrderSearchFlag.Items.Add(ribbonButton59);
            OrderSearchFlag.Items.Add(ribbonButton60);
            OrderSearchFlag.Items.Add(ribbonButton12);
            OrderSearchFlag.Items.Add(ribbonButton89);
            OrderSearchFlag.Items.Add(ribbonButton33);
            OrderSearchFlag.Items.Add(ribbonButton34);
            OrderSearchFlag.Items.Add(ribbonButton35);
            OrderSearchFlag.Items.Add(ribbonButton36);
            OrderSearchFlag.Items.Add(ribbonButton37);
            OrderSearchFlag.Items.Add(ribbonButton78);
            OrderSearchFlag.Items.Add(ribbonButton38);
            OrderSearchFlag.Items.Add(ribbonButton39);
            OrderSearchFlag.Items.Add(ribbonButton40);
            OrderSearchFlag.Items.Add(ribbonButton48);
            OrderSearchFlag.Items.Add(ribbonButton13);
            OrderSearchFlag.Items.Add(ribbonButton32);
            OrderSearchFlag.Items.Add(ribbonButton106);
            OrderSearchFlag.Items.Add(ribbonButton84);
            OrderSearchFlag.Items.Add(ribbonButton85);
            OrderSearchFlag.Items.Add(ribbonButton86);
            OrderSearchFlag.Items.Add(ribbonButton114);
            OrderSearchFlag.Items.Add(ribbonButton87);
            OrderSearchFlag.Items.Add(ribbonButton88);
            OrderSearchFlag.Name = "OrderSearchFlag";
            OrderSearchFlag.TextAreaWidth = 50;
            // 
            // ribbonButton411
            // 
            ribbonButton411.Name = "ribbonButton411";
            ribbonButton411.Tag = "all";
            ribbonButton411.Text = "모두";
            // 
            // ribbonButton511
            // 
            ribbonButton511.Name = "ribbonButton511";
            ribbonButton511.Tag = "number";
            ribbonButton511.Text = "DB번호";
            // 
            // ribbonButton611
            // 
            ribbonButton611.Name = "ribbonButton611";
            ribbonButton611.Tag = "ocode";
            ribbonButton611.Text = "원주문번호";
            // 
            // ribbonButton711
            // 
            ribbonButton711.Name = "ribbonButton711";
            ribbonButton711.Tag = "oname,oaid,gname";
            ribbonButton711.Text = "주문자명,아이디,수령자명";
            // 
            // ribbonButton59
            // 
            ribbonButton59.Name = "ribbonButton59";
            ribbonButton59.Tag = "otel,ohtel";
            ribbonButton59.Text = "주문자전화(핸드폰)";
            // 
            // ribbonButton60
            // 
            ribbonButton60.Name = "ribbonButton60";
            ribbonButton60.Tag = "gtel,ghtel";
            ribbonButton60.Text = "수령자전화(핸드폰)";
            // 
            // ribbonButton12
            // 
            ribbonButton12.Name = "ribbonButton12";
            ribbonButton12.Tag = "otel,ohtel,gtel,ghtel";
            ribbonButton12.Text = "주문자전화(핸드폰),수령자전화(핸드폰)";
            // 
            // ribbonButton89
            // 
            ribbonButton89.Name = "ribbonButton89";
            ribbonButton89.Tag = "gzip,gaddress";
            ribbonButton89.Text = "수령자 우편번호,주소";
            // 
            // ribbonButton33
            // 
            ribbonButton33.Name = "ribbonButton33";
            ribbonButton33.Tag = "pname";
            ribbonButton33.Text = "상품명";
            // 
            // ribbonButton34
            // 
            ribbonButton34.Name = "ribbonButton34";
            ribbonButton34.Tag = "pcode";
            ribbonButton34.Text = "사이트 상품코드";
            // 
            // ribbonButton35
            // 
            ribbonButton35.Name = "ribbonButton35";
            ribbonButton35.Tag = "pcode2,master_code";
            ribbonButton35.Text = "마스터 상품코드,판매자 상품코드";
            // 
            // ribbonButton36
            // 
            ribbonButton36.Name = "ribbonButton36";
            ribbonButton36.Tag = "popt";
            ribbonButton36.Text = "옵션명";
            // 
            // ribbonButton37
            // 
            ribbonButton37.Name = "ribbonButton37";
            ribbonButton37.Tag = "popt_plus";
            ribbonButton37.Text = "추가구매옵션명";
            // 
            // ribbonButton78
            // 
            ribbonButton78.Name = "ribbonButton78";
            ribbonButton78.Tag = "popt,popt_plus";
            ribbonButton78.Text = "옵션,추가구매옵션";
            // 
            // ribbonButton38
            // 
            ribbonButton38.Name = "ribbonButton38";
            ribbonButton38.Tag = "pname,popt,popt_plus";
            ribbonButton38.Text = "상품명,옵션,추가구매";
            // 
            // ribbonButton39
            // 
            ribbonButton39.Name = "ribbonButton39";
            ribbonButton39.Tag = "msg";
            ribbonButton39.Text = "배송메세지";
            // 
            // ribbonButton40
            // 
            ribbonButton40.Name = "ribbonButton40";
            ribbonButton40.Tag = "sender";
            ribbonButton40.Text = "배송사명";
            // 
            // ribbonButton48
            // 
            ribbonButton48.Name = "ribbonButton48";
            ribbonButton48.Tag = "sendno";
            ribbonButton48.Text = "송장번호";
            // 
            // ribbonButton13
            // 
            ribbonButton13.Name = "ribbonButton13";
            ribbonButton13.Tag = "msg3";
            ribbonButton13.Text = "주문CS";
            // 
            // ribbonButton32
            // 
            ribbonButton32.Name = "ribbonButton32";
            ribbonButton32.Tag = "note";
            ribbonButton32.Text = "한줄메모";
            // 
            // ribbonButton106
            // 
            ribbonButton106.Name = "ribbonButton106";
            ribbonButton106.Tag = "number,groupkey";
            ribbonButton106.Text = "묶음번호(주문고유번호)";
            // 
            // ribbonButton84
            // 
            ribbonButton84.Name = "ribbonButton84";
            ribbonButton84.Tag = "user_custom_str1";
            ribbonButton84.Text = "커스텀1(str)";
            ribbonButton84.Visible = false;
            // 
            // ribbonButton85
            // 
            ribbonButton85.Name = "ribbonButton85";
            ribbonButton85.Tag = "user_custom_str2";
            ribbonButton85.Text = "커스텀2(str)";
            ribbonButton85.Visible = false;
            // 
            // ribbonButton86
            // 
            ribbonButton86.Name = "ribbonButton86";
            ribbonButton86.Tag = "user_custom_str3";
            ribbonButton86.Text = "커스텀3(str)";
            ribbonButton86.Visible = false;
            // 
            // ribbonButton114
            // 
            ribbonButton114.Name = "ribbonButton114";
            ribbonButton114.Tag = "user_custom_str4";
            ribbonButton114.Text = "커스텀4(str)";
            ribbonButton114.Visible = false;
            // 
            // ribbonButton87
            // 
            ribbonButton87.Name = "ribbonButton87";
            ribbonButton87.Tag = "user_custom_int1";
            ribbonButton87.Text = "커스텀1(int)";
            ribbonButton87.Visible = false;
            // 
            // ribbonButton88
            // 
            ribbonButton88.Name = "ribbonButton88";
            ribbonButton88.Tag = "bonus";
            ribbonButton88.Text = "사은품";
            // 
            // OrderSearchFlag2
            // 
            OrderSearchFlag2.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            OrderSearchFlag2.Items.Add(cmo_all);
            OrderSearchFlag2.Items.Add(cmo_number);
            OrderSearchFlag2.Items.Add(cmo_ocode);
            OrderSearchFlag2.Items.Add(cmo_oname);
            OrderSearchFlag2.Items.Add(cmo_gname);
            OrderSearchFlag2.Items.Add(cmo_otel);
            OrderSearchFlag2.Items.Add(cmo_gtel);
            OrderSearchFlag2.Items.Add(cmo_tel);
            OrderSearchFlag2.Items.Add(cmo_gzip);
            OrderSearchFlag2.Items.Add(cmo_gaddress);
            OrderSearchFlag2.Items.Add(cmo_pname);
            OrderSearchFlag2.Items.Add(cmo_mastercode);
            OrderSearchFlag2.Items.Add(cmo_pcode);
            OrderSearchFlag2.Items.Add(cmo_pcode2);
            OrderSearchFlag2.Items.Add(cmo_popt);
            OrderSearchFlag2.Items.Add(cmo_poptplus);
            OrderSearchFlag2.Items.Add(cmo_sender);
            OrderSearchFlag2.Items.Add(cmo_sendno);
            OrderSearchFlag2.Items.Add(cmo_msg);
            OrderSearchFlag2.Items.Add(cmo_note);
            OrderSearchFlag2.Items.Add(cmo_groupkey);
            OrderSearchFlag2.Items.Add(cmo_bonus);
            OrderSearchFlag2.Name = "OrderSearchFlag2";
            OrderSearchFlag2.TextAreaWidth = 50;
            OrderSearchFlag2.Visible = false;
            // 
            // cmo_all
            // 
            cmo_all.Name = "cmo_all";
            cmo_all.Tag = "all";
            cmo_all.Text = "모두";
            // 
            // cmo_number
            // 
            cmo_number.Name = "cmo_number";
            cmo_number.Tag = "number";
            cmo_number.Text = "DB번호";
            // 
            // cmo_ocode
            // 
            cmo_ocode.Name = "cmo_ocode";
            cmo_ocode.Tag = "ocode";
            cmo_ocode.Text = "주문번호";
            // 
            // cmo_oname
            // 
            cmo_oname.Name = "cmo_oname";
            cmo_oname.Tag = "oname";
            cmo_oname.Text = "주문자명";
            // 
            // cmo_gname
            // 
            cmo_gname.Name = "cmo_gname";
            cmo_gname.Tag = "gname";
            cmo_gname.Text = "수령자명";
            // 
            // cmo_otel
            // 
            cmo_otel.Name = "cmo_otel";
            cmo_otel.Tag = "otel,ohtel";
            cmo_otel.Text = "주문자전화/핸드폰";
            // 
            // cmo_gtel
            // 
            cmo_gtel.Name = "cmo_gtel";
            cmo_gtel.Tag = "gtel,ghtel";
            cmo_gtel.Text = "수령자전화/핸드폰";
            // 
            // cmo_tel
            // 
            cmo_tel.Name = "cmo_tel";
            cmo_tel.Tag = "otel,ohtel,gtel,ghtel";
            cmo_tel.Text = "주문자,수령자전화/핸드폰";
            // 
            // cmo_gzip
            // 
            cmo_gzip.Name = "cmo_gzip";
            cmo_gzip.Tag = "gzip";
            cmo_gzip.Text = "수령자우편번호";
            // 
            // cmo_gaddress
            // 
            cmo_gaddress.Name = "cmo_gaddress";
            cmo_gaddress.Tag = "gaddress";
            cmo_gaddress.Text = "수령자주소";
            // 
            // cmo_pname
            // 
            cmo_pname.Name = "cmo_pname";
            cmo_pname.Tag = "pname";
            cmo_pname.Text = "주문상품명";
            // 
            // cmo_mastercode
            // 
            cmo_mastercode.Name = "cmo_mastercode";
            cmo_mastercode.Tag = "master_code";
            cmo_mastercode.Text = "마스터상품코드";
            // 
            // cmo_pcode
            // 
            cmo_pcode.Name = "cmo_pcode";
            cmo_pcode.Tag = "pcode";
            cmo_pcode.Text = "사이트상품코드";
            // 
            // cmo_pcode2
            // 
            cmo_pcode2.Name = "cmo_pcode2";
            cmo_pcode2.Tag = "pcode2";
            cmo_pcode2.Text = "판매자상품코드";
            // 
            // cmo_popt
            // 
            cmo_popt.Name = "cmo_popt";
            cmo_popt.Tag = "popt";
            cmo_popt.Text = "옵션명";
            // 
            // cmo_poptplus
            // 
            cmo_poptplus.Name = "cmo_poptplus";
            cmo_poptplus.Tag = "popt_plus";
            cmo_poptplus.Text = "추가구매옵션명";
            // 
            // cmo_sender
            // 
            cmo_sender.Name = "cmo_sender";
            cmo_sender.Tag = "sender";
            cmo_sender.Text = "배송사";
            // 
            // cmo_sendno
            // 
            cmo_sendno.Name = "cmo_sendno";
            cmo_sendno.Tag = "sendno";
            cmo_sendno.Text = "송장번호";
            // 
            // cmo_msg
            // 
            cmo_msg.Name = "cmo_msg";
            cmo_msg.Tag = "msg";
            cmo_msg.Text = "배송메세지";
            // 
            // cmo_note
            // 
            cmo_note.Name = "cmo_note";
            cmo_note.Tag = "note";
            cmo_note.Text = "한줄메모";
            // 
            // cmo_groupkey
            // 
            cmo_groupkey.Name = "cmo_groupkey";
            cmo_groupkey.Tag = "number,groupkey";
            cmo_groupkey.Text = "묶음번호(주문고유번호)";
            // 
            // cmo_bonus
            // 
            cmo_bonus.Name = "cmo_bonus";
            cmo_bonus.Tag = "bonus";
            cmo_bonus.Text = "사은품";
            // 
            // ribbonToolBar31
            // 
            ribbonToolBar31.Items.Add(OrderSdate);
            ribbonToolBar31.Items.Add(OrderEdate);
            ribbonToolBar31.Items.Add(OrderDateFlag);
            ribbonToolBar31.MarginBottom = 0;
            ribbonToolBar31.MarginTop = 1;
            ribbonToolBar31.Name = "ribbonToolBar31";
            // 
            // OrderSdate
            // 
            OrderSdate.Label = "날짜";
            OrderSdate.Name = "OrderSdate";
            OrderSdate.TextAreaWidth = 65;
            // 
            // OrderEdate
            // 
            OrderEdate.Name = "OrderEdate";
            OrderEdate.TextAreaWidth = 65;
            OrderEdate.KeyDown += OrderKeyword_KeyDown;
            // 
            // OrderDateFlag
            // 
            OrderDateFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            OrderDateFlag.Items.Add(ribbonButton46);
            OrderDateFlag.Items.Add(ribbonButton15);
            OrderDateFlag.Items.Add(ribbonButton17);
            OrderDateFlag.Items.Add(ribbonButton52);
            OrderDateFlag.Items.Add(ribbonButton72);
            OrderDateFlag.Items.Add(ribbonButton190);
            OrderDateFlag.Name = "OrderDateFlag";
            OrderDateFlag.TextAreaWidth = 86;
            // 
            // ribbonButton46
            // 
            ribbonButton46.Name = "ribbonButton46";
            ribbonButton46.Tag = "wdate";
            ribbonButton46.Text = "등록일";
            // 
            // ribbonButton15
            // 
            ribbonButton15.Name = "ribbonButton15";
            ribbonButton15.Tag = "odate";
            ribbonButton15.Text = "주문일";
            // 
            // ribbonButton17
            // 
            ribbonButton17.Name = "ribbonButton17";
            ribbonButton17.Tag = "cdate";
            ribbonButton17.Text = "결제일";
            // 
            // ribbonButton52
            // 
            ribbonButton52.Name = "ribbonButton52";
            ribbonButton52.Tag = "state_date";
            ribbonButton52.Text = "상태변경일";
            // 
            // ribbonButton72
            // 
            ribbonButton72.Name = "ribbonButton72";
            ribbonButton72.Tag = "deli_date";
            ribbonButton72.Text = "송장전송일";
            // 
            // ribbonButton190
            // 
            ribbonButton190.Name = "ribbonButton190";
            ribbonButton190.Tag = "ddate";
            ribbonButton190.Text = "배송예정일";
            // 
            // ribbonToolBar42
            // 
            ribbonToolBar42.Items.Add(SearchInitBT1);
            ribbonToolBar42.Items.Add(ribbonSeparator181);
            ribbonToolBar42.Items.Add(ribbonToggleButton11);
            ribbonToolBar42.Items.Add(ribbonToggleButton1521);
            ribbonToolBar42.Items.Add(ribbonToggleButton1511);
            ribbonToolBar42.Items.Add(ribbonToggleButton141);
            ribbonToolBar42.Items.Add(ribbonToggleButton153);
            ribbonToolBar42.Items.Add(ribbonToggleButton161);
            ribbonToolBar42.Items.Add(ribbonToggleButton171);
            ribbonToolBar42.Items.Add(ribbonToggleButton181);
            ribbonToolBar42.MarginBottom = 0;
            ribbonToolBar42.MarginTop = 1;
            ribbonToolBar42.Name = "ribbonToolBar42";
            // 
            // SearchInitBT1
            // 
            SearchInitBT1.Name = "SearchInitBT1";
            SearchInitBT1.Text = "검색초기화";
            SearchInitBT1.ToolTip = "단축키: F4";
            SearchInitBT1.Click += SearchInitBT1_Click;
            // 
            // ribbonSeparator181
            // 
            ribbonSeparator181.Name = "ribbonSeparator181";
            // 
            // ribbonToggleButton11
            // 
            ribbonToggleButton11.Name = "ribbonToggleButton11";
            ribbonToggleButton11.Tag = "0";
            ribbonToggleButton11.Text = "오늘";
            ribbonToggleButton11.ToggleGroupName = "OrderDays";
            ribbonToggleButton11.Click += ClickOrderDateQBT;
            // 
            // ribbonToggleButton1521
            // 
            ribbonToggleButton1521.Name = "ribbonToggleButton1521";
            ribbonToggleButton1521.Tag = "-1";
            ribbonToggleButton1521.Text = "어제";
            ribbonToggleButton1521.ToggleGroupName = "OrderDays";
            ribbonToggleButton1521.Click += ClickOrderDateQBT;
            // 
            // ribbonToggleButton1511
            // 
            ribbonToggleButton1511.Name = "ribbonToggleButton1511";
            ribbonToggleButton1511.Tag = "-14";
            ribbonToggleButton1511.Text = "2주";
            ribbonToggleButton1511.ToggleGroupName = "OrderDays";
            ribbonToggleButton1511.Click += ClickOrderDateQBT;
            // 
            // ribbonToggleButton141
            // 
            ribbonToggleButton141.Name = "ribbonToggleButton141";
            ribbonToggleButton141.Tag = "-30";
            ribbonToggleButton141.Text = "1개월";
            ribbonToggleButton141.ToggleGroupName = "OrderDays";
            ribbonToggleButton141.Click += ClickOrderDateQBT;
            // 
            // ribbonToggleButton153
            // 
            ribbonToggleButton153.Name = "ribbonToggleButton153";
            ribbonToggleButton153.Tag = "-90";
            ribbonToggleButton153.Text = "3개월";
            ribbonToggleButton153.ToggleGroupName = "OrderDays";
            ribbonToggleButton153.Click += ClickOrderDateQBT;
            // 
            // ribbonToggleButton161
            // 
            ribbonToggleButton161.Name = "ribbonToggleButton161";
            ribbonToggleButton161.Tag = "-180";
            ribbonToggleButton161.Text = "6개월";
            ribbonToggleButton161.ToggleGroupName = "OrderDays";
            ribbonToggleButton161.Click += ClickOrderDateQBT;
            // 
            // ribbonToggleButton171
            // 
            ribbonToggleButton171.Name = "ribbonToggleButton171";
            ribbonToggleButton171.Tag = "-365";
            ribbonToggleButton171.Text = "1년";
            ribbonToggleButton171.ToggleGroupName = "OrderDays";
            ribbonToggleButton171.Click += ClickOrderDateQBT;
            // 
            // ribbonToggleButton181
            // 
            ribbonToggleButton181.Name = "ribbonToggleButton181";
            ribbonToggleButton181.Tag = "-730";
            ribbonToggleButton181.Text = "2년";
            ribbonToggleButton181.ToggleGroupName = "OrderDays";
            ribbonToggleButton181.Click += ClickOrderDateQBT;
            // 
            // ribbonSeparator61
            // 
            ribbonSeparator61.HiddenMode = true;
            ribbonSeparator61.Name = "ribbonSeparator61";
            // 
            // OrderSearchBT
            // 
            OrderSearchBT.LargeImage = Properties.Resources.검색시작;
            OrderSearchBT.Name = "OrderSearchBT";
            OrderSearchBT.SmallImage = Properties.Resources.검색시작;
            OrderSearchBT.Text = "검색시작";
            OrderSearchBT.Click += OrderPanelDoSearch;
            // 
            // ribbonSeparator2221
            // 
            ribbonSeparator2221.HiddenMode = true;
            ribbonSeparator2221.Name = "ribbonSeparator2221";
            // 
            // OrderSearchBT2
            // 
            OrderSearchBT2.LargeImage = Properties.Resources.상세검색;
            OrderSearchBT2.Name = "OrderSearchBT2";
            OrderSearchBT2.SmallImage = Properties.Resources.상세검색;
            OrderSearchBT2.Tag = ">";
            OrderSearchBT2.Text = "상세검색";
            OrderSearchBT2.Click += OrderSearchBT2_Click;
            // 
            // ribbonSeparator27
            // 
            ribbonSeparator27.HiddenMode = true;
            ribbonSeparator27.Name = "ribbonSeparator27";
            // 
            // OrderDelivFlag
            // 
            OrderDelivFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            OrderDelivFlag.Items.Add(ribbonButton431);
            OrderDelivFlag.Items.Add(ribbonButton531);
            OrderDelivFlag.Items.Add(ribbonButton631);
            OrderDelivFlag.Items.Add(ribbonButton30);
            OrderDelivFlag.Items.Add(ribbonButton57);
            OrderDelivFlag.Items.Add(ribbonButton69);
            OrderDelivFlag.Items.Add(ribbonButton76);
            OrderDelivFlag.Items.Add(ribbonButton77);
            OrderDelivFlag.Items.Add(ribbonButton107);
            OrderDelivFlag.Items.Add(ribbonButton20);
            OrderDelivFlag.Name = "OrderDelivFlag";
            OrderDelivFlag.TextAreaWidth = 50;
            OrderDelivFlag.Visible = false;
            OrderDelivFlag.SelectedIndexChanged += OrderPanelDoSearch;
            // 
            // ribbonButton431
            // 
            ribbonButton431.Name = "ribbonButton431";
            ribbonButton431.Text = "배송방법";
            // 
            // ribbonButton531
            // 
            ribbonButton531.Name = "ribbonButton531";
            ribbonButton531.Tag = "무료배송";
            ribbonButton531.Text = "무료배송";
            // 
            // ribbonButton631
            // 
            ribbonButton631.Name = "ribbonButton631";
            ribbonButton631.Tag = "선결제";
            ribbonButton631.Text = "선결제";
            // 
            // ribbonButton30
            // 
            ribbonButton30.Name = "ribbonButton30";
            ribbonButton30.Tag = "착불";
            ribbonButton30.Text = "착불";
            // 
            // ribbonButton57
            // 
            ribbonButton57.Name = "ribbonButton57";
            ribbonButton57.Tag = "조건부배송";
            ribbonButton57.Text = "조건부배송";
            // 
            // ribbonButton69
            // 
            ribbonButton69.Name = "ribbonButton69";
            ribbonButton69.Tag = "방문수령";
            ribbonButton69.Text = "방문수령";
            // 
            // ribbonButton76
            // 
            ribbonButton76.Name = "ribbonButton76";
            ribbonButton76.Tag = "퀵배송";
            ribbonButton76.Text = "퀵배송";
            // 
            // ribbonButton77
            // 
            ribbonButton77.Name = "ribbonButton77";
            ribbonButton77.Tag = "일반우편";
            ribbonButton77.Text = "일반우편";
            // 
            // ribbonButton107
            // 
            ribbonButton107.Name = "ribbonButton107";
            ribbonButton107.Tag = "설치배송";
            ribbonButton107.Text = "설치배송";
            // 
            // ribbonButton20
            // 
            ribbonButton20.Name = "ribbonButton20";
            ribbonButton20.Tag = "기타";
            ribbonButton20.Text = "기타";
            // 
            // OrderOPTFlag
            // 
            OrderOPTFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            OrderOPTFlag.Items.Add(ribbonButton441);
            OrderOPTFlag.Items.Add(ribbonButton541);
            OrderOPTFlag.Items.Add(ribbonButton641);
            OrderOPTFlag.Name = "OrderOPTFlag";
            OrderOPTFlag.TextAreaWidth = 50;
            OrderOPTFlag.Visible = false;
            OrderOPTFlag.SelectedIndexChanged += OrderPanelDoSearch;
            // 
            // ribbonButton441
            // 
            ribbonButton441.Name = "ribbonButton441";
            ribbonButton441.Text = "옵션유무";
            // 
            // ribbonButton541
            // 
            ribbonButton541.Name = "ribbonButton541";
            ribbonButton541.Tag = "Y";
            ribbonButton541.Text = "있음";
            // 
            // ribbonButton641
            // 
            ribbonButton641.Name = "ribbonButton641";
            ribbonButton641.Tag = "N";
            ribbonButton641.Text = "없음";
            // 
            // OrderMachingFlag
            // 
            OrderMachingFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            OrderMachingFlag.Items.Add(ribbonButton451);
            OrderMachingFlag.Items.Add(ribbonButton551);
            OrderMachingFlag.Items.Add(ribbonButton651);
            OrderMachingFlag.Name = "OrderMachingFlag";
            OrderMachingFlag.TextAreaWidth = 50;
            OrderMachingFlag.Visible = false;
            OrderMachingFlag.SelectedIndexChanged += OrderPanelDoSearch;
            // 
            // ribbonButton451
            // 
            ribbonButton451.Name = "ribbonButton451";
            ribbonButton451.Text = "상품매칭";
            // 
            // ribbonButton551
            // 
            ribbonButton551.Name = "ribbonButton551";
            ribbonButton551.Tag = "Y";
            ribbonButton551.Text = "상품매칭O";
            // 
            // ribbonButton651
            // 
            ribbonButton651.Name = "ribbonButton651";
            ribbonButton651.Tag = "N";
            ribbonButton651.Text = "상품매칭X";
            // 
            // ribbonSeparator44
            // 
            ribbonSeparator44.HiddenMode = true;
            ribbonSeparator44.Name = "ribbonSeparator44";
            // 
            // OrderBrandFlag
            // 
            OrderBrandFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            OrderBrandFlag.Items.Add(ribbonButton4312);
            OrderBrandFlag.Name = "OrderBrandFlag";
            OrderBrandFlag.TextAreaWidth = 50;
            OrderBrandFlag.Visible = false;
            OrderBrandFlag.SelectedIndexChanged += OrderPanelDoSearch;
            // 
            // ribbonButton4312
            // 
            ribbonButton4312.Name = "ribbonButton4312";
            ribbonButton4312.Text = "브랜드별";
            // 
            // OrderCustomerFlag
            // 
            OrderCustomerFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            OrderCustomerFlag.Items.Add(ribbonButton4412);
            OrderCustomerFlag.Name = "OrderCustomerFlag";
            OrderCustomerFlag.TextAreaWidth = 50;
            OrderCustomerFlag.Visible = false;
            OrderCustomerFlag.SelectedIndexChanged += OrderPanelDoSearch;
            // 
            // ribbonButton4412
            // 
            ribbonButton4412.Name = "ribbonButton4412";
            ribbonButton4412.Text = "거래처별";
            // 
            // OrderWidFlag
            // 
            OrderWidFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            OrderWidFlag.Items.Add(ribbonButton4512);
            OrderWidFlag.Name = "OrderWidFlag";
            OrderWidFlag.TextAreaWidth = 50;
            OrderWidFlag.Visible = false;
            OrderWidFlag.SelectedIndexChanged += OrderPanelDoSearch;
            // 
            // ribbonButton4512
            // 
            ribbonButton4512.Name = "ribbonButton4512";
            ribbonButton4512.Text = "등록자별";
            // 
            // ribbonSeparator45
            // 
            ribbonSeparator45.HiddenMode = true;
            ribbonSeparator45.Name = "ribbonSeparator45";
            // 
            // OrderCKStar
            // 
            OrderCKStar.Name = "OrderCKStar";
            OrderCKStar.SmallImage = Properties.Resources.중요_on;
            OrderCKStar.Text = "중요";
            OrderCKStar.Visible = false;
            OrderCKStar.CheckedChanged += OrderPanelDoSearch;
            // 
            // CsN
            // 
            CsN.Name = "CsN";
            CsN.SmallImage = ((System.Drawing.Image)(resources.GetObject("CsN.SmallImage")));
            CsN.Tag = "CsN";
            CsN.Text = "메모 미처리";
            CsN.Visible = false;
            CsN.CheckedChanged += CsYN_CheckedChanged;
            // 
            // CsY
            // 
            CsY.Name = "CsY";
            CsY.SmallImage = ((System.Drawing.Image)(resources.GetObject("CsY.SmallImage")));
            CsY.Tag = "CsY";
            CsY.Text = "메모 처리완료";
            CsY.Visible = false;
            CsY.CheckedChanged += CsYN_CheckedChanged;
            // 
            // ribbonSeparator46
            // 
            ribbonSeparator46.HiddenMode = true;
            ribbonSeparator46.Name = "ribbonSeparator46";
            // 
            // OrderCKBlack
            // 
            OrderCKBlack.Name = "OrderCKBlack";
            OrderCKBlack.SmallImage = Properties.Resources.블랙_on;
            OrderCKBlack.Text = "블랙";
            OrderCKBlack.Visible = false;
            OrderCKBlack.CheckedChanged += OrderPanelDoSearch;
            // 
            // OrderCKOutSkirts
            // 
            OrderCKOutSkirts.Name = "OrderCKOutSkirts";
            #endregion
        }
    }
}
