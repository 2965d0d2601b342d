using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace EMP
{
    public class TabProdPlusDefaultInfo : UserControl
    {
        public bool Editing { get; set; }
        
        public TabProdPlusDefaultInfo()
        {
            InitializeComponent();
            Editing = false;

            // Box is the default packing until LoadData reads the stored choice.
            packMethod_B.Checked = true;
            // The list must be filled before LoadData sets SelectedValue, or the stored code would
            // match no entry.
            setListmade_country();
        }
        private void inputButton1_Click(object sender, EventArgs e)
        {
            // The HS code page name is appended to the base address held in Program.a.buSample.
            AppData.OpenWeb(Program.a.buSample + "fenralix_global_hscode");
        }

        /// <summary>
        /// Both kg and lb boxes are wired to these handlers, and the same switch handles either
        /// direction.
        /// </summary>
        private void kg2Pound(object sender, KeyEventArgs e)
        {
            unitConversion(sender);
        }
        private void kg2Pound(object sender, MouseEventArgs e)
        {
            unitConversion(sender);
        }
        private void cm2in(object sender, KeyEventArgs e)
        {
            unitConversion(sender);
        }
        private void cm2in(object sender, MouseEventArgs e)
        {
            unitConversion(sender);
        }
        /// <summary>
        /// The work is handed to InvokeAsync, so the boxes are updated through it rather than
        /// directly inside the event.
        /// </summary>
        private void unitConversion(object sender)
        {
            this.InvokeAsync((c) =>
            {
                string senderType = "";
                // LoadData passes a control name as a string, and the key and mouse handlers pass
                // the InputNumericBox itself. Both are reduced to the control's Name, so renaming
                // a box in the designer silently stops its conversion.
                if (sender.GetType().Name == "InputNumericBox")
                {
                    senderType = (sender as C1.Win.C1InputPanel.InputNumericBox).Name;
                }
                else
                {
                    senderType = Convert.ToString(sender);
                }

                switch (senderType)
                {
                    #region 무게 kg <-> lb
                    // Each case writes only to the partner box, and setting Text does not raise
                    // KeyUp or MouseUp, so the two boxes never convert back and forth. Empty or
                    // blank text leaves the partner unchanged. For example, 10 kg / 0.453592 =
                    // 22.0462, shown as "22.05" lb.
                    case "weight":
                        if (!string.IsNullOrEmpty(weight.Text.Trim()))
                            weight_lb.Text = String.Format("{0:f2}", Convert.ToDouble(weight.Text) / Convert.ToDouble(0.453592));
                        break;
                    case "weight_lb":
                        if (!string.IsNullOrEmpty(weight_lb.Text.Trim()))
                            weight.Text = String.Format("{0:f2}", Convert.ToDouble(weight_lb.Text) * Convert.ToDouble(0.453592));
                        break;
                    #endregion

                    #region 사이즈 cm <-> in
                    case "width":
                        if (!string.IsNullOrEmpty(width.Text.Trim()))
                            width_in.Text = String.Format("{0:f2}", Convert.ToDouble(width.Text) / Convert.ToDouble(2.54));
                        break;
                    // Inches to centimetres multiplies by 2.54, so 5 in becomes "12.70" cm.
                    // Results are rounded to two places, so a round trip can drift by 0.01.
                    case "width_in":
                        if (!string.IsNullOrEmpty(width_in.Text.Trim()))
                            width.Text = String.Format("{0:f2}", Convert.ToDouble(width_in.Text) * Convert.ToDouble(2.54));
                        break;
                    case "length":
                        if (!string.IsNullOrEmpty(length.Text.Trim()))
                            length_in.Text = String.Format("{0:f2}", Convert.ToDouble(length.Text) / Convert.ToDouble(2.54));
                        break;
                    case "length_in":
                        if (!string.IsNullOrEmpty(length_in.Text.Trim()))
                            length.Text = String.Format("{0:f2}", Convert.ToDouble(length_in.Text) * Convert.ToDouble(2.54));
                        break;
                    case "height":
                        if (!string.IsNullOrEmpty(height.Text.Trim()))
                            height_in.Text = String.Format("{0:f2}", Convert.ToDouble(height.Text) / Convert.ToDouble(2.54));
                        break;
                    case "height_in":
                        if (!string.IsNullOrEmpty(height_in.Text.Trim()))
                            height.Text = String.Format("{0:f2}", Convert.ToDouble(height_in.Text) * Convert.ToDouble(2.54));
                        break;
                        #endregion
                }
            });
        }

        public void LoadData(DataRow row)
        {
            // The panel is filled from the row first. The block below then overrides the fields
            // that need splitting, formatting or unit conversion, and records the loaded values in
            // Tag.
            AppData.SetInputPanel(this.c1InputPanel1, row);

            this.InvokeAsync((c) =>
            {
                string[] arr = Convert.ToString(row["eng_keyword"]).Split(',');

                //사이즈
                width.Tag = "0.00";
                length.Tag = "0.00";
                height.Tag = "0.00";
                // Size is stored as "width=length=height" in centimetres, the same form saveData
                // writes. Without an '=' all three Tags stay "0.00".
                arr = Convert.ToString(row["size"]).Split('=');
                if (arr.Length > 1)
                {
                    // If a part is missing or is not a number, the empty catch stops at that
                    // point. Dimensions already read keep their values, and the later ones keep
                    // Tag "0.00".
                    try
                    {
                        //사이즈_가로
                        width.Tag = String.Format("{0:f2}", Convert.ToDouble(arr[0]));
                        width.Text = String.Format("{0:f2}", Convert.ToDouble(arr[0]));
                        // This converts from the name rather than from an event, because setting
                        // Text here raises no KeyUp or MouseUp.
                        unitConversion("width");

                        //사이즈_세로
                        length.Tag = String.Format("{0:f2}", Convert.ToDouble(arr[1]));
                        length.Text = String.Format("{0:f2}", Convert.ToDouble(arr[1]));
                        unitConversion("length");

                        //사이즈_높이
                        height.Tag = String.Format("{0:f2}", Convert.ToDouble(arr[2]));
                        height.Text = String.Format("{0:f2}", Convert.ToDouble(arr[2]));
                        unitConversion("height");
                    }
                    catch { }
                }

                //포장방법
                packMethod_B.Tag = Convert.ToString(row["pack_method"]);
                // Any stored value other than "박스", including an empty one, selects the envelope
                // option.
                if (Convert.ToString(row["pack_method"]) == "박스")
                {
                    packMethod_B.Checked = true;
                }
                else
                {
                    packMethod_E.Checked = true;
                }

                //국가코드
                if (string.IsNullOrEmpty(Convert.ToString(row["made_country"])))
                {
                    // Index 0 is the first entry after sorting by display name. Tag is left unset
                    // here, and Convert.ToString turns a null Tag into "" in HasChanges.
                    made_country.SelectedIndex = 0;
                }
                else
                {
                    // Tag keeps the stored code so HasChanges can tell whether the user picked
                    // another country.
                    made_country.Tag = Convert.ToString(row["made_country"]);
                    made_country.SelectedValue = Convert.ToString(row["made_country"]);
                }

                //무게
                weight.Tag = String.Format("{0:f2}", row["weight"]);
                weight.Text = String.Format("{0:f2}", row["weight"]);
                unitConversion("weight");
            });
        }

        /// <summary>
        /// Only the kg and cm boxes are saved. The lb and in boxes are for display and feed back
        /// into these through unitConversion.
        /// </summary>
        public void saveData(CommonData.DProdData prod)
        {
            //상품무게 (KG)
            prod.weight = weight.Text.Trim();

            //사이즈 (CM)
            prod.size = string.Format("{0}={1}={2}", width.Text.Trim(), length.Text.Trim(), height.Text.Trim());

            //전세계배송코드(HS CODE)
            prod.hs_code = hs_code.Text.Trim();

            //생산지국가
            prod.made_country = (made_country.SelectedOption != null) ? Convert.ToString(made_country.SelectedValue) : "";

            //포장방법
            prod.pack_method = packMethod_B.Checked == true ? "박스" : "봉투";
        }

        /// <summary>
        /// Returns one message per changed group; an empty list means nothing differs from what
        /// LoadData put in the Tags.
        /// </summary>
        public List<string>HasChanges()
        {
            List<string> chkArr = new List<string>();

            //생산지국가
            string org_country = (made_country.SelectedOption != null) ? Convert.ToString(made_country.SelectedValue) : "";
            // An empty selection compares as "", matching the placeholder key that saveData would
            // store.
            if (Convert.ToString(this.made_country.Tag) != org_country) chkArr.Add(AppData.GetChangedMsg("생산지국가"));

            // This is a string comparison, so "1.5" and "1.50" count as different even though the
            // values are equal.
            if (Convert.ToString(this.weight.Tag) != this.weight.Text) chkArr.Add(AppData.GetChangedMsg("상품무게"));
            if (Convert.ToString(this.width.Tag) != this.width.Text || Convert.ToString(this.length.Tag) != this.length.Text || Convert.ToString(this.height.Tag) != this.height.Text) chkArr.Add(AppData.GetChangedMsg("사이즈"));
            // This relies on LoadData having run, since packMethod_B.Tag is set only there and is
            // null before that. A change is reported only when the stored value was exactly "박스"
            // or "봉투". Any other stored value never reports a change.
            if(this.packMethod_B.Tag.ToString() == "박스" && packMethod_E.Checked == true ||this.packMethod_B.Tag.ToString() == "봉투" && packMethod_B.Checked == true) chkArr.Add(AppData.GetChangedMsg("포장방법"));
            return chkArr;
        }

        private void setListmade_country()
        {
            // Keys are the two-letter codes saved to made_country. Each key may appear only once,
            // because a duplicate key makes this initializer throw.
            Dictionary<string, string> dbMall = new Dictionary<string, string>()
            {
                { "", "--- 선택하세요 ---"},
                { "AD", "안도라"},
                { "AE", "아랍에미리트"},
                { "AF", "아프가니스탄"},
                { "AG", "앤티가 바부다"},
                { "AI", "앵귈라섬"},
                { "AL", "알바니아"},
                { "AM", "아르메니아"},
                { "AN", "네덜란드령앤틸리스제도"},
                { "AO", "앙골라"},
                { "AQ", "남극대륙"},
                { "AR", "아르헨티나"},
                { "AS", "아메리칸 사모아"},
                { "AT", "오스트리아"},
                { "AU", "오스트레일리아"},
                { "AW", "아루바"},
                { "AX", "올란드제도"},
                { "AZ", "아제르바이잔"},
                { "BA", "보스니아-헤르체고비나"},
                { "BB", "바베이도스"},
                { "BD", "방글라데시"},
                { "BE", "벨기에"},
                { "BF", "부르키나파소"},
                { "BG", "불가리아"},
                { "BH", "바레인"},
                { "BI", "부룬디"},
                { "BJ", "베냉"},
                { "BL", "파랑"},
                { "BM", "버뮤다"},
                { "BN", "브루나이"},
                { "BO", "볼리비아"},
                { "BQ", "네덜란드령 카리브"},
                { "BR", "브라질"},
                { "BS", "바하마"},
                { "BT", "부탄"},
                { "BV", "부베 섬"},
                { "BW", "보츠와나"},
                { "BY", "벨로루시"},
                { "BZ", "벨리즈"},
                { "CA", "캐나다"},
                { "CC", "코코스제도"},
                { "CD", "콩고민주공화국"},
                { "CF", "중앙아프리카공화국"},
                { "CG", "콩고"},
                { "CH", "스위스"},
                { "CI", "코트디부아르"},
                { "CK", "쿡아일랜드"},
                { "CL", "칠레"},
                { "CM", "카메룬"},
                { "CN", "중국"},
                { "CO", "콜롬비아"},
                { "CR", "코스타리카"},
                { "CU", "쿠바"},
                { "CV", "카보베르데"},
                { "CW", "쿠라사우"},
                { "CX", "크리스마스섬"},
                { "CY", "키프로스"},
                { "CZ", "체코"},
                { "DE", "독일"},
                { "DJ", "지부티"},
                { "DK", "덴마크"},
                { "DM", "도미니카"},
                { "DO", "도미니카 공화국"},
                { "DZ", "알제리"},
                { "EC", "에콰도르"},
                { "EE", "에스토니아"},
                { "EG", "이집트"},
                { "EH", "서사하라"},
                { "ER", "에리트레아"},
                { "ES", "스페인"},
                { "ET", "에티오피아"},
                { "FI", "핀란드"},
                { "FJ", "피지"},
                { "FK", "포클랜드 제도"},
                { "FM", "미크로네시아"},
                { "FO", "페로 제도"},
                { "FR", "프랑스"},
                { "GA", "가봉"},
                { "GB", "영국"},
                { "GD", "그레나다"},
                { "GE", "그루지야"},
                { "GF", "프랑스령 기아나"},
                { "GG", "건지"},
                { "GH", "가나"},
                { "GI", "지브롤터"},
                { "GL", "그린란드"},
                { "GM", "감비아"},
                { "GN", "기니"},
                { "GP", "과들루프"},
                { "GQ", "적도 기니"},
                { "GR", "그리스"},
                { "GS", "사우스조지아 사우스샌드위치 제도"},
                { "GT", "과테말라"},
                { "GU", "괌"},
                { "GW", "기니비사우"},
                { "GY", "가이아나"},
                { "HK", "홍콩"},
                { "HM", "허드와 맥도널드제도"},
                { "HN", "온두라스"},
                { "HR", "크로아티아"},
                { "HT", "아이티"},
                { "HU", "헝가리"},
                { "IC", "카나리아 제도"},
                { "ID", "인도네시아"},
                { "IE", "아일랜드"},
                { "IL", "이스라엘"},
                { "IM", "맨섬"},
                { "IN", "인도"},
                { "IO", "영국령 인도양 지역"},
                { "IQ", "이라크"},
                { "IR", "이란"},
                { "IS", "아이슬란드"},
                { "IT", "이탈리아"},
                { "JE", "저지"},
                { "JM", "자메이카"},
                { "JO", "요르단"},
                { "JP", "일본"},
                { "KE", "케냐"},
                { "KG", "키르기스스탄"},
                { "KH", "캄보디아"},
                { "KI", "키리바시"},
                { "KM", "코모로"},
                { "KN", "세인트키츠네비스"},
                { "KP", "북한"},
                { "KR", "한국"},
                { "KV", "코소보"},
                { "KW", "쿠웨이트"},
                { "KY", "케이맨 제도"},
                { "KZ", "카자흐스탄"},
                { "LA", "라오스"},
                { "LB", "레바논"},
                { "LC", "세인트 루시아"},
                { "LI", "리히텐슈타인"},
                { "LK", "스리랑카"},
                { "LR", "라이베리아"},
                { "LS", "레소토"},
                { "LT", "리투아니아"},
                { "LU", "룩셈부르크"},
                { "LV", "라트비아"},
                { "LY", "리비아"},
                { "MA", "모로코"},
                { "MC", "모나코"},
                { "MD", "몰도바"},
                { "ME", "몬테네그로"},
                { "MF", "세인트마틴 프랑스령"},
                { "MG", "마다가스카르"},
                { "MH", "마셜 제도"},
                { "MK", "마케도니아"},
                { "ML", "말리"},
                { "MM", "미얀마"},
                { "MN", "몽골"},
                { "MO", "마카오"},
                { "MP", "북마리아나 제도"},
                { "MQ", "마르티니크"},
                { "MR", "마우레타니아"},
                { "MS", "몬세라트"},
                { "MT", "몰타"},
                { "MU", "모리셔스"},
                { "MV", "몰디브"},
                { "MW", "말라위"},
                { "MX", "멕시코"},
                { "MY", "말레이시아"},
                { "MZ", "모잠비크"},
                { "NA", "나미비아"},
                { "NC", "뉴칼레도니아"},
                { "NE", "니제르"},
                { "NF", "노포크 섬"},
                { "NG", "나이지리아"},
                { "NI", "니카라과"},
                { "NL", "네덜란드"},
                { "NO", "노르웨이"},
                { "NP", "네팔"},
                { "NR", "나우루"},
                { "NT", "사우디-K"},
                { "NU", "니우에"},
                { "NZ", "뉴질랜드"},
                { "OM", "오만"},
                { "PA", "파나마"},
                { "PE", "페루"},
                { "PF", "프랑스령 폴리네시아"},
                { "PG", "파푸아뉴기니"},
                { "PH", "필리핀"},
                { "PK", "파키스탄"},
                { "PL", "폴란드"},
                { "PM", "쌍비에르에미클롱"},
                { "PN", "핏케언"},
                { "PR", "푸에르토리코"},
                { "PS", "팔레스타인"},
                { "PT", "포르투갈"},
                { "PW", "팔라우"},
                { "PY", "파라과이"},
                { "QA", "카타르"},
                { "RE", "리유니언 섬"},
                { "RO", "루마니아"},
                { "RS", "세르비아"},
                { "RU", "러시아"},
                { "RW", "르완다"},
                { "SA", "사우디아라비아"},
                { "SB", "솔로몬 제도"},
                { "SC", "세이셸"},
                { "SD", "수단"},
                { "SE", "스웨덴"},
                { "SG", "싱가포르"},
                { "SH", "세인트헬레나"},
                { "SI", "슬로베니아"},
                { "SJ", "스발바르"},
                { "SK", "슬로바키아"},
                { "SL", "시에라리온"},
                { "SM", "산마리노"},
                { "SN", "세네갈"},
                { "SO", "소말리아"},
                { "SR", "수리남"},
                { "SS", "남수단"},
                { "ST", "상투메 프린시페"},
                { "SV", "엘살바도르"},
                { "SX", "세인트 마르텐(네덜란드령)"},
                { "SY", "시리아"},
                { "SZ", "스와질란드"},
                { "TC", "터크스 케이커스 제도"},
                { "TD", "차드"},
                { "TF", "프랑스령 남부지역"},
                { "TG", "토고"},
                { "TH", "태국"},
                { "TJ", "타지키스탄"},
                { "TK", "토켈라우 제도"},
                { "TL", "동티모르"},
                { "TM", "투르크메니스탄"},
                { "TN", "튀니지"},
                { "TO", "통가"},
                { "TP", "티모르"},
                { "TR", "터키"},
                { "TT", "트리니다드토바고"},
                { "TV", "투발루"},
                { "TW", "대만"},
                { "TZ", "탄자니아"},
                { "UA", "우크라이나"},
                { "UG", "우간다"},
                { "UM", "미국령 군소 제도"},
                { "US", "미국"},
                { "UY", "우르과이"},
                { "UZ", "우즈베키스탄"},
                { "VA", "바티칸"},
                { "VC", "세인트 빈센트"},
                { "VE", "베네수엘라"},
                { "VG", "버진아일랜드"},
                { "VI", "버진아일랜드 (미국령)"},
                { "VN", "베트남"},
                { "VU", "바누아투"},
                { "WF", "월리스 푸투나"},
                { "WS", "사모아"},
                { "XB", "보네르"},
                { "XC", "퀴라소"},
                { "XE", "신트외스타시우스섬"},
                { "XM", "세인트 마르텐"},
                { "YE", "예멘"},
                { "YT", "마요트"},
                { "ZA", "남아프리카공화국"},
                { "ZM", "잠비아"},
                { "ZW", "짐바브웨"}
            };

            // Entries are ordered by Korean display name, not by code. The BindingSource items are
            // KeyValuePairs, which is why the code is bound as "Key" and the name as "Value". The
            // "" key is the placeholder and is saved as an empty country.
            made_country.DataSource = new BindingSource(dbMall.OrderBy(o => o.Value).ToDictionary(o => o.Key, o => o.Value), null);
            made_country.ValueMember = "Key";
            made_country.DisplayMember = "Value";
        }
        #region  Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel1;
        private C1.Win.C1InputPanel.InputLabel inputLabel5;
        private C1.Win.C1InputPanel.InputLabel inputLabel6;
        private C1.Win.C1InputPanel.InputLabel inputLabel10;
        private C1.Win.C1InputPanel.InputComboBox made_country;
        private C1.Win.C1InputPanel.InputLabel inputLabel12;
        private C1.Win.C1InputPanel.InputLabel inputLabel13;
        private C1.Win.C1InputPanel.InputTextBox hs_code;
        private C1.Win.C1InputPanel.InputButton inputButton1;
        private C1.Win.C1InputPanel.InputLabel inputLabel20;
        private C1.Win.C1InputPanel.InputLabel inputLabel21;
        private C1.Win.C1InputPanel.InputNumericBox height;
        private C1.Win.C1InputPanel.InputNumericBox weight;
        private C1.Win.C1InputPanel.InputNumericBox weight_lb;
        private C1.Win.C1InputPanel.InputLabel inputLabel11;
        private C1.Win.C1InputPanel.InputLabel inputLabel26;
        private C1.Win.C1InputPanel.InputLabel inputLabel28;
        private C1.Win.C1InputPanel.InputNumericBox height_in;
        private C1.Win.C1InputPanel.InputLabel inputLabel27;
        private C1.Win.C1InputPanel.InputLabel inputLabel30;
        private C1.Win.C1InputPanel.InputLabel inputLabel31;
        private C1.Win.C1InputPanel.InputLabel inputLabel22;
        private C1.Win.C1InputPanel.InputRadioButton packMethod_B;
        private C1.Win.C1InputPanel.InputRadioButton packMethod_E;
        private C1.Win.C1InputPanel.InputLabel inputLabel7;
        private C1.Win.C1InputPanel.InputLabel inputLabel15;
        private C1.Win.C1InputPanel.InputLabel inputLabel16;
        private C1.Win.C1InputPanel.InputNumericBox width;
        private C1.Win.C1InputPanel.InputLabel inputLabel17;
        private C1.Win.C1InputPanel.InputNumericBox width_in;
        private C1.Win.C1InputPanel.InputLabel inputLabel25;
        private C1.Win.C1InputPanel.InputLabel inputLabel2;
        private C1.Win.C1InputPanel.InputLabel inputLabel18;
        private C1.Win.C1InputPanel.InputNumericBox length;
        private C1.Win.C1InputPanel.InputLabel inputLabel19;
        private C1.Win.C1InputPanel.InputNumericBox length_in;
        private C1.Win.C1InputPanel.InputLabel inputLabel29;
        private C1.Win.C1InputPanel.InputLabel inputLabel3;
        private C1.Win.C1InputPanel.InputLabel inputLabel8;
        private C1.Win.C1InputPanel.InputLabel inputLabel9;
        private C1.Win.C1InputPanel.InputLabel inputLabel24;
        private C1.Win.C1InputPanel.InputLabel inputLabel14;
        private C1.Win.C1InputPanel.InputLabel inputLabel23;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.c1InputPanel1 = new global::C1.Win.C1InputPanel.C1InputPanel();
            this.inputLabel10 = new global::C1.Win.C1InputPanel.InputLabel();
            this.made_country = new global::C1.Win.C1InputPanel.InputComboBox();
            this.inputLabel22 = new global::C1.Win.C1InputPanel.InputLabel();
            this.packMethod_B = new global::C1.Win.C1InputPanel.InputRadioButton();
            this.packMethod_E = new global::C1.Win.C1InputPanel.InputRadioButton();
            this.inputLabel7 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel12 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel24 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel13 = new global::C1.Win.C1InputPanel.InputLabel();
            this.hs_code = new global::C1.Win.C1InputPanel.InputTextBox();
            this.inputButton1 = new global::C1.Win.C1InputPanel.InputButton();
            this.inputLabel15 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel16 = new global::C1.Win.C1InputPanel.InputLabel();
            this.width = new global::C1.Win.C1InputPanel.InputNumericBox();
            this.inputLabel17 = new global::C1.Win.C1InputPanel.InputLabel();
            this.width_in = new global::C1.Win.C1InputPanel.InputNumericBox();
            this.inputLabel25 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel5 = new global::C1.Win.C1InputPanel.InputLabel();
            this.weight = new global::C1.Win.C1InputPanel.InputNumericBox();
            this.inputLabel6 = new global::C1.Win.C1InputPanel.InputLabel();
            this.weight_lb = new global::C1.Win.C1InputPanel.InputNumericBox();
            this.inputLabel11 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel2 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel18 = new global::C1.Win.C1InputPanel.InputLabel();
            this.length = new global::C1.Win.C1InputPanel.InputNumericBox();
            this.inputLabel19 = new global::C1.Win.C1InputPanel.InputLabel();
            this.length_in = new global::C1.Win.C1InputPanel.InputNumericBox();
            this.inputLabel29 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel26 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel28 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel3 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel20 = new global::C1.Win.C1InputPanel.InputLabel();
            this.height = new global::C1.Win.C1InputPanel.InputNumericBox();
            this.inputLabel21 = new global::C1.Win.C1InputPanel.InputLabel();
            this.height_in = new global::C1.Win.C1InputPanel.InputNumericBox();
            this.inputLabel27 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel30 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel31 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel8 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel9 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel14 = new global::C1.Win.C1InputPanel.InputLabel();
            this.inputLabel23 = new global::C1.Win.C1InputPanel.InputLabel();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // c1InputPanel1
            // 
            this.c1InputPanel1.BorderColor = System.Drawing.Color.Black;
            this.c1InputPanel1.ChildSpacing = new System.Drawing.Size(4, 8);
            this.c1InputPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1InputPanel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1InputPanel1.Items.Add(this.inputLabel10);
            this.c1InputPanel1.Items.Add(this.made_country);
            this.c1InputPanel1.Items.Add(this.inputLabel22);
            this.c1InputPanel1.Items.Add(this.packMethod_B);
            this.c1InputPanel1.Items.Add(this.packMethod_E);
            this.c1InputPanel1.Items.Add(this.inputLabel7);
            this.c1InputPanel1.Items.Add(this.inputLabel12);
            this.c1InputPanel1.Items.Add(this.inputLabel24);
            this.c1InputPanel1.Items.Add(this.inputLabel13);
            this.c1InputPanel1.Items.Add(this.hs_code);
            this.c1InputPanel1.Items.Add(this.inputButton1);
            this.c1InputPanel1.Items.Add(this.inputLabel15);
            this.c1InputPanel1.Items.Add(this.inputLabel16);
            this.c1InputPanel1.Items.Add(this.width);
            this.c1InputPanel1.Items.Add(this.inputLabel17);
            this.c1InputPanel1.Items.Add(this.width_in);
            this.c1InputPanel1.Items.Add(this.inputLabel25);
            this.c1InputPanel1.Items.Add(this.inputLabel5);
            this.c1InputPanel1.Items.Add(this.weight);
            this.c1InputPanel1.Items.Add(this.inputLabel6);
            this.c1InputPanel1.Items.Add(this.weight_lb);
            this.c1InputPanel1.Items.Add(this.inputLabel11);
            this.c1InputPanel1.Items.Add(this.inputLabel2);
            this.c1InputPanel1.Items.Add(this.inputLabel18);
            this.c1InputPanel1.Items.Add(this.length);
            this.c1InputPanel1.Items.Add(this.inputLabel19);
            this.c1InputPanel1.Items.Add(this.length_in);
            this.c1InputPanel1.Items.Add(this.inputLabel29);
            this.c1InputPanel1.Items.Add(this.inputLabel26);
            this.c1InputPanel1.Items.Add(this.inputLabel28);
            this.c1InputPanel1.Items.Add(this.inputLabel3);
            this.c1InputPanel1.Items.Add(this.inputLabel20);
            this.c1InputPanel1.Items.Add(this.height);
            this.c1InputPanel1.Items.Add(this.inputLabel21);
            this.c1InputPanel1.Items.Add(this.height_in);
            this.c1InputPanel1.Items.Add(this.inputLabel27);
            this.c1InputPanel1.Items.Add(this.inputLabel30);
            this.c1InputPanel1.Items.Add(this.inputLabel31);
            this.c1InputPanel1.Location = new System.Drawing.Point(0, 0);
            this.c1InputPanel1.Name = "c1InputPanel1";
            this.c1InputPanel1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.c1InputPanel1.Size = new System.Drawing.Size(970, 180);
            this.c1InputPanel1.TabIndex = 0;
            this.c1InputPanel1.VisualStyle = global::C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
            // 
            // inputLabel10
            // 
            this.inputLabel10.HorizontalAlign = global::C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel10.Name = "inputLabel10";
            this.inputLabel10.Text = "생산지국가(통관용) : ";
            this.inputLabel10.ToolTipText = "대표상품의 생산지국가 코드를 입력해주십시오.";
            this.inputLabel10.Width = 120;
            // 
            // made_country
            // 
            this.made_country.Break = global::C1.Win.C1InputPanel.BreakType.None;
            this.made_country.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.made_country.Name = "made_country";
            this.made_country.Width = 147;
            // 
            // inputLabel22
            // 
            this.inputLabel22.HorizontalAlign = global::C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel22.Name = "inputLabel22";
            this.inputLabel22.Text = "포장방법 : ";
            this.inputLabel22.ToolTipText = "상품의 포장방법을 선택해주십시오.";
            this.inputLabel22.Width = 120;
            // 
            // packMethod_B
            // 
            this.packMethod_B.Break = global::C1.Win.C1InputPanel.BreakType.None;
            this.packMethod_B.Name = "packMethod_B";
            this.packMethod_B.Text = "박스";
            // 
            // packMethod_E
            // 
            this.packMethod_E.Name = "packMethod_E";
            this.packMethod_E.Text = "봉투";
            // 
            // inputLabel7
            // 
            this.inputLabel7.HorizontalAlign = global::C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel7.Name = "inputLabel7";
            this.inputLabel7.Width = 120;
            // 
            // inputLabel12
            // 
            this.inputLabel12.Break = global::C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel12.Name = "inputLabel12";
            this.inputLabel12.Text = "※ 대표상품의 생산지국가를 선택하시면 됩니다.";
            // 
            // inputLabel24
            // 
            this.inputLabel24.Break = global::C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel24.Height = 10;
            this.inputLabel24.Name = "inputLabel24";
            this.inputLabel24.Width = 503;
            // 
            // inputLabel13
            // 
            this.inputLabel13.HorizontalAlign = global::C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel13.Name = "inputLabel13";
            this.inputLabel13.Text = "전세계배송코드 : ";
            this.inputLabel13.ToolTipText = "해외현지 통관용으로 신고되는 HSCode 를 입력해주십시오.";
            this.inputLabel13.Width = 120;
            // 
            // hs_code
            // 
            this.hs_code.Break = global::C1.Win.C1InputPanel.BreakType.None;
            this.hs_code.Name = "hs_code";
            this.hs_code.Width = 147;
            // 
            // inputButton1
            // 
            this.inputButton1.Break = global::C1.Win.C1InputPanel.BreakType.None;
            this.inputButton1.Name = "inputButton1";
            this.inputButton1.Text = "HS코드 다운로드";
            this.inputButton1.Width = 138;
            this.inputButton1.Click += new System.EventHandler(this.inputButton1_Click);
            // 
            // inputLabel15
            // 
            this.inputLabel15.HorizontalAlign = global::C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel15.Name = "inputLabel15";
            this.inputLabel15.Text = "사이즈 : ";
            this.inputLabel15.ToolTipText = "대표상품의 사이즈를 입력해주십시오.";
            this.inputLabel15.Width = 130;
            // 
            // inputLabel16
            // 
            this.inputLabel16.HorizontalAlign = global::C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel16.Name = "inputLabel16";
            this.inputLabel16.Text = "가로 ";
            this.inputLabel16.Width = 30;
            // 
            // width
            // 
            this.width.Break = global::C1.Win.C1InputPanel.BreakType.None;
            this.width.DecimalPlaces = 2;
            this.width.Format = "f";
            this.width.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.width.Name = "width";
            this.width.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.width.KeyUp += new System.Windows.Forms.KeyEventHandler(cm2in);
            this.width.MouseUp += new System.Windows.Forms.MouseEventHandler(cm2in);
            // 
            // inputLabel17
            // 
            this.inputLabel17.Name = "inputLabel17";
            this.inputLabel17.Text = " cm(센티미터) <-> ";
            this.inputLabel17.Width = 105;
            // 
            // width_in
            // 
            this.width_in.Break = global::C1.Win.C1InputPanel.BreakType.None;
            this.width_in.DecimalPlaces = 2;
            this.width_in.Format = "f";
            this.width_in.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.width_in.Name = "width_in";
            this.width_in.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.width_in.KeyUp += new System.Windows.Forms.KeyEventHandler(cm2in);
            this.width_in.MouseUp += new System.Windows.Forms.MouseEventHandler(cm2in);
            // 
            // inputLabel25
            // 
            this.inputLabel25.Break = global::C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel25.Name = "inputLabel25";
            this.inputLabel25.Text = "in(인치)";
            // 
            // inputLabel5
            // 
            this.inputLabel5.HorizontalAlign = global::C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel5.Name = "inputLabel5";
            this.inputLabel5.Text = "상품무게 : ";
            this.inputLabel5.ToolTipText = "해외판매 상품에 대한 무게를 입력하십시오.<br>\r\n※   HS코드란 세계무역기구 (WTO) 및 세계관세기구 (WCO)" +
    " 가 무역통계 및 관세분류의 목적상 수출입 상품을 숫자코드로 분류화한 것으로, 수입시 세금부과의 수출품의 통제 및 통계를 위한" +
    " 중요한 분류법입니다. <br>\r\n※   해외배송시 통관용으로 반드시 필요한 항목입니다.";
            this.inputLabel5.Width = 120;
            // 
            // weight
            // 
            this.weight.Break = global::C1.Win.C1InputPanel.BreakType.None;
            this.weight.DecimalPlaces = 2;
            this.weight.Format = "f";
            this.weight.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.weight.Name = "weight";
            this.weight.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.weight.Width = 65;
            this.weight.KeyUp += new System.Windows.Forms.KeyEventHandler(kg2Pound);
            this.weight.MouseUp += new System.Windows.Forms.MouseEventHandler(kg2Pound);
            // 
            // inputLabel6
            // 
            this.inputLabel6.Name = "inputLabel6";
            this.inputLabel6.Text = "kg(킬로그램) <->";
            // 
            // weight_lb
            // 
            this.weight_lb.Break = global::C1.Win.C1InputPanel.BreakType.None;
            this.weight_lb.DecimalPlaces = 2;
            this.weight_lb.Format = "f";
            this.weight_lb.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.weight_lb.Name = "weight_lb";
            this.weight_lb.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.weight_lb.Width = 65;
            this.weight_lb.KeyUp += new System.Windows.Forms.KeyEventHandler(kg2Pound);
            this.weight_lb.MouseUp += new System.Windows.Forms.MouseEventHandler(kg2Pound);
            // 
            // inputLabel11
            // 
            this.inputLabel11.Name = "inputLabel11";
            this.inputLabel11.Text = "lb(파운드)";
            // 
            // inputLabel2
            // 
            this.inputLabel2.HorizontalAlign = global::C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel2.Name = "inputLabel2";
            this.inputLabel2.Width = 124;
            // 
            // inputLabel18
            // 
            this.inputLabel18.HorizontalAlign = global::C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel18.Name = "inputLabel18";
            this.inputLabel18.Text = "세로 ";
            this.inputLabel18.Width = 30;
            // 
            // length
            // 
            this.length.Break = global::C1.Win.C1InputPanel.BreakType.None;
            this.length.DecimalPlaces = 2;
            this.length.Format = "f";
            this.length.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.length.Name = "length";
            this.length.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.length.KeyUp += new System.Windows.Forms.KeyEventHandler(cm2in);
            this.length.MouseUp += new System.Windows.Forms.MouseEventHandler(cm2in);
            // 
            // inputLabel19
            // 
            this.inputLabel19.Name = "inputLabel19";
            this.inputLabel19.Text = " cm(센티미터) <-> ";
            this.inputLabel19.Width = 105;
            // 
            // length_in
            // 
            this.length_in.Break = global::C1.Win.C1InputPanel.BreakType.None;
            this.length_in.DecimalPlaces = 2;
            this.length_in.Format = "f";
            this.length_in.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.length_in.Name = "length_in";
            this.length_in.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.length_in.KeyUp += new System.Windows.Forms.KeyEventHandler(cm2in);
            this.length_in.MouseUp += new System.Windows.Forms.MouseEventHandler(cm2in);
            // 
            // inputLabel29
            // 
            this.inputLabel29.Break = global::C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel29.Name = "inputLabel29";
            this.inputLabel29.Text = "in(인치)";
            // 
            // inputLabel26
            // 
            this.inputLabel26.Name = "inputLabel26";
            this.inputLabel26.Width = 48;
            // 
            // inputLabel28
            // 
            this.inputLabel28.Name = "inputLabel28";
            this.inputLabel28.Text = "※ 숫자로 소수점 2째 자리까지만 입력이 가능하며 kg로 저장됩니다.";
            this.inputLabel28.Width = 371;
            // 
            // inputLabel3
            // 
            this.inputLabel3.HorizontalAlign = global::C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel3.Name = "inputLabel3";
            this.inputLabel3.Width = 120;
            // 
            // inputLabel20
            // 
            this.inputLabel20.HorizontalAlign = global::C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel20.Name = "inputLabel20";
            this.inputLabel20.Text = "높이 ";
            this.inputLabel20.Width = 30;
            // 
            // height
            // 
            this.height.Break = global::C1.Win.C1InputPanel.BreakType.None;
            this.height.DecimalPlaces = 2;
            this.height.Format = "f";
            this.height.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.height.Name = "height";
            this.height.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.height.KeyUp += new System.Windows.Forms.KeyEventHandler(cm2in);
            this.height.MouseUp += new System.Windows.Forms.MouseEventHandler(cm2in);
            // 
            // inputLabel21
            // 
            this.inputLabel21.Name = "inputLabel21";
            this.inputLabel21.Text = " cm(센티미터) <-> ";
            this.inputLabel21.Width = 105;
            // 
            // height_in
            // 
            this.height_in.Break = global::C1.Win.C1InputPanel.BreakType.None;
            this.height_in.DecimalPlaces = 2;
            this.height_in.Format = "f";
            this.height_in.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.height_in.Name = "height_in";
            this.height_in.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.height_in.KeyUp += new System.Windows.Forms.KeyEventHandler(cm2in);
            this.height_in.MouseUp += new System.Windows.Forms.MouseEventHandler(cm2in);
            // 
            // inputLabel27
            // 
            this.inputLabel27.Break = global::C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel27.Name = "inputLabel27";
            this.inputLabel27.Text = "in(인치)";
            // 
            // inputLabel30
            // 
            this.inputLabel30.Name = "inputLabel30";
            this.inputLabel30.Width = 545;
            // 
            // inputLabel31
            // 
            this.inputLabel31.Name = "inputLabel31";
            this.inputLabel31.Text = "※ 숫자로 소수점 2째 자리까지만 입력이 가능하며 cm 로 저장됩니다.";
            // 
            // inputLabel8
            // 
            this.inputLabel8.HorizontalAlign = global::C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel8.Name = "inputLabel8";
            this.inputLabel8.Width = 120;
            // 
            // inputLabel9
            // 
            this.inputLabel9.HorizontalAlign = global::C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel9.Name = "inputLabel9";
            this.inputLabel9.Width = 120;
            // 
            // inputLabel14
            // 
            this.inputLabel14.HorizontalAlign = global::C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel14.Name = "inputLabel14";
            this.inputLabel14.Width = 120;
            // 
            // inputLabel23
            // 
            this.inputLabel23.HorizontalAlign = global::C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel23.Name = "inputLabel23";
            this.inputLabel23.Width = 128;
            // 
            // TabProdPlusDefaultInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.c1InputPanel1);
            this.Name = "TabProdPlusDefaultInfo";
            this.Size = new System.Drawing.Size(970, 180);
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
