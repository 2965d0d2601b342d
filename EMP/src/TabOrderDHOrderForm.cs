/*
 * Edits one stored waybill print form, keyed by the row number passed to the constructor. The
 * constructor fills every choice list first: the installed printers, paper formats for the courier
 * in AppData.UseDeliverName plus any fetched from the web service, and the sort, split and masking
 * options. Only then does LoadForm copy the stored row into the controls. Saving checks the inputs
 * for that courier and checks the account ID over HTTP. It then writes a column-to-value
 * dictionary as an update (pk > 0) or an insert, refreshes the shared courier lists on a
 * background thread and closes with DialogResult.OK.
 */
using DALROZA;
using CommonData;
using CommonLib;
using EMP.emp_omp.kr.co.fenralix.amp;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace EMP
{
	public class TabOrderDHOrderForm : Form
	{
		/// <summary>
		/// Backing field for the lazily created database wrapper behind the m property; it stays
		/// null until m is first read.
		/// </summary>
		private BeatMysql _m;

		/// <summary>
		/// Row number of the form being edited; a value of 0 or less makes the save path insert a
		/// new row instead of updating.
		/// </summary>
		private int pk;

		private IContainer components;

		private Button button5;

		private Button CancelBT;

		private Label label3;

		private TextBox FormTitle;

		private GroupBox groupBox1;

		private GroupBox groupBox3;

		private TextBox DelivText2;

		private Label label9;

		private Label label10;

		private GroupBox groupBox4;

		private Label label11;

		private CheckBox DelivAutoFree;

		private BeatComboBox PrinterName;

		private Label label5;

		private BeatComboBox PaperName;

		private Label label2;

		private Panel panel1;

		private Label label23;

		private TextBox SenderAddress2;

		private TextBox SenderAddress;

		private Label label22;

		private Label label21;

		private TextBox SenderTel;

		private Label label20;

		private TextBox SenderName;

		private Label label19;

		private Label label24;

		private Button button1;

		private Label label25;

		private NumericUpDown PriceText;

		private BeatComboBox JejuType;

		private Label label29;

		private Label label28;

		private BeatComboBox DelivText1;

		private MaskedTextBox SenderZip;

		private TextBox DelivAutoPrice;

		private Label label30;

		private TextBox DirectReplace;

		private Label label31;

		private GroupBox groupBox2;

		private LinkLabel linkLabel1;

		private Button button6;

		private Label label8;

		private BeatComboBox glist3;

		private Label label6;

		private Label label7;

		private BeatComboBox glist4;

		private Label label32;

		private GroupBox groupBox5;

		private BeatComboBox SplitPrintOptCntPerPage;

		private BeatComboBox OrderPrintOpt;

		private LinkLabel linkLabel5;

		private LinkLabel linkLabel4;

		private LinkLabel linkLabel3;

		private BeatComboBox GroupPrintOpt;

		private CheckBox OrderPrintOptUse;

		private CheckBox GroupPrintOptUse;

		private CheckBox SplitPrintOptUse;

		private Label label35;

		private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;

		private LinkLabel linkLabel2;

		private LinkLabel linkLabel6;

		private BeatComboBox MaskingPrintOpt;

		private LinkLabel linkLabel7;

		private CheckBox MaskingPrintOptUse;

		private Panel panel2;

		private GroupBox groupBox6;

		private Panel panel3;

		private NumericUpDown CalDvCdPrice;

		private Label label16;

		private Label label37;

		private Label label13;

		private BeatComboBox CodYN;

		private Label label36;

		private Label label12;

		private BeatComboBox CalDvCd;

		private Label label1;

		private BeatComboBox senderBoxType;

		private NumericUpDown BoxText;

		private Label label26;

		private Label label27;

		private Label label18;

		private Label label17;

		private BeatComboBox OrderType;

		private Label label15;

		private TextBox PW;

		private Label label14;

		private TextBox ID;

		private Label label4;

		private Panel panel4;

		private BeatComboBox hanjin_boxType;

		private NumericUpDown hanjin_boxText;

		private Label label45;

		private Label label46;

		private Label label47;

		private BeatComboBox hanjin_delivType;

		private Label label48;

		private TextBox hanjin_PW;

		private Label label49;

		private TextBox hanjin_ID;

		private Label label50;

		private BeatComboBox delivComp;

		private Label label38;

		private Label label39;

		private BeatComboBox dosuType;

		private Label label34;

		private Label label33;

		private Label label43;

		private Label label42;

		private Label label41;

		private Label label40;

		private Label label44;

		private LinkLabel linkLabel8;

		private Panel panel5;

		private TextBox epost_PW;

		private Label label61;

		private TextBox epost_ID;

		private Label label62;

		private TextBox epost_volume;

		private Label label51;

		private TextBox epost_weight;

		private Label label52;

		private BeatComboBox epost_print_option;

		private Label label53;

		private TextBox epost_hostnation;

		private Label label54;

		public DataTable SrcFieldMaster
		{
			get;
			set;
		}

		public DataTable SrcField
		{
			get;
			set;
		}

		public DataTable DecField
		{
			get;
			set;
		}

		public DataTable FormatList
		{
			get;
			set;
		}

		/// <summary>
		/// Builds the wrapper on first use from the user's connection and reports server errors
		/// through AppData.ShowServerError. Any exception while building it is swallowed and null
		/// is returned, so callers must expect null.
		/// </summary>
		private BeatMysql m
		{
			get
			{
				try
				{
					if (this._m == null)
					{
						this._m = new BeatMysql(AppData.User.UserConn, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
					}
					return this._m;
				}
				catch
				{
				}
				return null;
			}
		}

		/// <summary>
		/// Table holding the print forms; the constructor sets it to AppData.TB_PrintDelivForm, and
		/// every query and write here goes through it.
		/// </summary>
		public string TableName
		{
			get;
			set;
		}

		public TabOrderDHOrderForm(int pk)
		{
			this.InitializeComponent();
			this.TableName = AppData.TB_PrintDelivForm;
			this.pk = pk;
			// A single dictionary variable is reused for each list; a new instance is created
			// before each combo box gets its key-to-display map.
			Dictionary<string, string> choices = new Dictionary<string, string>();
			// The two fixed keys come first so that the installed-printer loop can skip a printer
			// whose name equals one of them.
			choices.Add("기본프린터", "기본프린터 (시스템 기본프린터)");
			choices.Add("인쇄시묻기", "인쇄시 묻기");
			foreach (string printerName in PrinterSettings.InstalledPrinters)
			{
				if (!choices.ContainsKey(printerName))
				{
					choices.Add(printerName, printerName);
				}
			}
			this.PrinterName.SetDataTable(choices);
			choices = new Dictionary<string, string>();
			// AppData.UseDeliverName picks the one courier offered in delivComp and the window
			// title. In the epost branch the link that would show the paper-setup guide is hidden,
			// and linkLabel8 moves left to its X position to close the gap.
			if (AppData.UseDeliverName.Equals("CJ대한통운"))
			{
				choices.Add("CJ대한통운", "CJ대한통운");
				this.Text = "CJ대한통운 송장 양식 편집";
			}
			else if (AppData.UseDeliverName.Equals("우체국택배"))
			{
				choices.Add("우체국택배", "우체국택배");
				this.Text = "우체국택배 송장 양식 편집";
				this.linkLabel6.Visible = false;
				this.linkLabel8.Location = new System.Drawing.Point(this.linkLabel6.Location.X, this.linkLabel8.Location.Y);
			}
			else
			{
				choices.Add("한진택배", "한진택배");
				this.Text = "한진택배 송장 양식 편집";
			}
			this.delivComp.SetDataTable(choices);
			// Called by hand with null arguments so the courier-specific panel is shown or hidden
			// before the form is displayed; the handler ignores its arguments.
			this.delivComp_SelectedIndexChanged(null, null);
			choices = new Dictionary<string, string>();
			// Built-in paper formats per courier; their keys are the prefixes that button5_Click
			// later checks to decide whether advanced print options are allowed.
			if (AppData.UseDeliverName.Equals("CJ대한통운"))
			{
				choices.Add("BasicC1 EV4D 가로표준 2015", "[기본] EV4D 가로표준(주소약칭)");
				choices.Add("BasicC1 EV4D 가로표준 단 2015", "[기본] EV4D 가로표준 3단(주소약칭)");
				choices.Add("BasicC1 EV4D 가로표준 소형", "[기본] EV4D 가로표준 소형");
				choices.Add("BasicC1 ARGOX 가로표준 2015", "[기본] ARGOX 가로표준(주소약칭)");
				choices.Add("BasicC1 ARGOX 가로표준 3단 2015", "[기본] ARGOX 가로표준 3단(주소약칭)");
				choices.Add("BasicC1 ARGOX 가로표준 소형", "[기본] ARGOX 가로표준 소형");
				choices.Add("BasicC1 BIXOLON 가로표준 2015", "[기본] BIXOLON 가로표준(주소약칭)");
				choices.Add("BasicC1 BIXOLON 가로표준 3단 2015", "[기본] BIXOLON 가로표준 3단(주소약칭)");
				choices.Add("BasicC1 BIXOLON 가로표준 소형", "[기본] BIXOLON 가로표준 소형");
				choices.Add("BasicC1 A4 가로표준 2015", "[기본] 일반프린터 A4 가로표준(주소약칭)");
				choices.Add("BasicC1 A4 가로표준 2017", "[기본] 일반프린터 A4 가로표준(3단)");
				choices.Add("BasicC1 A4 가로표준 5인치", "[기본] 일반프린터 가로표준 5인치");
			}
			else if (AppData.UseDeliverName.Equals("우체국택배"))
			{
				choices.Add("Epost New B", "[기본] 우체국택배 신형 B형");
				choices.Add("Epost New C", "[기본] 우체국택배 신형 C형");
				choices.Add("Epost New A4", "[기본] 우체국택배 A4 신형 3면식 운송장");
			}
			else
			{
				choices.Add("HJ BasicC1 BIXOLON 가로표준 2016", "[기본] BIXOLON 가로표준(NS형)");
				choices.Add("HJ BasicC1 BIXOLON A4 표준 2016", "[기본] 일반프린터 A4 가로표준");
			}
			try
			{
				List<Dictionary<string, string>> formats = new List<Dictionary<string, string>>();
				using (EMP_OMPService ompService = new EMP_OMPService())
				{
					ompService.CookieContainer = AppData.AmpWeb.CookieContainer;
					ompService.Timeout = 60000;
					// Fetches every extra format for this user within a 60-second timeout and
					// decodes it into a list of dictionaries, each with "code" and "name" keys.
					formats = AppUtils.JsonDecodePHP(ompService.GetFXDetailFormat(AppData.User.AMPKey, AppData.User.ProgramCode, "ALL"));
				}
				foreach (Dictionary<string, string> format in formats)
				{
					// Keys already present are skipped, so a built-in entry keeps its label. For
					// the hanjin courier only codes containing "C1H" are added. For the others a
					// code is added when it contains "C1D" or any capital "E".
					if (!choices.ContainsKey(format["code"]))
					{
						if (AppData.UseDeliverName == "한진택배")
						{
							if (format["code"].Contains("C1H"))
							{
								choices.Add(format["code"], format["name"]);
							}
						}
						else if (format["code"].Contains("C1D") || format["code"].Contains("E"))
						{
							choices.Add(format["code"], format["name"]);
						}
					}
				}
			}
			catch (Exception)
			{
			}
			this.PaperName.SetDataTable(choices);
			choices = new Dictionary<string, string>();
			choices.Add("NONE", "사용안함");
			choices.Add("BYMALL", "쇼핑몰 별로 그룹지어서 인쇄합니다.");
			choices.Add("BYDELIVMETHOD", "배송방법 별로 그룹지어서 인쇄합니다.");
			this.GroupPrintOpt.SetDataTable(choices);
			choices = new Dictionary<string, string>();
			choices.Add("NONE", "사용안함");
			choices.Add("BYWDATE", "주문 수집일이 빠른 순서대로");
			choices.Add("BYCDATE", "주문 결제일이 빠른 순서대로");
			choices.Add("BYODATE", "주문 주문일이 빠른 순서대로");
			choices.Add("BYITEMSQTY", "구매수량 합계가 많은 사람 순서대로");
			choices.Add("BYITEMSCOUNT", "구매품목수가 많은 사람 순서대로");
			choices.Add("BYPRICE", "구매 총액이 높은 사람 순서대로");
			choices.Add("BYFIRSTITEMNAME", "첫번째 구매상품의 가나다순 + 그 안에서 총 수량이 많은 순서대로");
			choices.Add("BYFIRSTITEMNAMEASC", "첫번째 구매상품의 가나다순 + 그 안에서 총 수량이 적은 순서대로");
			choices.Add("BYFIRSTOPTNAME", "첫번째 상품 옵션명의 가나다순 + 그 안에서 총 수량이 많은 순서대로");
			choices.Add("BYFIRSTOPTNAMEASC", "첫번째 상품 옵션명의 가나다순 + 그 안에서 총 수량이 적은 순서대로");
			choices.Add("BYQTYPOWER1", "품목수 많은순 + 총수량 많은 순 + 첫째 상품명 가나다순");
			choices.Add("BYQTYPOWER1ASC", "품목수 적은순 + 총수량 적은 순 + 첫째 상품명 가나다순");
			choices.Add("BYQTYPOWER2", "품목수 많은순 + 총수량 많은 순 + 첫째 옵션명 가나다순");
			choices.Add("BYQTYPOWER2ASC", "품목수 적은순 + 총수량 적은 순 + 첫째 옵션명 가나다순");
			choices.Add("BYPKDESC", "DB번호(주문고유번호) 내림차순");
			choices.Add("BYPKASC", "DB번호(주문고유번호) 오름차순");
			choices.Add("BYGNAME", "수령자명 가나다순");
			choices.Add("BYONAME", "주문자명 가나다순");
			choices.Add("BYMASTERCODE", "마스터상품코드 가나다순");
			choices.Add("BYQTYITITEMNAME", "구매수량 합계가 많은 사람 순서대로 + 그 안에서 구매상품의 가나다순");
			choices.Add("BYQTYITITEMNAMEASC", "구매수량 합계가 적은 사람 순서대로 + 그 안에서 구매상품의 가나다순");
			this.OrderPrintOpt.SetDataTable(choices);
			// Keys "0" to "30" are per-page item limits; "0" means the option is off, which
			// matches the value saved when nothing is chosen.
			choices = new Dictionary<string, string>();
			choices.Add("0", "사용안함");
			choices.Add("1", "1건");
			choices.Add("2", "2건");
			choices.Add("3", "3건");
			choices.Add("4", "4건");
			choices.Add("5", "5건");
			choices.Add("6", "6건");
			choices.Add("7", "7건");
			choices.Add("8", "8건");
			choices.Add("9", "9건");
			choices.Add("10", "10건");
			choices.Add("11", "11건");
			choices.Add("12", "12건");
			choices.Add("13", "13건");
			choices.Add("14", "14건");
			choices.Add("15", "15건");
			choices.Add("16", "16건");
			choices.Add("17", "17건");
			choices.Add("18", "18건");
			choices.Add("19", "19건");
			choices.Add("20", "20건");
			choices.Add("21", "21건");
			choices.Add("22", "22건");
			choices.Add("23", "23건");
			choices.Add("24", "24건");
			choices.Add("25", "25건");
			choices.Add("26", "26건");
			choices.Add("27", "27건");
			choices.Add("28", "28건");
			choices.Add("29", "29건");
			choices.Add("30", "30건");
			this.SplitPrintOptCntPerPage.SetDataTable(choices);
			choices = new Dictionary<string, string>();
			choices.Add("NONE", "사용안함");
			choices.Add("MIN", "[낮음] 수령자명끝1 별표 마스킹");
			choices.Add("MID", "[보통] 수령자명끝1, 휴대폰번호끝4, 일반전화번호끝4 별표 마스킹");
			choices.Add("MAX", "[높음] 수령자명앞1,끝1, 휴대폰번호앞1,끝4, 일반전화번호앞1,끝4 별표 마스킹");
			this.MaskingPrintOpt.SetDataTable(choices);
			choices = new Dictionary<string, string>();
			choices.Add("multi", "상품별로 여러줄로 출력 (기본값)");
			choices.Add("row-one", "수령자별로 1줄로 출력 (상품명 한 셀에 모아서 출력)");
			this.glist3.SetDataTable(choices);
			choices = new Dictionary<string, string>();
			choices.Add("sum", "묶음주문건의 총 배송비 합산 금액 출력 (기본값)");
			choices.Add("max", "묶음주문건의 배송비 중 가장 큰 금액 출력");
			choices.Add("min", "묶음주문건의 배송비 중 가장 작은 금액 출력");
			this.glist4.SetDataTable(choices);
			choices = new Dictionary<string, string>();
			choices.Add("일반", "일반(정상건)");
			this.OrderType.SetDataTable(choices);
			choices = new Dictionary<string, string>();
			choices.Add("원주문대로", "원 주문대로 처리");
			choices.Add("착불", "착불배송으로 처리");
			choices.Add("선불", "무료배송으로 처리");
			this.JejuType.SetDataTable(choices);
			choices = new Dictionary<string, string>();
			choices.Add("N", "적용안함");
			choices.Add("Y", "적용함");
			this.dosuType.SetDataTable(choices);
			choices = new Dictionary<string, string>();
			choices.Add("대", "대");
			choices.Add("중", "중");
			choices.Add("소", "소");
			choices.Add("극소", "극소");
			this.senderBoxType.SetDataTable(choices);
			// Default box size for a new form; LoadForm replaces it when a stored row exists.
			this.senderBoxType.SetDataValue("극소");
			choices = new Dictionary<string, string>();
			choices.Add("신용", "신용(월말정산)");
			choices.Add("선불", "선불(즉시정산)");
			this.DelivText1.SetDataTable(choices);
			choices = new Dictionary<string, string>();
			choices.Add("01", "계약운임");
			choices.Add("02", "자료운임");
			this.CalDvCd.SetDataTable(choices);
			choices = new Dictionary<string, string>();
			choices.Add("N", "아니오");
			choices.Add("Y", "예");
			this.CodYN.SetDataTable(choices);
			choices = new Dictionary<string, string>();
			choices.Add("출고", "출고");
			this.hanjin_delivType.SetDataTable(choices);
			choices = new Dictionary<string, string>();
			choices.Add("A", "A");
			choices.Add("B", "B");
			choices.Add("C", "C");
			choices.Add("D", "D");
			this.hanjin_boxType.SetDataTable(choices);
			choices = new Dictionary<string, string>();
			choices.Add("pname+popt", "상품명 + 옵션명으로 출력");
			choices.Add("popt", "옵션명으로만 출력");
			this.epost_print_option.SetDataTable(choices);
			// Runs last, after every combo box has been filled, so each stored code is set on a
			// list that already holds its choices.
			this.LoadForm(this.pk);
		}

		/// <summary>
		/// Reads the row whose number equals PK and copies each column into its control. Nothing
		/// happens when no row matches, which is the case for a new form with pk 0. The outer catch
		/// swallows any failure, so the controls from the failing column onward keep their
		/// defaults.
		/// </summary>
		private void LoadForm(int PK)
		{
			try
			{
				using (DataSet dataSet = this.m.GetDataSet(string.Format("select * from {0} where number={1}", this.TableName, PK), this.TableName))
				{
					if (dataSet.Tables[this.TableName].Rows.Count > 0)
					{
						DataRow dataRow = dataSet.Tables[this.TableName].Rows[0];
						// Convert.ToString turns DBNull into an empty string, so a NULL column
						// clears the control rather than throwing.
						this.FormTitle.Text = Convert.ToString(dataRow["subject"]);
						this.PrinterName.SetDataValue(Convert.ToString(dataRow["printer_name"]));
						this.PaperName.SetDataValue(Convert.ToString(dataRow["paper_name"]));
						this.DelivText1.SetDataValue(Convert.ToString(dataRow["deliv_word_free"]));
						this.DelivText2.Text = Convert.ToString(dataRow["deliv_word_after"]);
						this.DelivAutoPrice.Text = Convert.ToString(dataRow["deliv_free_over_price"]);
						this.DelivAutoFree.Checked = (Convert.ToString(dataRow["deliv_free_over_check"]) == "Y");
						this.glist3.SetDataValue(Convert.ToString(dataRow["group_deliv_opt2"]));
						this.glist4.SetDataValue(Convert.ToString(dataRow["group_deliv_opt3"]));
						this.OrderType.SetDataValue(Convert.ToString(dataRow["order_type"]));
						this.JejuType.SetDataValue(Convert.ToString(dataRow["jeju_type"]));
						this.dosuType.SetDataValue(Convert.ToString(dataRow["dosu_type"]));
						this.senderBoxType.SetDataValue(Convert.ToString(dataRow["sender_box_type"]));
						this.ID.Text = Convert.ToString(dataRow["id"]);
						this.PW.Text = Convert.ToString(dataRow["pw"]);
						this.PriceText.Text = Convert.ToString(dataRow["price_text"]);
						this.CalDvCdPrice.Text = Convert.ToString(dataRow["cal_dv_cd_price"]);
						this.BoxText.Text = Convert.ToString(dataRow["box_text"]);
						this.SenderName.Text = Convert.ToString(dataRow["sender_name"]);
						this.SenderTel.Text = Convert.ToString(dataRow["sender_tel"]);
						// Setting this text is guarded on its own so that a value the control
						// rejects does not stop the rest of the row from loading.
						try
						{
							this.SenderZip.Text = Convert.ToString(dataRow["sender_zip"]);
						}
						catch (Exception)
						{
						}
						this.SenderAddress.Text = Convert.ToString(dataRow["sender_address"]);
						this.SenderAddress2.Text = Convert.ToString(dataRow["sender_address2"]);
						// Adds the direct_replace column to the print_deliv_form table when the
						// loaded data lacks it, so that later saves, which always write that key,
						// have a column to write into.
						if (!dataSet.Tables[this.TableName].Columns.Contains("direct_replace"))
						{
							new MySqlCommand("ALTER TABLE `print_deliv_form` ADD `direct_replace` TEXT NULL", this.m.conn).ExecuteNonQuery();
						}
						// The row was read before the column existed, so reading direct_replace
						// can throw here; the guard lets loading continue.
						try
						{
							this.DirectReplace.Text = Convert.ToString(dataRow["direct_replace"]);
						}
						catch (Exception)
						{
						}
						// The opt_ flags are saved as "1" or "0" and are read back here as
						// booleans.
						this.GroupPrintOptUse.Checked = Convert.ToBoolean(dataRow["opt_group_print"]);
						this.GroupPrintOpt.SetDataValue(Convert.ToString(dataRow["opt_group_print_type"]));
						this.OrderPrintOptUse.Checked = Convert.ToBoolean(dataRow["opt_order_print"]);
						this.OrderPrintOpt.SetDataValue(Convert.ToString(dataRow["opt_order_print_type"]));
						this.SplitPrintOptUse.Checked = Convert.ToBoolean(dataRow["opt_split_print"]);
						this.SplitPrintOptCntPerPage.SetDataValue(Convert.ToString(dataRow["opt_split_print_cnt_perpage"]));
						this.MaskingPrintOptUse.Checked = Convert.ToBoolean(dataRow["opt_masking_print"]);
						this.MaskingPrintOpt.SetDataValue(Convert.ToString(dataRow["opt_masking_print_type"]));
						this.CalDvCd.SetDataValue(Convert.ToString(dataRow["cal_dv_cd"]));
						this.CodYN.SetDataValue(Convert.ToString(dataRow["cod_yn"]));
						this.delivComp.SetDataValue(Convert.ToString(dataRow["delivey_type"]));
						this.hanjin_ID.Text = Convert.ToString(dataRow["hanjin_id"]);
						this.hanjin_PW.Text = Convert.ToString(dataRow["hanjin_pw"]);
						this.hanjin_delivType.SetDataValue(Convert.ToString(dataRow["hanjin_delivType"]));
						this.hanjin_boxType.SetDataValue(Convert.ToString(dataRow["hanjin_boxType"]));
						this.hanjin_boxText.Text = Convert.ToString(dataRow["hanjin_boxText"]);
						// The epost login fields read the same id and pw columns as the default
						// courier's ID and PW fields; button5_Click decides which pair is written
						// back.
						this.epost_ID.Text = Convert.ToString(dataRow["id"]);
						this.epost_PW.Text = Convert.ToString(dataRow["pw"]);
						this.epost_weight.Text = Convert.ToString(dataRow["epost_weight"]);
						this.epost_volume.Text = Convert.ToString(dataRow["epost_volume"]);
						this.epost_print_option.SetDataValue(Convert.ToString(dataRow["epost_print_option"]));
						this.epost_hostnation.Text = Convert.ToString(dataRow["epost_print_hostnation"]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Save handler. Each failed check focuses the offending field, shows a message and returns
		/// without saving. The courier checks branch on delivComp.Text, and the epost branch also
		/// requires weight, volume and posting office. After the shared sender fields pass, the row
		/// is written, the lists are refreshed and the dialog closes.
		/// </summary>
		private void button5_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.FormTitle.Text))
			{
				this.FormTitle.Focus();
				MessageBox.Show("양식 이름을 입력하십시오.");
				return;
			}
			if (string.IsNullOrEmpty(this.SenderZip.Text))
			{
				this.SenderZip.Focus();
				MessageBox.Show("우편 번호를 입력하십시오.");
				return;
			}
			// Holds the reply from the ID-check endpoints; each branch tests the reply it
			// receives.
			string a = "N";
			BeatHttp beatHttp = new BeatHttp();
			NameValueCollection nameValueCollection = new NameValueCollection();
			// Default courier branch: the ID is posted with the member ID to the check endpoint. A
			// reply of "CHECK" means the business numbers do not match, and "N" means the ID
			// cannot be linked; any other reply continues on to the password check.
			if (this.delivComp.Text.Equals("CJ대한통운"))
			{
				if (string.IsNullOrEmpty(this.ID.Text))
				{
					MessageBox.Show("대한통운 아이디를 입력하십시오.");
					this.ID.Focus();
					return;
				}
				nameValueCollection.Add("code", this.ID.Text);
				nameValueCollection.Add("cid", AppData.User.MemberID);
				a = beatHttp.SendUrl(Properties.Settings.Default.IdCheckUrl + "oci_id_check.php", BeatHttp.Method.POST, nameValueCollection);
				if (a.Equals("CHECK"))
				{
					AppData.DoConfirmOnlyOK(string.Format("가입자의 사업자 번호와 CJ대한통운에 계약된 사업자 번호가 일치하지 않습니다. <br />사업자번호 변경 후 이용하시기 바랍니다. <br /><br /><center>자세한 내용은 아래의 공지사항을 참고하시기 바랍니다.<br /><a href='{0}/help/notice_view.html?no=4602&c=true&q={1}'>☞공지사항 바로가기</a></center>", Program.a.EMPurl, AppData.User.AMPKey), "안내", "cjDeliveryIDcheck", true);
					this.ID.Focus();
					return;
				}
				if (a.Equals("N"))
				{
					MessageBox.Show("입력하신 대한통운 ID 는 연동이 불가능합니다.");
					this.ID.Focus();
					return;
				}
				if (string.IsNullOrEmpty(this.PW.Text))
				{
					MessageBox.Show("대한통운 패스워드를 입력하십시오.");
					this.PW.Focus();
					return;
				}
				// When the "02" fare type is chosen, a price of at least 1 is required. Thousands
				// separators are removed before parsing, so "1,500" becomes 1500.
				if (this.CalDvCd.GetDataValue() == "02" && Convert.ToInt32(this.CalDvCdPrice.Text.Replace(",", "")) < 1)
				{
					MessageBox.Show("자료운임 선택시 자료운임배송비를 입력해주셔야 합니다.");
					this.CalDvCdPrice.Focus();
					return;
				}
			}
			else if (this.delivComp.Text.Equals("우체국택배"))
			{
				if (string.IsNullOrEmpty(this.epost_ID.Text.Trim()))
				{
					MessageBox.Show("우체국택배 아이디를 입력하십시오.");
					this.epost_ID.Focus();
					return;
				}
				nameValueCollection.Add("id", this.epost_ID.Text);
				// Epost branch: a reply of "1" from the customer-number lookup means the ID cannot
				// be used; any other reply passes.
				a = beatHttp.SendUrl("http://203.0.113.10/ePost/getCustNo.php", BeatHttp.Method.POST, nameValueCollection);
				if (a == "1")
				{
					MessageBox.Show("우체국택배 고객번호를 조회할 수 없습니다. 우체국택배 ID를 확인하십시오.");
					this.epost_ID.Focus();
					return;
				}
				if (string.IsNullOrEmpty(this.epost_PW.Text))
				{
					MessageBox.Show("우체국택배 패스워드를 입력하십시오.");
					this.epost_PW.Focus();
					return;
				}
				if (string.IsNullOrEmpty(this.epost_weight.Text))
				{
					MessageBox.Show("우체국택배 중량을 입력하십시오.");
					this.epost_weight.Focus();
					return;
				}
				if (string.IsNullOrEmpty(this.epost_volume.Text))
				{
					MessageBox.Show("우체국택배 부피를 입력하십시오.");
					this.epost_volume.Focus();
					return;
				}
				if (string.IsNullOrEmpty(this.epost_hostnation.Text))
				{
					MessageBox.Show("우체국택배 접수국을 입력하십시오.");
					this.epost_hostnation.Focus();
					return;
				}
			}
			else
			{
				if (string.IsNullOrEmpty(this.hanjin_ID.Text.Trim()))
				{
					MessageBox.Show("한진택배 아이디를 입력하십시오.");
					this.hanjin_ID.Focus();
					return;
				}
				nameValueCollection.Add("code", this.hanjin_ID.Text.Trim());
				// Hanjin branch: the trimmed ID is posted to the check endpoint, and a reply of
				// "N" rejects it.
				a = beatHttp.SendUrl(Properties.Settings.Default.IdCheckUrl + "hanjin/idCheck.php", BeatHttp.Method.POST, nameValueCollection);
				if (a.Equals("N"))
				{
					MessageBox.Show("입력하신 한진택배 아이디가 올바르지 않습니다. \n한진택배 ID 를 확인해 주십시오.");
					this.hanjin_ID.Focus();
					return;
				}
				if (string.IsNullOrEmpty(this.hanjin_PW.Text))
				{
					MessageBox.Show("한진택배 패스워드를 입력하십시오.");
					this.hanjin_PW.Focus();
					return;
				}
			}
			if (string.IsNullOrEmpty(this.SenderName.Text))
			{
				MessageBox.Show("보내는분 정보를 입력하십시오.");
				this.SenderName.Focus();
				return;
			}
			if (string.IsNullOrEmpty(this.SenderTel.Text))
			{
				MessageBox.Show("보내는분 전화번호를 입력하십시오.");
				this.SenderTel.Focus();
				return;
			}
			if (string.IsNullOrEmpty(this.SenderAddress.Text))
			{
				MessageBox.Show("주소를 입력하십시오.");
				return;
			}
			// Outside the epost courier, group, sort and split printing need a format whose code
			// starts with "BasicC1", "C1" or "HJ BasicC1". The last prefix is listed on its own
			// because "HJ BasicC1" does not start with "BasicC1". Masking is not part of this
			// check.
			if (!AppData.UseDeliverName.Equals("우체국택배"))
			{
				if (!this.PaperName.GetDataValue().StartsWith("BasicC1") && !this.PaperName.GetDataValue().StartsWith("C1") && !this.PaperName.GetDataValue().StartsWith("HJ BasicC1"))
				{
					if (this.GroupPrintOptUse.Checked || this.OrderPrintOptUse.Checked || this.SplitPrintOptUse.Checked)
					{
						MessageBox.Show("선택하신 양식은 고급인쇄옵션을 지원하지 않습니다.\r\n고급인쇄옵션을 지원하는 양식을 선택하시거나, 고급인쇄옵션 기능을 체크해제 하십시오.\r\n\r\n* 고급인쇄옵션 사용가능한 양식\r\n\r\n1. 기본양식 중, 우측 끝에 2014 등 연도가 표기된 양식\r\n2. 구매하신 유료양식 중, C1 단어가 표기된 양식\r\n3. 구매한 유료양식 중 본사에서 고급인쇄옵션 사용 가능하다고 통보받으신 양식\r\n\r\n", "확인", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
				}
			}
			// Six digits with no separator are stored as 3-dash-3, for example "135080" becomes
			// "135-080". Five-digit codes and already-dashed text are left unchanged.
			if (Regex.Match(this.SenderZip.Text, "[0-9]{6}").Success && this.SenderZip.Text.Length == 6)
			{
				this.SenderZip.Text = this.SenderZip.Text.Substring(0, 3) + "-" + this.SenderZip.Text.Substring(3, 3);
			}
			// Keys are column names. The "__FUNC__NOW()" value for wdate is a marker string handed
			// to the wrapper's Insert and Update.
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add("wdate", "__FUNC__NOW()");
			dictionary.Add("subject", this.FormTitle.Text);
			dictionary.Add("printer_name", this.PrinterName.GetDataValue());
			dictionary.Add("paper_name", this.PaperName.GetDataValue());
			dictionary.Add("deliv_word_free", this.DelivText1.GetDataValue());
			dictionary.Add("deliv_word_after", this.DelivText2.Text);
			dictionary.Add("deliv_free_over_check", this.DelivAutoFree.Checked ? "Y" : "N");
			dictionary.Add("deliv_free_over_price", this.DelivAutoPrice.Text);
			dictionary.Add("group_deliv_opt2", this.glist3.GetDataValue());
			dictionary.Add("group_deliv_opt3", this.glist4.GetDataValue());
			// Which login pair fills the shared id and pw columns depends on
			// AppData.UseDeliverName, mirroring how LoadForm reads both pairs from those columns.
			if (AppData.UseDeliverName.Equals("우체국택배"))
			{
				dictionary.Add("id", this.epost_ID.Text);
				dictionary.Add("pw", this.epost_PW.Text);
				dictionary.Add("epost_weight", this.epost_weight.Text);
				dictionary.Add("epost_volume", this.epost_volume.Text);
				dictionary.Add("epost_print_option", this.epost_print_option.GetDataValue());
				dictionary.Add("epost_print_hostnation", this.epost_hostnation.Text);
			}
			else
			{
				dictionary.Add("id", this.ID.Text);
				dictionary.Add("pw", this.PW.Text);
			}
			dictionary.Add("order_type", this.OrderType.GetDataValue());
			dictionary.Add("price_text", this.PriceText.Text);
			dictionary.Add("cal_dv_cd_price", this.CalDvCdPrice.Text.Replace(",", ""));
			dictionary.Add("box_text", this.BoxText.Text);
			dictionary.Add("jeju_type", this.JejuType.GetDataValue());
			dictionary.Add("dosu_type", this.dosuType.GetDataValue());
			dictionary.Add("sender_box_type", this.senderBoxType.GetDataValue());
			dictionary.Add("sender_name", this.SenderName.Text);
			dictionary.Add("sender_tel", this.SenderTel.Text);
			dictionary.Add("sender_zip", this.SenderZip.Text);
			dictionary.Add("sender_address", this.SenderAddress.Text);
			dictionary.Add("sender_address2", this.SenderAddress2.Text);
			dictionary.Add("direct_replace", this.DirectReplace.Text);
			dictionary.Add("opt_group_print", this.GroupPrintOptUse.Checked ? "1" : "0");
			dictionary.Add("opt_group_print_type", this.GroupPrintOpt.GetDataValue());
			dictionary.Add("opt_order_print", this.OrderPrintOptUse.Checked ? "1" : "0");
			dictionary.Add("opt_order_print_type", this.OrderPrintOpt.GetDataValue());
			dictionary.Add("opt_split_print", this.SplitPrintOptUse.Checked ? "1" : "0");
			// An empty selection or "NONE" is stored as "0", the same key that means the split
			// option is off.
			dictionary.Add("opt_split_print_cnt_perpage", (this.SplitPrintOptCntPerPage.GetDataValue().Equals("NONE") || string.IsNullOrEmpty(this.SplitPrintOptCntPerPage.GetDataValue())) ? "0" : this.SplitPrintOptCntPerPage.GetDataValue());
			dictionary.Add("opt_masking_print", this.MaskingPrintOptUse.Checked ? "1" : "0");
			dictionary.Add("opt_masking_print_type", this.MaskingPrintOpt.GetDataValue());
			dictionary.Add("cal_dv_cd", this.CalDvCd.GetDataValue());
			dictionary.Add("cod_yn", this.CodYN.GetDataValue());
			// The hanjin credentials and delivType values are written for every courier, not only
			// in the hanjin branch.
			dictionary.Add("hanjin_id", this.hanjin_ID.Text.Trim());
			dictionary.Add("hanjin_pw", this.hanjin_PW.Text.Trim());
			dictionary.Add("delivey_type", this.delivComp.Text);
			dictionary.Add("hanjin_delivType", this.hanjin_delivType.GetDataValue());
			dictionary.Add("hanjin_boxType", this.hanjin_boxType.GetDataValue());
			dictionary.Add("hanjin_boxText", this.hanjin_boxText.Text);
			// An existing form is updated by number. The change is then logged to the web service
			// as "[courier(printer)] ... : v1, v2, ", built from every value whose key does not
			// contain "pw".
			if (this.pk > 0)
			{
				this.m.Update(this.TableName, dictionary, string.Format("number={0}", this.pk), false, 1, 500);
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("[" + AppData.UseDeliverName + "(" + this.PrinterName.GetDataValue() + ")] 운송장 설정 변경 : ");
				foreach (KeyValuePair<string, string> current in dictionary)
				{
					if (!current.Key.Contains("pw"))
					{
						stringBuilder.Append(current.Value + ", ");
					}
				}
				string log = stringBuilder.ToString();
				AppData.AmpWeb.ConfigCh_log(AppData.User.ProgramCode, AppData.User.AMPUserInfo["id"], "order", log);
			}
			else
			{
				// A new row is inserted with rid "0". The follow-up statement then sets rid to the
				// row's own number for every row still holding rid '0'.
				dictionary.Add("rid", "0");
				if (!this.m.Insert(this.TableName, dictionary, false))
				{
					MessageBox.Show(string.Format("{0} 양식 추가 실패. 본사로 문의주시기 바랍니다.", AppData.UseDeliverName));
					return;
				}
				this.m.Execute(string.Format("update {0} set rid = number where rid = '0'", this.TableName), false, 1, 500, false);
			}
			// Reloads the shared courier lists and raises the mall-changed event off the UI
			// thread, swallowing any error. The dialog closes without waiting for this to finish.
			Thread thread = new Thread(delegate()
			{
				try
				{
					AppData.GetDHList();
					AppData.GetHanjinList();
					AppData.User.FireMallChanged();
				}
				catch
				{
				}
			});
			thread.SetApartmentState(Program.DefState);
			thread.Start();
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		/// <summary>
		/// When the form is shown, focus goes to the form name, which is the first required field.
		/// </summary>
		private void TabOrderExcelOrderForm_Shown(object sender, EventArgs e)
		{
			this.FormTitle.Focus();
		}

		/// <summary>
		/// Opens the postcode search as a modal dialog with this form as owner; the result returns
		/// through viewFindedZipCode.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			using (FindZipNew findZipNew = new FindZipNew(this))
			{
				findZipNew.NewFlag = true;
				findZipNew.ShowDialog(this);
			}
		}

		/// <summary>
		/// Callback from the postcode search. It fills the zip code and the main address, then
		/// focuses the detail line so it can be completed next.
		/// </summary>
		public void viewFindedZipCode(string zipCode, string address, string address2)
		{
			this.SenderZip.Text = zipCode;
			this.SenderAddress.Text = address;
			this.SenderAddress2.Text = address2;
			this.SenderAddress2.Focus();
		}

		/// <summary>
		/// Lets only digits and Backspace through as typed characters; every other key press is
		/// marked handled and dropped.
		/// </summary>
		private void DelivAutoPrice_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Opens the settings dialog on the order-management section, where the bundling rule shown
		/// in this group is set.
		/// </summary>
		private void button6_Click(object sender, EventArgs e)
		{
			AppData.OpenConfigDialog("주문관리", "", "");
		}

		private void TabOrderDHOrderForm_Load(object sender, EventArgs e)
		{
			AppData.SetFullHeight(this, true, 100);
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=22");
		}

		/// <summary>
		/// The Visible check keeps LoadForm's assignment during construction from raising the
		/// warning. If the user declines, the box is unchecked again; that raises this handler once
		/// more, but with Checked false, so no prompt follows.
		/// </summary>
		private void SplitPrintOptUse_CheckedChanged(object sender, EventArgs e)
		{
			if (this.Visible)
			{
				if (this.SplitPrintOptUse.Checked && !AppData.DoConfirm("분할인쇄 시에는 같은 송장번호로 품목 영역만 다른 송장이 여러장 인쇄됩니다.\r\n추가 인쇄된 송장에는 [품목 참고용 2 of 5] 형태로 크게 워터마크가 함께 인쇄됩니다.\r\n\r\n즉, 송장은 추가적으로 인쇄되었지만 실제 발송용으로 사용할 수 없습니다. (첫장만 실제 부착)\r\n\r\n이 기능을 설정하시면 다음의 경우 유용하게 사용할 수 있습니다.\r\n\r\n- 주문 품목이 많은 업종으로, 별도의 주문서 없이 송장에 인쇄된 품목만 보고 포장하실 경우\r\n  (기존에는 품목수가 많은 주문은 별도로 확인하셔야 했으나, 송장이 여러장이 출력되므로 모두 확인 가능)\r\n\r\n- 송장의 칸 부족으로 매번 상품명을 짧게 정리하던 경우\r\n  (기존에는 칸 부족으로, 축약형으로 출력하여 의미 전달이 모호했으나, 이 기능으로 내용이 길어져도 모두 확인 가능)\r\n\r\n\r\n상기 내용을 모두 이해하였으며, 이 기능을 사용하시겠습니까?\r\n", "주의사항 필독", "BEAT20140210P", true))
				{
					this.SplitPrintOptUse.Checked = false;
				}
			}
		}

		private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=81");
		}

		private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=82");
		}

		private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=83");
		}

		/// <summary>
		/// Help links depend on AppData.UseDeliverName: hanjin shows a "guide in preparation"
		/// message, while the other couriers open their own help page. linkLabel6 and linkLabel8
		/// below follow the same pattern.
		/// </summary>
		private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (AppData.UseDeliverName.Equals("한진택배"))
			{
				MessageBox.Show("가이드 준비중 입니다.");
				return;
			}
			if (AppData.UseDeliverName.Equals("우체국택배"))
			{
				AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?no=420");
				return;
			}
			AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=85");
		}

		private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (AppData.UseDeliverName.Equals("한진택배"))
			{
				MessageBox.Show("가이드 준비중 입니다.");
				return;
			}
			if (AppData.UseDeliverName.Equals("우체국택배"))
			{
				MessageBox.Show("가이드 준비중 입니다.");
				return;
			}
			AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=108");
		}

		private void linkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			MessageBox.Show("출력되는 항목중, 일부 항목에 내용중 ***(별표) 처리를 하는 옵션 입니다.\r\n\r\n- 출력되는 종이에만 처리가 되며, 데이터 원본은 변경되지 않습니다.\r\n- 주문자 정보는 마스킹 되지 않고, 수령자 정보만 마스킹 됩니다.\r\n- 다음 3가지 강도중 1가지로 설정하여 사용하실 수 있습니다.\r\n\r\n    [낮음] 수령자명끝1 별표 마스킹\r\n\r\n        홍길동 -> 홍길* \r\n\r\n\r\n    [보통] 수령자명끝1, 휴대폰번호끝4, 일반전화번호끝4 별표 마스킹\r\n\r\n        홍길동 -> 홍길* , 010-1111-**** , 02-344-****\r\n\r\n\r\n    [높음] 수령자명앞1,끝1, 휴대폰번호앞1,끝4, 일반전화번호앞1,끝4 별표 마스킹\r\n\r\n        홍길동 -> *길* , 010-*111-**** , 02-*44-****\r\n\r\n단, 전화번호중 050 으로 시작하는 안심번호는 마스킹 제외 됩니다.\r\n\r\n", "사용 안내");
		}

		/// <summary>
		/// Panel visibility depends only on AppData.UseDeliverName, not on the selected item.
		/// Hanjin shows panel4 only, epost shows panel5 and panel4, and any other courier shows
		/// panel3.
		/// </summary>
		private void delivComp_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (AppData.UseDeliverName.Equals("한진택배"))
			{
				this.panel5.Visible = false;
				this.panel4.Visible = true;
				this.panel3.Visible = false;
				return;
			}
			if (AppData.UseDeliverName.Equals("우체국택배"))
			{
				this.panel5.Visible = true;
				this.panel4.Visible = true;
				this.panel3.Visible = false;
				return;
			}
			this.panel5.Visible = false;
			this.panel4.Visible = false;
			this.panel3.Visible = true;
		}

		private void linkLabel8_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (AppData.UseDeliverName.Equals("한진택배"))
			{
				MessageBox.Show("가이드 준비중 입니다.");
				return;
			}
			if (AppData.UseDeliverName.Equals("우체국택배"))
			{
				AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?no=419");
				return;
			}
			AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=341");
		}

		/// <summary>
		/// Shared by SenderZip and SenderTel. It drops every typed character except digits, '-' and
		/// the characters equal to Keys.Back and Keys.Delete.
		/// </summary>
		private void KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back) && e.KeyChar != Convert.ToChar(Keys.Delete) && e.KeyChar != '-')
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Disposes the database wrapper through the m property, then the designer components, then
		/// the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this.m != null)
			{
				this.m.Dispose();
			}
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: it builds all controls and nests them in group boxes and panels. Panels
		/// 3, 4 and 5 are docked to fill the same courier-specific group box. It also wires the
		/// event handlers above and sets the dialog to fixed size and scrollable, with CancelBT as
		/// the cancel button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TabOrderDHOrderForm));
			this.button5 = new Button();
			this.CancelBT = new Button();
			this.label3 = new Label();
			this.FormTitle = new TextBox();
			this.groupBox1 = new GroupBox();
			this.linkLabel8 = new LinkLabel();
			this.delivComp = new BeatComboBox();
			this.label38 = new Label();
			this.PaperName = new BeatComboBox();
			this.PrinterName = new BeatComboBox();
			this.label2 = new Label();
			this.linkLabel6 = new LinkLabel();
			this.linkLabel2 = new LinkLabel();
			this.label5 = new Label();
			this.groupBox3 = new GroupBox();
			this.label11 = new Label();
			this.DelivAutoPrice = new TextBox();
			this.DelivAutoFree = new CheckBox();
			this.DelivText2 = new TextBox();
			this.label9 = new Label();
			this.label10 = new Label();
			this.DelivText1 = new BeatComboBox();
			this.groupBox4 = new GroupBox();
			this.panel1 = new Panel();
			this.label31 = new Label();
			this.label30 = new Label();
			this.DirectReplace = new TextBox();
			this.SenderZip = new MaskedTextBox();
			this.PriceText = new NumericUpDown();
			this.label24 = new Label();
			this.button1 = new Button();
			this.label25 = new Label();
			this.label23 = new Label();
			this.SenderAddress2 = new TextBox();
			this.SenderAddress = new TextBox();
			this.label22 = new Label();
			this.label21 = new Label();
			this.SenderTel = new TextBox();
			this.label20 = new Label();
			this.SenderName = new TextBox();
			this.label19 = new Label();
			this.JejuType = new BeatComboBox();
			this.label29 = new Label();
			this.label28 = new Label();
			this.groupBox2 = new GroupBox();
			this.glist4 = new BeatComboBox();
			this.linkLabel1 = new LinkLabel();
			this.label32 = new Label();
			this.button6 = new Button();
			this.label8 = new Label();
			this.glist3 = new BeatComboBox();
			this.label6 = new Label();
			this.label7 = new Label();
			this.groupBox5 = new GroupBox();
			this.SplitPrintOptCntPerPage = new BeatComboBox();
			this.MaskingPrintOpt = new BeatComboBox();
			this.OrderPrintOpt = new BeatComboBox();
			this.linkLabel7 = new LinkLabel();
			this.linkLabel5 = new LinkLabel();
			this.linkLabel4 = new LinkLabel();
			this.linkLabel3 = new LinkLabel();
			this.MaskingPrintOptUse = new CheckBox();
			this.GroupPrintOpt = new BeatComboBox();
			this.OrderPrintOptUse = new CheckBox();
			this.GroupPrintOptUse = new CheckBox();
			this.SplitPrintOptUse = new CheckBox();
			this.label35 = new Label();
			this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
			this.panel2 = new Panel();
			this.groupBox6 = new GroupBox();
			this.panel5 = new Panel();
			this.epost_hostnation = new TextBox();
			this.label54 = new Label();
			this.epost_print_option = new BeatComboBox();
			this.label53 = new Label();
			this.epost_volume = new TextBox();
			this.label51 = new Label();
			this.epost_weight = new TextBox();
			this.label52 = new Label();
			this.epost_PW = new TextBox();
			this.label61 = new Label();
			this.epost_ID = new TextBox();
			this.label62 = new Label();
			this.panel4 = new Panel();
			this.label43 = new Label();
			this.label42 = new Label();
			this.label41 = new Label();
			this.label40 = new Label();
			this.label44 = new Label();
			this.label39 = new Label();
			this.hanjin_boxType = new BeatComboBox();
			this.hanjin_boxText = new NumericUpDown();
			this.label45 = new Label();
			this.label46 = new Label();
			this.label47 = new Label();
			this.hanjin_delivType = new BeatComboBox();
			this.label48 = new Label();
			this.hanjin_PW = new TextBox();
			this.label49 = new Label();
			this.hanjin_ID = new TextBox();
			this.label50 = new Label();
			this.panel3 = new Panel();
			this.dosuType = new BeatComboBox();
			this.label34 = new Label();
			this.label33 = new Label();
			this.CalDvCdPrice = new NumericUpDown();
			this.label16 = new Label();
			this.label37 = new Label();
			this.label13 = new Label();
			this.CodYN = new BeatComboBox();
			this.label36 = new Label();
			this.label12 = new Label();
			this.CalDvCd = new BeatComboBox();
			this.label1 = new Label();
			this.senderBoxType = new BeatComboBox();
			this.BoxText = new NumericUpDown();
			this.label26 = new Label();
			this.label27 = new Label();
			this.label18 = new Label();
			this.label17 = new Label();
			this.OrderType = new BeatComboBox();
			this.label15 = new Label();
			this.PW = new TextBox();
			this.label14 = new Label();
			this.ID = new TextBox();
			this.label4 = new Label();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.PriceText).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			((ISupportInitialize)this.hanjin_boxText).BeginInit();
			this.panel3.SuspendLayout();
			((ISupportInitialize)this.CalDvCdPrice).BeginInit();
			((ISupportInitialize)this.BoxText).BeginInit();
			base.SuspendLayout();
			this.button5.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.button5.Font = new System.Drawing.Font("돋움", 9f, System.Drawing.FontStyle.Bold);
			this.button5.Location = new System.Drawing.Point(550, 6);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(75, 27);
			this.button5.TabIndex = 5;
			this.button5.Text = "저장 (&A)";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new EventHandler(this.button5_Click);
			this.CancelBT.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.CancelBT.DialogResult = DialogResult.Cancel;
			this.CancelBT.Location = new System.Drawing.Point(631, 6);
			this.CancelBT.Name = "CancelBT";
			this.CancelBT.Size = new System.Drawing.Size(75, 27);
			this.CancelBT.TabIndex = 6;
			this.CancelBT.Text = "취소 (&X)";
			this.CancelBT.UseVisualStyleBackColor = true;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 21);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(57, 12);
			this.label3.TabIndex = 12;
			this.label3.Text = "양식이름:";
			this.FormTitle.Location = new System.Drawing.Point(73, 17);
			this.FormTitle.Name = "FormTitle";
			this.FormTitle.Size = new System.Drawing.Size(573, 21);
			this.FormTitle.TabIndex = 0;
			this.groupBox1.Controls.Add(this.linkLabel8);
			this.groupBox1.Controls.Add(this.delivComp);
			this.groupBox1.Controls.Add(this.label38);
			this.groupBox1.Controls.Add(this.PaperName);
			this.groupBox1.Controls.Add(this.PrinterName);
			this.groupBox1.Controls.Add(this.FormTitle);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.linkLabel6);
			this.groupBox1.Controls.Add(this.linkLabel2);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Location = new System.Drawing.Point(20, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(686, 126);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "기본설정";
			this.linkLabel8.AutoSize = true;
			this.linkLabel8.Location = new System.Drawing.Point(444, 73);
			this.linkLabel8.Name = "linkLabel8";
			this.linkLabel8.Size = new System.Drawing.Size(109, 12);
			this.linkLabel8.TabIndex = 28;
			this.linkLabel8.TabStop = true;
			this.linkLabel8.Text = "양식 종류 미리보기";
			this.linkLabel8.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel8_LinkClicked);
			this.delivComp.DItems = null;
			this.delivComp.FormattingEnabled = true;
			this.delivComp.Location = new System.Drawing.Point(73, 44);
			this.delivComp.Name = "delivComp";
			this.delivComp.Size = new System.Drawing.Size(250, 20);
			this.delivComp.TabIndex = 26;
			this.delivComp.SelectedIndexChanged += new EventHandler(this.delivComp_SelectedIndexChanged);
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(10, 47);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(45, 12);
			this.label38.TabIndex = 27;
			this.label38.Text = "택배사:";
			this.c1SuperTooltip1.SetToolTip(this.label38, "CJ대한통운에서 지급한 용지에 맞는 양식을 선택하십시오.");
			this.PaperName.DItems = null;
			this.PaperName.FormattingEnabled = true;
			this.PaperName.Location = new System.Drawing.Point(73, 70);
			this.PaperName.Name = "PaperName";
			this.PaperName.Size = new System.Drawing.Size(250, 20);
			this.PaperName.TabIndex = 1;
			this.PrinterName.DItems = null;
			this.PrinterName.FormattingEnabled = true;
			this.PrinterName.Location = new System.Drawing.Point(73, 96);
			this.PrinterName.Name = "PrinterName";
			this.PrinterName.Size = new System.Drawing.Size(250, 20);
			this.PrinterName.TabIndex = 2;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 71);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 12);
			this.label2.TabIndex = 17;
			this.label2.Text = "양식종류:";
			this.c1SuperTooltip1.SetToolTip(this.label2, "CJ대한통운에서 지급한 용지에 맞는 양식을 선택하십시오.");
			this.linkLabel6.AutoSize = true;
			this.linkLabel6.Location = new System.Drawing.Point(329, 73);
			this.linkLabel6.Name = "linkLabel6";
			this.linkLabel6.Size = new System.Drawing.Size(113, 12);
			this.linkLabel6.TabIndex = 25;
			this.linkLabel6.TabStop = true;
			this.linkLabel6.Text = "용지 설정 방법 보기";
			this.linkLabel6.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel6_LinkClicked);
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.Location = new System.Drawing.Point(329, 94);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(117, 12);
			this.linkLabel2.TabIndex = 25;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "라벨프린터 설치방법";
			this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(10, 99);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(45, 12);
			this.label5.TabIndex = 17;
			this.label5.Text = "프린터:";
			this.c1SuperTooltip1.SetToolTip(this.label5, "프린터를 설정 하시면 인쇄 시 묻지 않고 바로 인쇄합니다.");
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this.DelivAutoPrice);
			this.groupBox3.Controls.Add(this.DelivAutoFree);
			this.groupBox3.Controls.Add(this.DelivText2);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.DelivText1);
			this.groupBox3.Location = new System.Drawing.Point(20, 144);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(281, 101);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "배송비 필드 설정";
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(192, 75);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(85, 12);
			this.label11.TabIndex = 3;
			this.label11.Text = "원 이상 구매자";
			this.DelivAutoPrice.ImeMode = ImeMode.Off;
			this.DelivAutoPrice.Location = new System.Drawing.Point(136, 69);
			this.DelivAutoPrice.Name = "DelivAutoPrice";
			this.DelivAutoPrice.Size = new System.Drawing.Size(55, 21);
			this.DelivAutoPrice.TabIndex = 2;
			this.DelivAutoPrice.KeyPress += new KeyPressEventHandler(this.DelivAutoPrice_KeyPress);
			this.DelivAutoFree.AutoSize = true;
			this.DelivAutoFree.Location = new System.Drawing.Point(10, 73);
			this.DelivAutoFree.Name = "DelivAutoFree";
			this.DelivAutoFree.Size = new System.Drawing.Size(128, 16);
			this.DelivAutoFree.TabIndex = 5;
			this.DelivAutoFree.Text = "자동무료배송 처리:";
			this.DelivAutoFree.UseVisualStyleBackColor = true;
			this.DelivText2.Location = new System.Drawing.Point(136, 44);
			this.DelivText2.Name = "DelivText2";
			this.DelivText2.ReadOnly = true;
			this.DelivText2.Size = new System.Drawing.Size(133, 21);
			this.DelivText2.TabIndex = 1;
			this.DelivText2.Text = "착불";
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(10, 24);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(121, 12);
			this.label9.TabIndex = 12;
			this.label9.Text = "무료배송시 출력내용:";
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(10, 47);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(97, 12);
			this.label10.TabIndex = 17;
			this.label10.Text = "착불시 출력내용:";
			this.DelivText1.DItems = null;
			this.DelivText1.FormattingEnabled = true;
			this.DelivText1.Location = new System.Drawing.Point(136, 20);
			this.DelivText1.Name = "DelivText1";
			this.DelivText1.Size = new System.Drawing.Size(133, 20);
			this.DelivText1.TabIndex = 0;
			this.groupBox4.Controls.Add(this.panel1);
			this.groupBox4.Location = new System.Drawing.Point(20, 377);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(686, 246);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "양식 세부 설정";
			this.panel1.Controls.Add(this.label31);
			this.panel1.Controls.Add(this.label30);
			this.panel1.Controls.Add(this.DirectReplace);
			this.panel1.Controls.Add(this.SenderZip);
			this.panel1.Controls.Add(this.PriceText);
			this.panel1.Controls.Add(this.label24);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.label25);
			this.panel1.Controls.Add(this.label23);
			this.panel1.Controls.Add(this.SenderAddress2);
			this.panel1.Controls.Add(this.SenderAddress);
			this.panel1.Controls.Add(this.label22);
			this.panel1.Controls.Add(this.label21);
			this.panel1.Controls.Add(this.SenderTel);
			this.panel1.Controls.Add(this.label20);
			this.panel1.Controls.Add(this.SenderName);
			this.panel1.Controls.Add(this.label19);
			this.panel1.Controls.Add(this.JejuType);
			this.panel1.Controls.Add(this.label29);
			this.panel1.Controls.Add(this.label28);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 17);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(680, 226);
			this.panel1.TabIndex = 13;
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(313, 199);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(253, 12);
			this.label31.TabIndex = 36;
			this.label31.Text = "직접입력 주문건 출력시 대신 노출될 단어입력";
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(19, 202);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(109, 12);
			this.label30.TabIndex = 35;
			this.label30.Text = "직접입력 대체문구:";
			this.DirectReplace.AcceptsReturn = true;
			this.DirectReplace.Location = new System.Drawing.Point(141, 196);
			this.DirectReplace.Name = "DirectReplace";
			this.DirectReplace.Size = new System.Drawing.Size(166, 21);
			this.DirectReplace.TabIndex = 16;
			this.SenderZip.Location = new System.Drawing.Point(141, 115);
			this.SenderZip.Name = "SenderZip";
			this.SenderZip.Size = new System.Drawing.Size(100, 21);
			this.SenderZip.TabIndex = 45;
			this.SenderZip.KeyPress += new KeyPressEventHandler(this.KeyPress);
			this.PriceText.Increment = new decimal(new int[]
			{
				100,
				0,
				0,
				0
			});
			this.PriceText.Location = new System.Drawing.Point(141, 37);
			this.PriceText.Maximum = new decimal(new int[]
			{
				1000000,
				0,
				0,
				0
			});
			this.PriceText.Name = "PriceText";
			this.PriceText.Size = new System.Drawing.Size(166, 21);
			this.PriceText.TabIndex = 10;
			this.PriceText.ThousandsSeparator = true;
			this.PriceText.Value = new decimal(new int[]
			{
				2500,
				0,
				0,
				0
			});
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(313, 41);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(343, 12);
			this.label24.TabIndex = 30;
			this.label24.Text = "송장의 [운임] 칸에 출력될 금액 입력 / 착불 건만 출력 됩니다.";
			this.button1.Location = new System.Drawing.Point(315, 119);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(92, 21);
			this.button1.TabIndex = 13;
			this.button1.Text = "우편번호 검색";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(19, 41);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(81, 12);
			this.label25.TabIndex = 27;
			this.label25.Text = "착불시운임비:";
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(19, 173);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(57, 12);
			this.label23.TabIndex = 26;
			this.label23.Text = "상세주소:";
			this.SenderAddress2.Location = new System.Drawing.Point(141, 169);
			this.SenderAddress2.Name = "SenderAddress2";
			this.SenderAddress2.Size = new System.Drawing.Size(318, 21);
			this.SenderAddress2.TabIndex = 15;
			this.SenderAddress.Location = new System.Drawing.Point(141, 142);
			this.SenderAddress.Name = "SenderAddress";
			this.SenderAddress.Size = new System.Drawing.Size(318, 21);
			this.SenderAddress.TabIndex = 14;
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(19, 146);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(33, 12);
			this.label22.TabIndex = 23;
			this.label22.Text = "주소:";
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(19, 119);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(57, 12);
			this.label21.TabIndex = 21;
			this.label21.Text = "우편번호:";
			this.SenderTel.Location = new System.Drawing.Point(141, 91);
			this.SenderTel.Name = "SenderTel";
			this.SenderTel.Size = new System.Drawing.Size(166, 21);
			this.SenderTel.TabIndex = 12;
			this.SenderTel.KeyPress += new KeyPressEventHandler(this.KeyPress);
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(19, 95);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(57, 12);
			this.label20.TabIndex = 19;
			this.label20.Text = "전화번호:";
			this.SenderName.Location = new System.Drawing.Point(141, 64);
			this.SenderName.Name = "SenderName";
			this.SenderName.Size = new System.Drawing.Size(166, 21);
			this.SenderName.TabIndex = 11;
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(19, 67);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(57, 12);
			this.label19.TabIndex = 14;
			this.label19.Text = "보내는분:";
			this.JejuType.DItems = null;
			this.JejuType.FormattingEnabled = true;
			this.JejuType.Location = new System.Drawing.Point(141, 11);
			this.JejuType.Name = "JejuType";
			this.JejuType.Size = new System.Drawing.Size(166, 20);
			this.JejuType.TabIndex = 9;
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(313, 14);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(313, 12);
			this.label29.TabIndex = 8;
			this.label29.Text = "출력 건 중, 제주도 건의 배송비를 설정 대로 처리 합니다.";
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(19, 14);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(85, 12);
			this.label28.TabIndex = 8;
			this.label28.Text = "제주도 배송비:";
			this.groupBox2.Controls.Add(this.glist4);
			this.groupBox2.Controls.Add(this.linkLabel1);
			this.groupBox2.Controls.Add(this.label32);
			this.groupBox2.Controls.Add(this.button6);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.glist3);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Location = new System.Drawing.Point(305, 144);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(401, 101);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "묶음 배송 설정";
			this.glist4.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.glist4.DItems = null;
			this.glist4.FormattingEnabled = true;
			this.glist4.Location = new System.Drawing.Point(69, 70);
			this.glist4.Name = "glist4";
			this.glist4.Size = new System.Drawing.Size(320, 20);
			this.glist4.TabIndex = 2;
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(302, 0);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(91, 12);
			this.linkLabel1.TabIndex = 25;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "묶음 배송 설정?";
			this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(6, 73);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(57, 12);
			this.label32.TabIndex = 33;
			this.label32.Text = "총배송비:";
			this.button6.Location = new System.Drawing.Point(312, 21);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(75, 23);
			this.button6.TabIndex = 0;
			this.button6.Text = "환경설정..";
			this.button6.UseVisualStyleBackColor = true;
			this.button6.Click += new EventHandler(this.button6_Click);
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(69, 26);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(237, 12);
			this.label8.TabIndex = 23;
			this.label8.Text = "환경설정 > 주문관리 > 묶음기준 설정 사용";
			this.glist3.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.glist3.DItems = null;
			this.glist3.FormattingEnabled = true;
			this.glist3.Location = new System.Drawing.Point(69, 46);
			this.glist3.Name = "glist3";
			this.glist3.Size = new System.Drawing.Size(320, 20);
			this.glist3.TabIndex = 1;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 26);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(57, 12);
			this.label6.TabIndex = 15;
			this.label6.Text = "묶음기준:";
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 49);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(57, 12);
			this.label7.TabIndex = 22;
			this.label7.Text = "묶음방식:";
			this.groupBox5.Controls.Add(this.SplitPrintOptCntPerPage);
			this.groupBox5.Controls.Add(this.MaskingPrintOpt);
			this.groupBox5.Controls.Add(this.OrderPrintOpt);
			this.groupBox5.Controls.Add(this.linkLabel7);
			this.groupBox5.Controls.Add(this.linkLabel5);
			this.groupBox5.Controls.Add(this.linkLabel4);
			this.groupBox5.Controls.Add(this.linkLabel3);
			this.groupBox5.Controls.Add(this.MaskingPrintOptUse);
			this.groupBox5.Controls.Add(this.GroupPrintOpt);
			this.groupBox5.Controls.Add(this.OrderPrintOptUse);
			this.groupBox5.Controls.Add(this.GroupPrintOptUse);
			this.groupBox5.Controls.Add(this.SplitPrintOptUse);
			this.groupBox5.Controls.Add(this.label35);
			this.groupBox5.Location = new System.Drawing.Point(20, 251);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(686, 120);
			this.groupBox5.TabIndex = 3;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "인쇄 고급 옵션";
			this.SplitPrintOptCntPerPage.DItems = null;
			this.SplitPrintOptCntPerPage.FormattingEnabled = true;
			this.SplitPrintOptCntPerPage.Location = new System.Drawing.Point(254, 72);
			this.SplitPrintOptCntPerPage.Name = "SplitPrintOptCntPerPage";
			this.SplitPrintOptCntPerPage.Size = new System.Drawing.Size(88, 20);
			this.SplitPrintOptCntPerPage.TabIndex = 6;
			this.MaskingPrintOpt.DItems = null;
			this.MaskingPrintOpt.FormattingEnabled = true;
			this.MaskingPrintOpt.Location = new System.Drawing.Point(143, 96);
			this.MaskingPrintOpt.Name = "MaskingPrintOpt";
			this.MaskingPrintOpt.Size = new System.Drawing.Size(422, 20);
			this.MaskingPrintOpt.TabIndex = 8;
			this.OrderPrintOpt.DItems = null;
			this.OrderPrintOpt.FormattingEnabled = true;
			this.OrderPrintOpt.Location = new System.Drawing.Point(143, 46);
			this.OrderPrintOpt.Name = "OrderPrintOpt";
			this.OrderPrintOpt.Size = new System.Drawing.Size(422, 20);
			this.OrderPrintOpt.TabIndex = 3;
			this.linkLabel7.AutoSize = true;
			this.linkLabel7.Location = new System.Drawing.Point(571, 99);
			this.linkLabel7.Name = "linkLabel7";
			this.linkLabel7.Size = new System.Drawing.Size(75, 12);
			this.linkLabel7.TabIndex = 25;
			this.linkLabel7.TabStop = true;
			this.linkLabel7.Text = "보안 인쇄란?";
			this.linkLabel7.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel7_LinkClicked);
			this.linkLabel5.AutoSize = true;
			this.linkLabel5.Location = new System.Drawing.Point(571, 74);
			this.linkLabel5.Name = "linkLabel5";
			this.linkLabel5.Size = new System.Drawing.Size(75, 12);
			this.linkLabel5.TabIndex = 11;
			this.linkLabel5.TabStop = true;
			this.linkLabel5.Text = "분할 인쇄란?";
			this.linkLabel5.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
			this.linkLabel4.AutoSize = true;
			this.linkLabel4.Location = new System.Drawing.Point(571, 49);
			this.linkLabel4.Name = "linkLabel4";
			this.linkLabel4.Size = new System.Drawing.Size(75, 12);
			this.linkLabel4.TabIndex = 10;
			this.linkLabel4.TabStop = true;
			this.linkLabel4.Text = "정렬 인쇄란?";
			this.linkLabel4.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
			this.linkLabel3.AutoSize = true;
			this.linkLabel3.Location = new System.Drawing.Point(571, 24);
			this.linkLabel3.Name = "linkLabel3";
			this.linkLabel3.Size = new System.Drawing.Size(75, 12);
			this.linkLabel3.TabIndex = 9;
			this.linkLabel3.TabStop = true;
			this.linkLabel3.Text = "그룹 인쇄란?";
			this.linkLabel3.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
			this.MaskingPrintOptUse.AutoSize = true;
			this.MaskingPrintOptUse.Location = new System.Drawing.Point(12, 98);
			this.MaskingPrintOptUse.Name = "MaskingPrintOptUse";
			this.MaskingPrintOptUse.Size = new System.Drawing.Size(108, 16);
			this.MaskingPrintOptUse.TabIndex = 7;
			this.MaskingPrintOptUse.Text = "보안 인쇄 사용:";
			this.MaskingPrintOptUse.UseVisualStyleBackColor = true;
			this.GroupPrintOpt.DItems = null;
			this.GroupPrintOpt.FormattingEnabled = true;
			this.GroupPrintOpt.Location = new System.Drawing.Point(143, 21);
			this.GroupPrintOpt.Name = "GroupPrintOpt";
			this.GroupPrintOpt.Size = new System.Drawing.Size(422, 20);
			this.GroupPrintOpt.TabIndex = 1;
			this.OrderPrintOptUse.AutoSize = true;
			this.OrderPrintOptUse.Location = new System.Drawing.Point(12, 48);
			this.OrderPrintOptUse.Name = "OrderPrintOptUse";
			this.OrderPrintOptUse.Size = new System.Drawing.Size(108, 16);
			this.OrderPrintOptUse.TabIndex = 2;
			this.OrderPrintOptUse.Text = "정렬 인쇄 사용:";
			this.OrderPrintOptUse.UseVisualStyleBackColor = true;
			this.GroupPrintOptUse.AutoSize = true;
			this.GroupPrintOptUse.Location = new System.Drawing.Point(12, 23);
			this.GroupPrintOptUse.Name = "GroupPrintOptUse";
			this.GroupPrintOptUse.Size = new System.Drawing.Size(108, 16);
			this.GroupPrintOptUse.TabIndex = 0;
			this.GroupPrintOptUse.Text = "그룹 인쇄 사용:";
			this.GroupPrintOptUse.UseVisualStyleBackColor = true;
			this.SplitPrintOptUse.AutoSize = true;
			this.SplitPrintOptUse.Location = new System.Drawing.Point(12, 73);
			this.SplitPrintOptUse.Name = "SplitPrintOptUse";
			this.SplitPrintOptUse.Size = new System.Drawing.Size(108, 16);
			this.SplitPrintOptUse.TabIndex = 4;
			this.SplitPrintOptUse.Text = "분할 인쇄 사용:";
			this.SplitPrintOptUse.UseVisualStyleBackColor = true;
			this.SplitPrintOptUse.CheckedChanged += new EventHandler(this.SplitPrintOptUse_CheckedChanged);
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(141, 75);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(111, 12);
			this.label35.TabIndex = 5;
			this.label35.Text = "1장당 최대 품목수: ";
			this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8f);
			this.panel2.Controls.Add(this.button5);
			this.panel2.Controls.Add(this.CancelBT);
			this.panel2.Dock = DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 882);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(723, 43);
			this.panel2.TabIndex = 7;
			this.groupBox6.Controls.Add(this.panel5);
			this.groupBox6.Controls.Add(this.panel4);
			this.groupBox6.Controls.Add(this.panel3);
			this.groupBox6.Location = new System.Drawing.Point(20, 629);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(680, 253);
			this.groupBox6.TabIndex = 48;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "택배사 전용 설정";
			this.panel5.Controls.Add(this.epost_hostnation);
			this.panel5.Controls.Add(this.label54);
			this.panel5.Controls.Add(this.epost_print_option);
			this.panel5.Controls.Add(this.label53);
			this.panel5.Controls.Add(this.epost_volume);
			this.panel5.Controls.Add(this.label51);
			this.panel5.Controls.Add(this.epost_weight);
			this.panel5.Controls.Add(this.label52);
			this.panel5.Controls.Add(this.epost_PW);
			this.panel5.Controls.Add(this.label61);
			this.panel5.Controls.Add(this.epost_ID);
			this.panel5.Controls.Add(this.label62);
			this.panel5.Dock = DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(3, 17);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(674, 233);
			this.panel5.TabIndex = 99;
			this.panel5.Visible = false;
			this.epost_hostnation.Location = new System.Drawing.Point(141, 202);
			this.epost_hostnation.Name = "epost_hostnation";
			this.epost_hostnation.Size = new System.Drawing.Size(158, 21);
			this.epost_hostnation.TabIndex = 86;
			this.label54.AutoSize = true;
			this.label54.Location = new System.Drawing.Point(22, 205);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(45, 12);
			this.label54.TabIndex = 85;
			this.label54.Text = "접수국:";
			this.epost_print_option.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.epost_print_option.DItems = null;
			this.epost_print_option.FormattingEnabled = true;
			this.epost_print_option.Location = new System.Drawing.Point(141, 173);
			this.epost_print_option.Name = "epost_print_option";
			this.epost_print_option.Size = new System.Drawing.Size(158, 20);
			this.epost_print_option.TabIndex = 84;
			this.label53.AutoSize = true;
			this.label53.Location = new System.Drawing.Point(22, 181);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(113, 12);
			this.label53.TabIndex = 83;
			this.label53.Text = "품목정보 출력 방식:";
			this.epost_volume.Location = new System.Drawing.Point(141, 124);
			this.epost_volume.Name = "epost_volume";
			this.epost_volume.Size = new System.Drawing.Size(158, 21);
			this.epost_volume.TabIndex = 80;
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(22, 129);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(91, 12);
			this.label51.TabIndex = 82;
			this.label51.Text = "택배 부피 (cm):";
			this.epost_weight.Location = new System.Drawing.Point(141, 97);
			this.epost_weight.Name = "epost_weight";
			this.epost_weight.Size = new System.Drawing.Size(158, 21);
			this.epost_weight.TabIndex = 79;
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(22, 101);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(82, 12);
			this.label52.TabIndex = 81;
			this.label52.Text = "택배 중량 (g):";
			this.epost_PW.Location = new System.Drawing.Point(141, 39);
			this.epost_PW.Name = "epost_PW";
			this.epost_PW.PasswordChar = '*';
			this.epost_PW.Size = new System.Drawing.Size(158, 21);
			this.epost_PW.TabIndex = 70;
			this.label61.AutoSize = true;
			this.label61.Location = new System.Drawing.Point(22, 44);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(91, 12);
			this.label61.TabIndex = 78;
			this.label61.Text = "우체국택배 PW:";
			this.epost_ID.Location = new System.Drawing.Point(141, 12);
			this.epost_ID.Name = "epost_ID";
			this.epost_ID.Size = new System.Drawing.Size(158, 21);
			this.epost_ID.TabIndex = 69;
			this.label62.AutoSize = true;
			this.label62.Location = new System.Drawing.Point(22, 16);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(84, 12);
			this.label62.TabIndex = 77;
			this.label62.Text = "우체국택배 ID:";
			this.panel4.Controls.Add(this.label43);
			this.panel4.Controls.Add(this.label42);
			this.panel4.Controls.Add(this.label41);
			this.panel4.Controls.Add(this.label40);
			this.panel4.Controls.Add(this.label44);
			this.panel4.Controls.Add(this.label39);
			this.panel4.Controls.Add(this.hanjin_boxType);
			this.panel4.Controls.Add(this.hanjin_boxText);
			this.panel4.Controls.Add(this.label45);
			this.panel4.Controls.Add(this.label46);
			this.panel4.Controls.Add(this.label47);
			this.panel4.Controls.Add(this.hanjin_delivType);
			this.panel4.Controls.Add(this.label48);
			this.panel4.Controls.Add(this.hanjin_PW);
			this.panel4.Controls.Add(this.label49);
			this.panel4.Controls.Add(this.hanjin_ID);
			this.panel4.Controls.Add(this.label50);
			this.panel4.Dock = DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(3, 17);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(674, 233);
			this.panel4.TabIndex = 69;
			this.panel4.Visible = false;
			this.label43.AutoSize = true;
			this.label43.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label43.Location = new System.Drawing.Point(42, 205);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(360, 12);
			this.label43.TabIndex = 98;
			this.label43.Text = "      nFocus 시스템에서 정상적으로 조회되지 않을 수 있습니다. )";
			this.label42.AutoSize = true;
			this.label42.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label42.Location = new System.Drawing.Point(43, 187);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(329, 12);
			this.label42.TabIndex = 97;
			this.label42.Text = "   ( 입력된 ID 가 정상적이지 않은경우 발행된 운송장정보가 ";
			this.label41.AutoSize = true;
			this.label41.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label41.Location = new System.Drawing.Point(42, 146);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(344, 12);
			this.label41.TabIndex = 96;
			this.label41.Text = "   A(5 ~ 10 Kg), B(10 ~ 20 Kg), C(20 ~ 30 Kg), D(30 ~ 50 Kg)";
			this.label40.AutoSize = true;
			this.label40.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label40.Location = new System.Drawing.Point(42, 166);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(414, 12);
			this.label40.TabIndex = 95;
			this.label40.Text = "※ 한진택배 ID 는 nFocus 에 접속하시는 아이디로 정확히 입력해 주십시오.";
			this.label44.AutoSize = true;
			this.label44.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label44.Location = new System.Drawing.Point(42, 126);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(297, 12);
			this.label44.TabIndex = 94;
			this.label44.Text = "※ 박스타입은 다음의 조건에 따라 선택하여 주십시오.";
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(305, 94);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(332, 12);
			this.label39.TabIndex = 83;
			this.label39.Text = "A(5 ~ 10 Kg), B(10 ~ 20 Kg), C(20 ~ 30 Kg), D(30 ~ 50 Kg)";
			this.hanjin_boxType.DItems = null;
			this.hanjin_boxType.FormattingEnabled = true;
			this.hanjin_boxType.Location = new System.Drawing.Point(133, 91);
			this.hanjin_boxType.Name = "hanjin_boxType";
			this.hanjin_boxType.Size = new System.Drawing.Size(67, 20);
			this.hanjin_boxType.TabIndex = 75;
			this.hanjin_boxText.Location = new System.Drawing.Point(206, 91);
			this.hanjin_boxText.Maximum = new decimal(new int[]
			{
				10000,
				0,
				0,
				0
			});
			this.hanjin_boxText.Name = "hanjin_boxText";
			this.hanjin_boxText.Size = new System.Drawing.Size(93, 21);
			this.hanjin_boxText.TabIndex = 76;
			this.hanjin_boxText.ThousandsSeparator = true;
			this.hanjin_boxText.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(25, 94);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(88, 12);
			this.label45.TabIndex = 82;
			this.label45.Text = "BOX타입/수량:";
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(305, 69);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(101, 12);
			this.label46.TabIndex = 80;
			this.label46.Text = "출고: 정상 발송건";
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(305, 16);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(68, 12);
			this.label47.TabIndex = 81;
			this.label47.Text = "nFOCUS ID";
			this.hanjin_delivType.DItems = null;
			this.hanjin_delivType.FormattingEnabled = true;
			this.hanjin_delivType.Location = new System.Drawing.Point(133, 65);
			this.hanjin_delivType.Name = "hanjin_delivType";
			this.hanjin_delivType.Size = new System.Drawing.Size(166, 20);
			this.hanjin_delivType.TabIndex = 71;
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(22, 69);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(61, 12);
			this.label48.TabIndex = 79;
			this.label48.Text = "배송 구분:";
			this.hanjin_PW.Location = new System.Drawing.Point(133, 39);
			this.hanjin_PW.Name = "hanjin_PW";
			this.hanjin_PW.PasswordChar = '*';
			this.hanjin_PW.Size = new System.Drawing.Size(166, 21);
			this.hanjin_PW.TabIndex = 70;
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(22, 44);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(79, 12);
			this.label49.TabIndex = 78;
			this.label49.Text = "한진택배 PW:";
			this.hanjin_ID.Location = new System.Drawing.Point(133, 12);
			this.hanjin_ID.Name = "hanjin_ID";
			this.hanjin_ID.Size = new System.Drawing.Size(166, 21);
			this.hanjin_ID.TabIndex = 69;
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(22, 16);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(72, 12);
			this.label50.TabIndex = 77;
			this.label50.Text = "한진택배 ID:";
			this.panel3.Controls.Add(this.dosuType);
			this.panel3.Controls.Add(this.label34);
			this.panel3.Controls.Add(this.label33);
			this.panel3.Controls.Add(this.CalDvCdPrice);
			this.panel3.Controls.Add(this.label16);
			this.panel3.Controls.Add(this.label37);
			this.panel3.Controls.Add(this.label13);
			this.panel3.Controls.Add(this.CodYN);
			this.panel3.Controls.Add(this.label36);
			this.panel3.Controls.Add(this.label12);
			this.panel3.Controls.Add(this.CalDvCd);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.senderBoxType);
			this.panel3.Controls.Add(this.BoxText);
			this.panel3.Controls.Add(this.label26);
			this.panel3.Controls.Add(this.label27);
			this.panel3.Controls.Add(this.label18);
			this.panel3.Controls.Add(this.label17);
			this.panel3.Controls.Add(this.OrderType);
			this.panel3.Controls.Add(this.label15);
			this.panel3.Controls.Add(this.PW);
			this.panel3.Controls.Add(this.label14);
			this.panel3.Controls.Add(this.ID);
			this.panel3.Controls.Add(this.label4);
			this.panel3.Dock = DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(3, 17);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(674, 233);
			this.panel3.TabIndex = 0;
			this.dosuType.DItems = null;
			this.dosuType.FormattingEnabled = true;
			this.dosuType.Location = new System.Drawing.Point(130, 197);
			this.dosuType.Name = "dosuType";
			this.dosuType.Size = new System.Drawing.Size(166, 20);
			this.dosuType.TabIndex = 69;
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(302, 200);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(249, 12);
			this.label34.TabIndex = 71;
			this.label34.Text = "송장하단에 [도서지역배송] 으로 표기됩니다.";
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(19, 200);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(77, 12);
			this.label33.TabIndex = 70;
			this.label33.Text = "도서산간알림";
			this.CalDvCdPrice.Increment = new decimal(new int[]
			{
				100,
				0,
				0,
				0
			});
			this.CalDvCdPrice.Location = new System.Drawing.Point(130, 117);
			this.CalDvCdPrice.Maximum = new decimal(new int[]
			{
				1000000,
				0,
				0,
				0
			});
			this.CalDvCdPrice.Name = "CalDvCdPrice";
			this.CalDvCdPrice.Size = new System.Drawing.Size(166, 21);
			this.CalDvCdPrice.TabIndex = 52;
			this.CalDvCdPrice.ThousandsSeparator = true;
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(302, 121);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(329, 12);
			this.label16.TabIndex = 68;
			this.label16.Text = "자료운임 선택시 대한통운과 계약된 배송료를 입력해주세요.";
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(19, 121);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(105, 12);
			this.label37.TabIndex = 67;
			this.label37.Text = "자료운임시운임비:";
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(302, 147);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(189, 12);
			this.label13.TabIndex = 66;
			this.label13.Text = "대면결제 서비스 업체의 경우 선택";
			this.CodYN.DItems = null;
			this.CodYN.FormattingEnabled = true;
			this.CodYN.Location = new System.Drawing.Point(130, 144);
			this.CodYN.Name = "CodYN";
			this.CodYN.Size = new System.Drawing.Size(166, 20);
			this.CodYN.TabIndex = 53;
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(19, 147);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(83, 12);
			this.label36.TabIndex = 65;
			this.label36.Text = "COD사용여부:";
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(302, 94);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(169, 12);
			this.label12.TabIndex = 64;
			this.label12.Text = "대한통운과의 택배비 계약여부";
			this.CalDvCd.DItems = null;
			this.CalDvCd.FormattingEnabled = true;
			this.CalDvCd.Location = new System.Drawing.Point(130, 91);
			this.CalDvCd.Name = "CalDvCd";
			this.CalDvCd.Size = new System.Drawing.Size(166, 20);
			this.CalDvCd.TabIndex = 51;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(19, 94);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(57, 12);
			this.label1.TabIndex = 63;
			this.label1.Text = "전산구분:";
			this.senderBoxType.DItems = null;
			this.senderBoxType.FormattingEnabled = true;
			this.senderBoxType.Location = new System.Drawing.Point(130, 170);
			this.senderBoxType.Name = "senderBoxType";
			this.senderBoxType.Size = new System.Drawing.Size(67, 20);
			this.senderBoxType.TabIndex = 54;
			this.BoxText.Location = new System.Drawing.Point(203, 170);
			this.BoxText.Maximum = new decimal(new int[]
			{
				10000,
				0,
				0,
				0
			});
			this.BoxText.Name = "BoxText";
			this.BoxText.Size = new System.Drawing.Size(93, 21);
			this.BoxText.TabIndex = 55;
			this.BoxText.ThousandsSeparator = true;
			this.BoxText.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(302, 173);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(230, 12);
			this.label26.TabIndex = 62;
			this.label26.Text = "송장의 [BOX수량] 칸에 출력될 숫자 입력";
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(22, 173);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(58, 12);
			this.label27.TabIndex = 61;
			this.label27.Text = "BOX수량:";
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(302, 69);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(101, 12);
			this.label18.TabIndex = 59;
			this.label18.Text = "일반: 정상 발송건";
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(302, 16);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(111, 12);
			this.label17.TabIndex = 60;
			this.label17.Text = "CJ대한통운 기업 ID";
			this.OrderType.DItems = null;
			this.OrderType.FormattingEnabled = true;
			this.OrderType.Location = new System.Drawing.Point(130, 65);
			this.OrderType.Name = "OrderType";
			this.OrderType.Size = new System.Drawing.Size(166, 20);
			this.OrderType.TabIndex = 50;
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(19, 69);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(61, 12);
			this.label15.TabIndex = 58;
			this.label15.Text = "접수 구분:";
			this.PW.Location = new System.Drawing.Point(130, 39);
			this.PW.Name = "PW";
			this.PW.PasswordChar = '*';
			this.PW.Size = new System.Drawing.Size(166, 21);
			this.PW.TabIndex = 49;
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(19, 44);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(94, 12);
			this.label14.TabIndex = 57;
			this.label14.Text = "CJ대한통운 PW:";
			this.ID.Location = new System.Drawing.Point(130, 12);
			this.ID.Name = "ID";
			this.ID.Size = new System.Drawing.Size(166, 21);
			this.ID.TabIndex = 48;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(19, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(87, 12);
			this.label4.TabIndex = 56;
			this.label4.Text = "CJ대한통운 ID:";
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(700, 700);
			this.CancelButton = this.CancelBT;
			base.ClientSize = new System.Drawing.Size(740, 729);
			base.Controls.Add(this.groupBox6);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.groupBox5);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupBox4);
			base.Controls.Add(this.groupBox3);
			base.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("돋움", 9f);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(18, 600);
			base.Name = "TabOrderDHOrderForm";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "CJ대한통운 송장 양식 편집";
			base.Load += new EventHandler(this.TabOrderDHOrderForm_Load);
			base.Shown += new EventHandler(this.TabOrderExcelOrderForm_Shown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)this.PriceText).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((ISupportInitialize)this.hanjin_boxText).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((ISupportInitialize)this.CalDvCdPrice).EndInit();
			((ISupportInitialize)this.BoxText).EndInit();
			base.ResumeLayout(false);
		}
	}
}
