/*
 * Edits or adds one shopping-site account in a modal dialog. The constructor loads an existing
 * account when pk is positive. ShowUIBySiteCode shows, relabels, moves and sizes the extra Etc
 * fields for the chosen site code, and ConfigFormDetail_Shown can preselect a site and vet its
 * availability before that layout runs. checkValidation gates both the save (button1_Click, also
 * reached by Enter) and the connection test (button4_Click), and for three codes it can itself
 * register a paired account. Saving encrypts the password, sends every field to
 * AppData.AmpWeb.EditSiteIDSecure2017v2 with an "edit" or "add" action, raises sendEditFlag and
 * closes; pk picks the mode, SiteCode.Tag holds the site code, SiteCode.Text its name, and the
 * EtcHelpUrl fields feed the link-label handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using CommonData;
using DALROZA;
using LORROLIN;

namespace EMP {
	public partial class ConfigFormDetail : Form {
		/// <summary>
		/// Key of the account being edited. A value of 0 or below means add mode; in edit mode the
		/// same value is sent as the record key.
		/// </summary>
		private int pk = 0;
		/// <summary>
		/// Owner passed to the constructor and read only by ConfigFormDetail_FormClosed. It is
		/// separate from the inherited Parent property that the save code casts.
		/// </summary>
		private Control parent;
		public delegate void sendEditFlagDelegate(bool msg);
		/// <summary>
		/// Raised with true after a successful save, just before the form closes. It is invoked
		/// directly, so a handler must be attached before the user can save.
		/// </summary>
		public event sendEditFlagDelegate sendEditFlag;

		public delegate void sendNoticeFlagDelegate(string msg);
		/// <summary>
		/// Raised with the site code after an add, but only when AppData.User.NoticeBeforeWorking
		/// has an entry for that code. Like sendEditFlag, it is invoked directly.
		/// </summary>
		public event sendNoticeFlagDelegate sendNoticeFlag;

		/// <summary>
		/// Help page addresses opened by the matching EtcLinkLabel click handlers. ShowUIBySiteCode
		/// fills them per site, and an empty value makes the click do nothing.
		/// </summary>
		String EtcHelpUrl1 = "";
		String EtcHelpUrl2 = "";
		String EtcHelpUrl3 = "";
		String EtcHelpUrl4 = "";
		String EtcHelpUrl5 = "";
		String EtcHelpUrl6 = "";
		/// <summary>
		/// Set by the caller before the form is shown. When both are non-empty,
		/// ConfigFormDetail_Shown preselects this site, and closing the form clears the owner's
		/// copies.
		/// </summary>
		public string default_shop_code = "";
		public string default_shop_name = "";
		/// <summary>
		/// The heights set below are design pixels (AutoScaleDimensions 7, 12). InitializeComponent
		/// has already scaled the controls to the running font (e.g. 8, 15 under Mono), so the
		/// height is scaled the same way, or the bottom-anchored buttons land on the rows above.
		/// </summary>
		private new int Height {
			get { return base.Height; }
			// Example: setting 265 with a current font height of 15 gives 265 * 15 / 12 = 331.25,
			// truncated to 331. At the design height of 12 the value passes through unchanged.
			set { base.Height = (int)(value * CurrentAutoScaleDimensions.Height / 12F); }
		}

		public ConfigFormDetail(int _pk, Control parent) {
			InitializeComponent();

			pk = _pk;
			// Starting height for the plainest layout; ShowUIBySiteCode replaces it once a site is
			// known. Inside this class the name resolves to the scaling property above, so 220 is
			// a design height.
			this.Height = 220;

			// No mall has been loaded yet, so this compares against whatever text
			// InitializeComponent gave SiteCode. The B727 case in ShowUIBySiteCode can show the
			// checkbox again later.
			if (AppData.User.isVendor && SiteCode.Text != "블로그페이") {
				service_mode.Visible = true;
				
			}
			if (pk > 0) {

				//수정시 정보를 읽어와 보여준다. 

				List<CommonData.DMall> list = AppData.User.MasterMalls;
				// The ERP malls are appended so pk can also match one of those accounts.
				if (AppData.User.erpMalls.Count > 0) {
					 list.AddRange(AppData.User.erpMalls);
				}

				// pk must match an account in the combined list. Otherwise indexing the empty
				// result throws and the form is never built.
				DMall mall = list.Where(o => o.PK == pk).ToList()[0];

				if (AppData.User.isVendor) {
					// Vendor users get these key handlers in both modes; the handlers act only for
					// one site name, which they check at key time.
					Password.KeyDown += new KeyEventHandler(Password_KeyDown);
					Etc1.KeyDown += new KeyEventHandler(Etc1_KeyDown);
				}

				// Tag carries the site code that every later branch keys on, while Text holds the
				// display name that is sent to the server.
				SiteCode.Tag = mall.Code;
				SiteCode.Text = mall.Name;

				ID.Text = mall.ID2;
				// In edit mode the login ID and the site picker are locked, so an edit can only
				// change the password, the nickname and the extra fields.
				ID.Enabled = false;
				button3.Visible = false;


				Password.Text = mall.Password;

				NickName.Text = mall.NickName;

				// For these two codes Etc3 stores which of the pair collects orders. The radio
				// button is set from it, and the stored value is blanked so the Etc3 box stays
				// empty; checkValidation writes A083 or A084 back into Etc3 before saving.
				if ((mall.Code == "A083") || (mall.Code == "A084")) {
						if (mall.Etc3 == "A084") {
							SSG_E.Checked = true;
						}
						mall.Etc3 = "";
				}

				// This call must run before the values below are assigned. It clears every Etc box
				// and binds the C302 combo box, so assigning first would lose the loaded data.
				ShowUIBySiteCode();

				Etc1.Text = mall.Etc1;
				Etc2.Text = mall.Etc2;
				Etc3.Text = mall.Etc3;
				// Selecting by value works only because the previous call bound the combo box to
				// code values for this site.
				if (Convert.ToString(SiteCode.Tag) == "C302") etcComboBox1.SelectedValue = mall.Etc3;
				Etc4.Text = mall.Etc4;
				Etc5.Text = mall.Etc5;
				// The checkbox maps to one fixed marker string. Any other stored value, including
				// empty, leaves it unchecked.
				Etc6.Checked = mall.Etc6 == "naver" ? true : false;
				// service_mode is stored as "1" or "0", and only "1" checks the box.
				service_mode.Checked = mall.service_mode == "1" ? true : false;
				// 통합계정 사용자가 아닌 경우 관리자 비밀번호 노출하지 않음
				if (AppData.User.UserID != AppData.User.MemberID) {
					viewPassword.Visible = false;
				}
			} else {

				if (AppData.User.isVendor) {
					Password.KeyDown += new KeyEventHandler(Password_KeyDown);
					Etc1.KeyDown += new KeyEventHandler(Etc1_KeyDown);
				}
			}
			// Stored last; ConfigFormDetail_FormClosed casts it to ConfigForm when its Name
			// matches.
			this.parent = parent;
		}

		private void button2_Click(object sender, EventArgs e) {
			Close();
		}

		/// <summary>
		/// Saves the account: validation first, then one server call whose action is "edit" with pk
		/// or "add" with 0. Any exception inside either branch is shown as its message and leaves
		/// the form open.
		/// </summary>
		private void button1_Click(object sender, EventArgs e) {
			// checkValidation can prompt, write Etc3 for A083/A084 and even add a paired account.
			// It must therefore run before the fields are read.
			if (checkValidation()) {
				try {
					DALROZA.DALROZA sead = new DALROZA.DALROZA();


					if (pk > 0) {
						// 수정모드
						try {
							string ID = this.ID.Text.Trim();
							// Only the password is encrypted before sending; the button4
							// connection test uses it in plain form.
							string Password = sead.EncryptString(this.Password.Text.Trim());
							string NickName = this.NickName.Text.Trim();
							string Etc1 = this.Etc1.Text.Trim();
							string Etc2 = this.Etc2.Text.Trim();
							string Etc3 = this.Etc3.Text.Trim();
							if (Convert.ToString(SiteCode.Tag) == "C302") {
								// For C302 the business type comes from the combo box's bound
								// value, not from the Etc3 text box.
								Etc3 = this.etcComboBox1.SelectedValue.ToString(); //사업자유형
							}
							string Etc4 = this.Etc4.Text.Trim();
							string Etc5 = this.Etc5.Text.Trim();
							string Etc6 = this.Etc6.Checked ? "naver" : "";
							string service_mode = this.service_mode.Checked ? "1" : "0";

							//수정처리
							AppData.AmpWeb.EditSiteIDSecure2017v2(AppData.User.AMPKey, "edit", AppData.User.ProgramCode + "|^|^|" + AppData.User.UserID + "|^|^|" + this.SiteCode.Text, Convert.ToString(this.SiteCode.Tag), ID, Password, Etc1, NickName, this.pk, Etc2, Etc3, Etc4, Etc5, Etc6, service_mode);
							// Notifying the owner and sending the broadcast message are best
							// effort. Any failure there is swallowed, so the save still counts and
							// the form still closes.
							try {
								// this.Parent is the inherited control parent, not the parent
								// field. When it is not a ConfigForm, the as-cast gives null and
								// the flag is skipped.
								var cf = this.Parent as ConfigForm;
								if (cf != null) cf.SiteIdEdited = true;
								AppData.SendMessage(EMPServer.MQType.Medal, string.Format("{0}님 께서 쇼핑몰ID({1}/{2}/{3})를 수정하였습니다.", AppData.User.UserName, this.SiteCode.Text, this.ID.Text, this.NickName.Text));
							} catch { }
							// Reached only after the server call returned without throwing.
							this.sendEditFlag(true);
							Close();

						} catch (Exception ex) {
							MessageBox.Show(ex.Message);
						}
					} else {
						try {
							//추가처리
							string ID = this.ID.Text.Trim();
							string Password = sead.EncryptString(this.Password.Text.Trim());
							string NickName = this.NickName.Text.Trim();
							string Etc1 = this.Etc1.Text.Trim();
							string Etc2 = this.Etc2.Text.Trim();
							string Etc3 = this.Etc3.Text.Trim();
							if (Convert.ToString(SiteCode.Tag) == "C302") {
								Etc3 = this.etcComboBox1.SelectedValue.ToString(); //사업자유형
							}
							string Etc4 = this.Etc4.Text.Trim();
							string Etc5 = this.Etc5.Text.Trim();
							string Etc6 = this.Etc6.Checked ? "naver" : "";
							string service_mode = this.service_mode.Checked ? "1" : "0";
							// Add mode sends 0 as the record key along with the same fields that
							// edit mode sends.
							AppData.AmpWeb.EditSiteIDSecure2017v2(AppData.User.AMPKey, "add", AppData.User.ProgramCode + "|^|^|" + AppData.User.UserID + "|^|^|" + this.SiteCode.Text, Convert.ToString(this.SiteCode.Tag), ID, Password, Etc1, NickName, 0, Etc2, Etc3, Etc4, Etc5, Etc6, service_mode);
							try {
								var cf = this.Parent as ConfigForm;
								if (cf != null) cf.SiteIdAdded = true;
								AppData.SendMessage(EMPServer.MQType.Medal, string.Format("{0}님 께서 쇼핑몰ID({1}/{2}/{3})를 추가하였습니다.", AppData.User.UserName, this.SiteCode.Text, this.ID.Text, this.NickName.Text));
							} catch { }

							this.sendEditFlag(true);
							//추가한 계정에 안내문을 보여줘야 하는 경우 파라미터로 넘김.
							if (AppData.User.NoticeBeforeWorking.Count > 0 && AppData.User.NoticeBeforeWorking.ContainsKey(SiteCode.Tag.ToString()))
							{
								// The notice key is the site code, the same key that was just
								// found in NoticeBeforeWorking.
								this.sendNoticeFlag(SiteCode.Tag.ToString());
							}


							// 추가 처리 시 권한이 없으면 권한 설정 요청
							if (AppData.CheckUserPower("SV01", false)) {
								MessageBox.Show("사이트ID 추가 완료 되었으나, 권한이 없습니다.\r\n쇼핑몰별 사용권한 설정을 확인해주세요.");
							}


							Close();


						} catch (Exception ex) {
							MessageBox.Show(ex.Message);
						}
					}
				} catch (Exception) {
					// The outer catch covers failures outside the inner blocks, such as
					// constructing the encryption helper.
					MessageBox.Show("사이트 정보를 저장 중 오류가 발생했습니다.");
				}

			}


		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			AppData.ShowTooltip(sender, toolTip1, this);
		}

		/// <summary>
		/// An Enter key that no control consumed acts like the save button, and anything base
		/// already handled returns true unchanged. Example: Enter in a text box runs
		/// button1_Click(null, null), which then validates and saves.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			if (base.ProcessCmdKey(ref msg, keyData) == false) {
				//Enter 키값을 받아 확인 버튼 누를때와 같은 동작을 한다.
				if (keyData == Keys.Return) {
					// The null sender and args do no harm because button1_Click reads neither.
					this.button1_Click(null, null);
					return true;
				} else {
					return false;
				}
			} else {
				return true;
			}
		}

		private void button5_Click(object sender, EventArgs e) {
			// Takes the part before the first '@': input "shop@x" gives "shop". Input that starts
			// with '@' gives an empty ID and the warning.
			String ID = this.ID.Text.Split('@')[0];
			if (!string.IsNullOrEmpty(ID)) {
				MessageBox.Show("인증메일이 발급되었습니다.", "확인");
				// Etc2 is filled with the ID prefix plus a fixed mail domain, and then a help page
				// opens.
				Etc2.Text = ID + "@talkstore.fenralix.example";
				AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=424");
			} else {
				MessageBox.Show("사이트 아이디를 입력 해 주세요.", "확인");
			}
		}

		private void cafe24_button_Click(object sender, EventArgs e) {
			// Shows the browser dialog modally, passing this form to its constructor.
			using (var cbfForm = new Cafe24WebBrowser(this))
				cbfForm.ShowDialog();
		}

		private void button3_Click(object sender, EventArgs e) {
			// Site picker: only a Yes result copies the chosen row's code and name and rebuilds
			// the layout. Any other result leaves the current site untouched.
			using (var cfForm = new ConfigFormSites())
			{
				cfForm.ShowDialog(this);
				if (cfForm.DialogResult == DialogResult.Yes)
				{
					SiteCode.Tag = Convert.ToString(cfForm.CurrentRow["code"]);
					SiteCode.Text = Convert.ToString(cfForm.CurrentRow["name"]);
					ShowUIBySiteCode();
				}
			}
		}

		/// <summary>
		/// 사이트코드에 따른 EMP UI 출력조건
		/// </summary>
		private void ShowUIBySiteCode() {
			// Each call first resets to a base layout: ID and password labels, password controls
			// shown, all Etc boxes hidden and emptied, radio group hidden. One switch case then
			// shows, labels and positions the fields its site needs and sets the height. The catch
			// swallows errors, so a failure midway leaves whatever layout was reached.
			try {
				label3.Text = "아이디";
				label4.Text = "비밀번호";
				button4.Visible = label4.Visible = Password.Visible = viewPassword.Visible = true;

				Etc1Label.Visible = false;
				Etc2Label.Visible = false;
				Etc3Label.Visible = false;
				Etc4Label.Visible = false;
				Etc5Label.Visible = false;
				Etc1.Visible = false;
				Etc2.Visible = false;
				Etc3.Visible = false;
				Etc4.Visible = false;
				Etc5.Visible = false;
				Etc6.Visible = false;
				
				EtcLinkLabel1.Visible = false;
				EtcLinkLabel2.Visible = false;
				EtcLinkLabel3.Visible = false;
				EtcLinkLabel4.Visible = false;
				EtcLinkLabel5.Visible = false;
				// Clearing the texts discards any value typed for a previous site when the site
				// changes. Callers that load stored values must assign them after this method.
				Etc1.Text = "";
				Etc2.Text = "";
				Etc3.Text = "";
				Etc4.Text = "";
				Etc5.Text = "";
				Etc6.Checked = false;


				EtcHelpUrl1 = "";
				EtcHelpUrl2 = "";

				SSGLabel.Visible = false;
				SSGLinkLabel.Visible = false;
				SSG_S.Visible= false;
				SSG_E.Visible= false;

				// Tag must be non-null here: ToString on a null Tag throws, and the catch then
				// leaves the reset layout.
				string site_code = SiteCode.Tag.ToString();
				if (string.IsNullOrEmpty(site_code)) return;
				// Only the part before the first '-' selects the case, so "B118-2" is handled as
				// "B118". A code with no '-' is used whole.
				string code_part = site_code.Split('-')[0];
				// True when the site's row in AppData.MallTable has a non-empty fetc value. First
				// throws when no row has this code, and the catch swallows that. The default and
				// B719 cases use this flag to show Etc1.
				bool show_etc1 = AppData.MallTable.AsEnumerable().First(o => o["code"].Equals(site_code))["fetc"] != null && !string.IsNullOrEmpty(Convert.ToString(AppData.MallTable.AsEnumerable()
					.First(o => o["code"].Equals(site_code))["fetc"]));

				switch (code_part) {
					// Most cases follow one pattern: show an Etc box with its label, relabel it,
					// show a link label with a tooltip, optionally set a help URL, and pick a
					// height in design pixels.
					case "A116":
					case "A126":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "상점 아이디";
						
						// Height here resolves to the private scaling property, so 265 is a design
						// height that gets scaled to the running font.
						Height = 265;
						break;
					case "B612":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "회사ID";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "SCM접속시 입력하는 회사ID를 입력해주세요.");

						Etc2.Visible = true;
						Etc2Label.Visible = true;
						Etc2Label.Text = "사업자번호";
						EtcLinkLabel2.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel2, "SCM에서 노출되는 사업자번호를 입력해주세요.");

						Height = 298;
						break;
					case "B666":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "API 인증키";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "무신사에서 발급받은 API 인증키를 입력해주세요");

						Height = 298;
						break;
					case "B688":
						button5.Visible = true;
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "API 인증키";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "카카오 톡스토어 판매자센터에서 발급받은 API 인증키를 입력해주세요.");
						
						Etc2.Visible = false;
						// Etc2 is hidden and read-only for this site; button5_Click is the code
						// that writes into it.
						Etc2.ReadOnly = true;
						Etc2Label.Visible = false;
						Etc2Label.Text = "인증메일";
						EtcLinkLabel2.Visible = false;
						toolTip1.SetToolTip(EtcLinkLabel2, "클릭하시면 자세한 방법이 안내된 FAQ페이지로 안내됩니다.");
						EtcHelpUrl2 = Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=424";

						//Etc2-EtcLinkLabel2 -> Etc3 쪽으로 이동
						Etc3.Location = new Point(Etc3.Location.X, Etc3.Location.Y - Etc2.Height - 5);
						Etc3.Visible = true;
						Etc3Label.Location = new Point(Etc3Label.Location.X, Etc3Label.Location.Y - Etc2.Height - 5);
						Etc3Label.Visible = true;
						Etc3Label.Text = "도메인";
						EtcLinkLabel3.Location = new Point(EtcLinkLabel3.Location.X, EtcLinkLabel3.Location.Y - Etc2.Height - 5);
						EtcLinkLabel3.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel3, "[보기] 기능을 이용하기 위해서는 도메인을 입력해야만 합니다. 톡스토어판매자센터 > 스토어 기본정보 > 도메인명을 입력하시면 됩니다. ex) 도메인이 store.kakao.com/fenralix2 일 경우 fenralix2만 입력");

						//button UI 보정
						button1.Location = new Point(button1.Location.X + 27, button1.Location.Y + 5);
						button2.Location = new Point(button2.Location.X + 27, button2.Location.Y + 5);
						button5.Location = new Point(button5.Location.X + 13, button5.Location.Y + 5);
						button5.Visible = false; //이 버튼은 더이상 사용하지않는다.

						Height = 318;
						break;
					case "B917":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "오픈API키";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "엠디로부터 승인받은 OPEN API 키를 입력해주세요.");
						EtcHelpUrl1 = Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=232";

						Etc2.Visible = true;
						Etc2Label.Visible = true;
						Etc2Label.Text = "도메인";
						EtcLinkLabel2.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel2, "고도몰의 도메인을 입력해주세요.(ex>http://aaa.godo.co.kr)");
						EtcHelpUrl2 = Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=232";

						Etc3.Visible = true;
						Etc3Label.Visible = true;
						Etc3Label.Text = "고도소프트ID";
						EtcLinkLabel3.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel3, "고도소프트의 메인아이디를 입력해주세요.");
						EtcHelpUrl3 = Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=232";

						Height = 325;
						break;
					case "A083":
					case "A084":
					case "B6160":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "인증키";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "엠디로부터 승인받은 OPEN API 키를 입력해주세요.");
						
						//SSG 주문수집여부, 라디오버튼 등록
						SSGLabel.Visible = true;
						// Fixed coordinates place the order-collection label, radio buttons and
						// link on one row at y = 162, with the two radio buttons 100 pixels apart.
						SSGLabel.Location = new Point(12, 162);
						SSGLinkLabel.Visible = true;
						SSGLinkLabel.Location = new Point(298, 162);
						SSG_S.Visible = true;
						SSG_S.Location = new Point(98, 162);
						SSG_E.Visible = true;
						SSG_E.Location = new Point(198, 162);
						
						Height = 305;
						break;
					case "A085":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "인증키";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "엠디로부터 승인받은 OPEN API 키를 입력해주세요.");
						
						Height = 265;
						break;
					case "B118_A":
					case "B118_B":
					case "B118_C":
					case "B118":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "호스트";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "클릭하시면 자세한 방법이 안내된 FAQ페이지로 안내됩니다.");
						EtcHelpUrl1 = Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=59";
						Height = 265;
						break;
					case "B083":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "상점아이디";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "클릭하시면 자세한 방법이 안내된 FAQ페이지로 안내됩니다.");
						EtcHelpUrl1 = Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=66";
						Height = 265;
						break;
					case "B616":
						// For B616 the ID and password labels are renamed: the standard ID field
						// holds a store ID, and Password holds a sub-operator password.
						label3.Text = "상점ID";
						label4.Text = "부운영자PW";
						
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "부운영자ID";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "클릭하시면 자세한 방법이 안내된 FAQ페이지로 안내됩니다.");
						EtcHelpUrl1 = Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=66";

						Etc2.Visible = true;
						Etc2Label.Visible = true;
						Etc2Label.Text = "API 인증키";
						EtcLinkLabel2.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel2, "클릭하시면 자세한 방법이 안내된 FAQ페이지로 안내됩니다.");
						EtcHelpUrl2 = Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=177";

						Etc3.Visible = true;
						Etc3.Text = "";
						Etc3Label.Visible = true;
						Etc3Label.Text = "인증하기";
						cafe24_button.Visible = true;
						// The connect button is shifted 171 pixels right and 1 pixel up from its
						// position to sit beside Etc3.
						cafe24_button.Location = new Point(cafe24_button.Location.X+171,cafe24_button.Location.Y -1);

						Height = 328;
						break;
					case "A131":
					case "A132":
						Etc4.Visible = true;
						Etc4Label.Text = "2차 비밀번호";
						Etc4Label.Visible = true;
						// A131/A132 insert a second password row 27 pixels below Password and push
						// label5, NickName and linkLabel1 down another 27. Etc1 then sits 40 below
						// label5, with Etc2 and Etc3 at 27-pixel steps. Example: Password at y =
						// 70 puts Etc4 at 97 and the nickname row at 124.
						Etc4Label.Location = new Point(12, label4.Location.Y+27);
						Etc4.PasswordChar = '*';
						Etc4.Location = new Point(98, Password.Location.Y + 27);
						label5.Location = new Point(label5.Location.X, Etc4.Location.Y + 27);
						NickName.Location = new Point(NickName.Location.X, Etc4.Location.Y + 27);
						linkLabel1.Location = new Point(linkLabel1.Location.X, Etc4.Location.Y + 27);

						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "협력사코드";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "협력사코드를 입력하십시오.");
						Etc1.Location = new Point(Etc1.Location.X, label5.Location.Y + 40);
						Etc1Label.Location = new Point(Etc1Label.Location.X, label5.Location.Y + 40);
						EtcLinkLabel1.Location = new Point(EtcLinkLabel1.Location.X, label5.Location.Y + 40);

						Etc2.Visible = true;
						Etc2Label.Visible = true;
						Etc2Label.Text = "2차협력사코드";
						EtcLinkLabel2.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel2, "상품등록 페이지에 노출되는 2차 협력사 코드를 입력해주세요.");
						Etc2.Location = new Point(Etc2.Location.X, Etc1.Location.Y + 27);
						Etc2Label.Location = new Point(Etc2Label.Location.X, Etc1.Location.Y + 27);
						EtcLinkLabel2.Location = new Point(EtcLinkLabel2.Location.X, Etc1.Location.Y + 27);

						Etc3.Visible = true;
						Etc3Label.Visible = true;
						Etc3Label.Text = "오픈API키";
						EtcLinkLabel3.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel3, "엠디로부터 승인받은 OPEN API 키를 입력해주세요.");
						Etc3.Location = new Point(Etc3.Location.X, Etc2.Location.Y + 27);
						Etc3Label.Location = new Point(Etc3Label.Location.X, Etc2.Location.Y + 27);
						EtcLinkLabel3.Location = new Point(EtcLinkLabel3.Location.X, Etc2.Location.Y + 27);

						Height = 345;
						break;
					case "A133":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "사업소코드";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "사업소코드를 입력하십시오.");

						Etc2.Visible = true;
						Etc2Label.Visible = true;
						Etc2Label.Text = "협력사코드";
						EtcLinkLabel2.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel2, "상품등록 페이지에 노출되는 협력사 코드를 입력해주세요.");

						Etc3.Visible = true;
						Etc3Label.Visible = true;
						Etc3Label.Text = "오픈API키";
						EtcLinkLabel3.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel3, "엠디로부터 승인받은 OPEN API 키를 입력해주세요.");

						Height = 315;
						break;
					case "A077":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "API ID";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "클릭하시면 자세한 방법이 안내된 FAQ페이지로 안내됩니다.");
						EtcHelpUrl1 = Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=6";

						Etc2Label.Visible = true;
						Etc2.Visible = true;
						Etc2Label.Text = "도메인아이디";
						EtcLinkLabel2.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel2, "클릭하시면 자세한 방법이 안내된 FAQ페이지로 안내됩니다.");
						EtcHelpUrl2 = Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=9";

						Etc4Label.Visible = true;
						Etc4.Visible = true;
						EtcLinkLabel4.Visible = true;
						Etc4Label.Text = "API 연동용 ID";
						// EtcLinkLabel4's text is set here because only the first three link
						// labels are relabelled after the switch.
						EtcLinkLabel4.Text = "추가설정?";
						EtcLinkLabel4.LinkClicked += EtcLinkLabel4_LinkClicked;
						toolTip1.SetToolTip(EtcLinkLabel4, "클릭하시면 자세한 방법이 안내된 FAQ페이지로 안내됩니다.");
						EtcHelpUrl4 = Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=396";

						// Labels and link labels go 31 pixels below the previous box and the box
						// itself 27 below, so each label sits 4 pixels lower than its field.
						Etc4Label.Location = new Point(12, Etc2.Location.Y + 31);
						Etc4.Location = new Point(98, Etc2.Location.Y + 27);
						EtcLinkLabel4.Location = new Point(EtcLinkLabel2.Location.X, Etc2.Location.Y + 31);

						Etc5Label.Visible = true;
						Etc5.Visible = true;
						Etc5Label.Text = "SCM 아이디";
						toolTip1.SetToolTip(EtcLinkLabel5, "복수의 관리 계정을 하나의 아이디로 접속해야 하는 경우에 SCM 접속용 아이디를 넣어 주시면 해당 아이디로 자동 로그인 됩니다.");

						Etc5Label.Location = new Point(12, Etc4.Location.Y + 31);
						EtcLinkLabel5.Location = new Point(EtcLinkLabel5.Location.X, Etc4.Location.Y + 31);
						Etc5.Location = new Point(98, Etc4.Location.Y + 27);

						Etc6.Visible = true;
						EtcLinkLabel6.Visible = true;
						EtcLinkLabel6.LinkClicked += EtcLinkLabel6_LinkClicked;
						toolTip1.SetToolTip(EtcLinkLabel6, "클릭하시면 자세한 방법이 안내된 FAQ페이지로 안내됩니다.");
						EtcHelpUrl6 = Program.a.buHelpWeb + "/help.html?no=395";

						Etc6.Location = new Point(98, Etc5.Location.Y + 27);
						// The link label is placed immediately right of the checkbox by adding the
						// checkbox width to its X.
						EtcLinkLabel6.Location = new Point(Etc6.Location.X + Etc6.Size.Width, Etc5.Location.Y + 27);

						Height = 368;
						break;
					case "A004":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "협력사코드";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "협력사코드를 입력하십시오.");
						Height = 265;
						break;
					case "B614":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "업체코드";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "업체코드를 입력하십시오.");
						Height = 265;
						break;
					case "B615":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "업체코드";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "[엔조이뉴욕 어드민 > 상점관리 > 입점업체 관리 > 목록관리] 에서 업체코드 확인 후 입력해주세요.");
						Height = 265;
						break;
					case "B325":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "관리자유형";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "시스템 관리자 일경우 \"A\", CSP 관리자 일경우 \"P\" 를 입력해주세요.");
						Height = 265;
						break;
					case "A065":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "API ID";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "아이스타일에서 승인받은 OPEN API 키를 입력해주세요.");
						Height = 265;
						break;
					case "A007":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "API 인증키";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "파트너시스템의 \n시스템관리 > openapi관리 > openapi승인key관리 \n에서 확인후 입력해주세요.");
						Height = 265;
						break;
					case "B509":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "API 승인키";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "웰스토리몰 \n시스템관리 > openapi관리 > openapi승인key관리 \n에서 확인후 입력해주세요.");
						Height = 265;
						break;
					case "B394":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "업체코드";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "[갤러리아(GVS) -> 업체관리 -> 업체관리]\n메뉴에서 업체 목록에 있는\n업체코드를 입력하여 주시기 바랍니다.");
						Height = 265;
						break;
					case "B175":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "ext no";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "힙합퍼닷컴에 등록된 사업자번호를 입력해주세요. ('-' 하이픈 없이 숫자로만 입력)");
						
						Height = 265;
						break;
					case "B701":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "거래처 번호";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "삼성 포인트몰측에서 발급된 거래처 번호를 입력해주세요.");

						Etc2.Visible = true;
						Etc2Label.Visible = true;
						Etc2Label.Text = "사용자 인증키";
						EtcLinkLabel2.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel2, "삼성 포인트몰측에서 발급된 사용자 인증키를 입력해주세요.");

						Height = 298;
						break;
					case "E001": //이카운트
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						EtcLinkLabel1.Visible = true;
						Etc1Label.Text = "업체코드";
						toolTip1.SetToolTip(EtcLinkLabel1, "업체코드를 입력해주세요.");

						Etc2.Visible = true;
						Etc2.Text = "";
						Etc2Label.Visible = true;
						Etc2Label.Text = "API발급ID";
						EtcLinkLabel2.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel2, "API인증키를 발급받은 이카운트 마스터ID 를 입력해주세요.");

						Etc3.Visible = true;
						Etc3.Text = "";
						Etc3Label.Visible = true;
						Etc3Label.Text = "API인증키";
						EtcLinkLabel3.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel3, "이카운트 Self-Customizing > 정보관리 > API인증키 메뉴에서 발급받은 인증키를 입력해주세요.");

						Height = 315;
						break;
					case "C005": //엔소고
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "Token Key";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "엔소고 입점시 발급받은 Token Key 를 입력해주십시오.");
						Height = 265;
						break;
					case "B888":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "인증키";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "후추통에서 발급받은 인증키를 입력해주십시오.");
						Height = 265;
						break;
					case "B609":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "API 인증키";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "MD로부터 승인받은 OPEN API 인증키를 입력해주세요.");

						Etc2.Visible = true;
						Etc2.PasswordChar = '*'; // 2차 비밀번호 별 * 처리
						Etc2Label.Visible = true;
						Etc2Label.Text = "2차 패스워드";
						EtcLinkLabel2.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel2, "다이소몰 2차 패스워드를 입력해주세요.");

						Height = 300;
						break;
					case "B005":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "사이트 URL";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "사이트 접속 가능한 URL을 기재해주세요.예시: fenralix.imweb.me");

						Etc2.Visible = true;
						Etc2Label.Visible = true;
						Etc2Label.Text = "API 인증키";
						EtcLinkLabel2.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel2, "사이트에서 승인받은 API 인증키를 입력해주세요. ");

						Etc3.Visible = true;
						Etc3Label.Visible = true;
						Etc3Label.Text = "Secret 인증키";
						EtcLinkLabel3.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel3, "사이트에서 승인받은 Secret 인증키를 입력해주세요");
						Height = 330;
						break;
					case "B378":
						// The B378 fields appear only when the mall row has a non-empty fetc_name.
						// Otherwise the reset layout stays, and the height keeps its previous
						// value.
						if (!string.IsNullOrEmpty(Convert.ToString(AppData.MallTable.AsEnumerable().First(o => o["code"].Equals(site_code))["fetc_name"]))) {
							Etc1.Visible = true;
							Etc1Label.Visible = true;
							Etc1Label.Text = "Access Key";
							EtcLinkLabel1.Visible = true;
							toolTip1.SetToolTip(EtcLinkLabel2, "클릭하시면 자세한 방법이 안내된 FAQ페이지로 안내됩니다.");
							EtcHelpUrl1 = Program.a.buHelpWeb + "/help.html?no=342";
							
							Etc2.Visible = true;
							Etc2Label.Visible = true;
							Etc2Label.Text = "Secret Key";
						
							Height = 313;
						}
						break;
					case "B041":
						Etc2.Visible = true;
						Etc2Label.Visible = true;
						Etc2.PasswordChar = '*';
						Etc2Label.Text = "2차 패스워드";
						EtcLinkLabel2.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel2, "텐바이텐 계정내 설정하신 2차 패스워드를 입력해주세요.");
						Height = 313;
						break;
					case "B690":
						  Etc1.Visible = true;
						  Etc1Label.Visible = true;
						  Etc1Label.Text = "업체코드";
						  EtcLinkLabel1.Visible = true;
						  toolTip1.SetToolTip(EtcLinkLabel1, "K쇼핑에서 발급받은 업체코드를 입력해주십시오.");
						  Height = 265;
						break;
					case "B661":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "OA ID";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "이랜드몰 담당 MD에게 귀사의 OA 계정 정보를 문의 하실 수 있습니다.");

						Etc2.Visible = true;
						Etc2.PasswordChar = '*';
						Etc2Label.Visible = true;
						Etc2Label.Text = "OA PW";
						EtcLinkLabel2.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel2, "이랜드몰 담당 MD에게 귀사의 OA 계정 정보를 문의 하실 수 있습니다.");

						Etc3.Visible = true;
						Etc3Label.Visible = true;
						Etc3Label.Text = "출고지번호";
						EtcLinkLabel3.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel3, "이랜드몰 업체관리 > 상품공급업체관리 > 출고지 기본정보 > 출고지번호 메뉴에 기재되어 있는 출고지번호를 입력해주세요.");
						Height = 315;
						break;
					case "B702":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "한국 상점 URL";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "한국 상점의 URL을 입력하여 주세요. (작업전 공지사항 참고)");
						Height = 265;
						break;
					case "B710":
						label3.Text = "도메인";
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "ID";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "ID를 입력해주세요.");
						Height = 265;
						break;
					case "B691":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "오픈API키";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "엠디로부터 승인받은 OPEN API 키를 입력해주세요.");
						Etc2.Visible = true;
						Etc2Label.Visible = true;
						Etc2Label.Text = "도메인";
						EtcLinkLabel2.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel2, "고도몰의 도메인을 입력해주세요.(ex>http://aaa.godo.co.kr)");
						Height = 298;
						break;
					case "A118":
						Etc2.Visible = true;
						Etc2Label.Visible = true;
						Etc2Label.Text = "인증키";
						EtcLinkLabel2.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel2, "MD로부터 받은 인증키를 입력하여 주시기 바랍니다.");
						Etc2.Location = Etc1.Location;
						Etc2Label.Location = Etc1Label.Location;
						EtcLinkLabel2.Location = EtcLinkLabel1.Location;
						Height = 265;
						break;
					case "A777":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "EMP업체코드";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "벤더사의 EMP 업체코드를 입력하여 주시기 바랍니다.");
						Height = 265;
						break;

					case "B685":
						Etc1.Visible = true;
						Etc1.PasswordChar = '*';
						Etc1Label.Visible = true;
						Etc1Label.Text = "인증 비밀번호";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "로그인시 필요한 인증 비밀번호를 입력하세요.");
						Etc2Label.Visible = true;
						Etc2.Visible = true;
						Etc2Label.Text = "협력사코드";
						EtcLinkLabel2.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel2, "API 사용에 승인받은 협력사코드를 입력하세요.");
						Etc3.Visible = true;
						Etc3Label.Visible = true;
						Etc3Label.Text = "하위협력사코드";
						EtcLinkLabel3.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel3, "API 사용에 승인받은 하위협력사코드를 입력하세요.");
						Etc4.Visible = true;
						Etc4Label.Visible = true;
						Etc4Label.Text = "협력사인증키";
						EtcLinkLabel4.Visible = true;
						EtcLinkLabel4.Text = "협력사인증키?";
						toolTip1.SetToolTip(EtcLinkLabel4, "API 사용에 승인받은 협력사인증키를 입력하세요.");
						Height = 345;
						// Width is assigned directly, so unlike Height it is not scaled to the
						// running font.
						Width = 420;
						break;
					case "B956":
						// Under the same fetc_name condition, B956 shifts Etc1 5 pixels right,
						// aligns SiteCode, ID, Password and NickName to its new X, and moves the
						// buttons and links by the same 5.
						if (!string.IsNullOrEmpty(Convert.ToString(AppData.MallTable.AsEnumerable().First(o => o["code"].Equals(site_code))["fetc_name"]))) {
							Etc1.Visible = true;
							Etc1Label.Visible = true;
							Etc1Label.Text = "파트너 API KEY";
							Etc1.Location = new Point(Etc1.Location.X + 5, Etc1.Location.Y);
							SiteCode.Location = new Point(Etc1.Location.X, SiteCode.Location.Y);
							ID.Location = new Point(Etc1.Location.X, ID.Location.Y);
							Password.Location = new Point(Etc1.Location.X, Password.Location.Y);
							NickName.Location = new Point(Etc1.Location.X, NickName.Location.Y);
							button3.Location = new Point(button3.Location.X + 5, button3.Location.Y);
							button4.Location = new Point(button4.Location.X + 5, button4.Location.Y);
							viewPassword.Location = new Point(viewPassword.Location.X + 5, viewPassword.Location.Y);
							linkLabel1.Location = new Point(linkLabel1.Location.X + 5, linkLabel1.Location.Y);
							EtcLinkLabel1.Location = new Point(EtcLinkLabel1.Location.X + 5, EtcLinkLabel1.Location.Y);
							Height = 265;
						}
						break;
					case "B686":
					// Codes ending in 686 share this layout with no password. checkValidation
					// skips the password rule for any tag ending in 686 and requires Etc1 instead.
					case "1686":
					case "2686":
					case "3686":
					case "4686":
					case "5686":
					case "6686":
					case "7686":
					case "8686":
					case "9686":
						label3.Text = "본점티몬ID";
						button4.Visible = label4.Visible = Password.Visible = viewPassword.Visible = false;
						Etc1.Visible = true;


						Etc1Label.Visible = true;
						Etc1Label.Text = "매장코드";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "본점티몬 계정 하위에 설정된 매장코드를 입력하여 주시기 바랍니다.");
						Height = 265;
						break;
					case "B712":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "API 인증키";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "엔터식스 API 인증키를 입력해주세요.");
						Height = 285;
						break;
					case "A100":
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "휴대폰 번호";
						EtcLinkLabel1.Visible = true;
						toolTip1.SetToolTip(EtcLinkLabel1, "롯데아이몰에 등록된 휴대폰 번호를 적어주세요.");
						Height = 265;
						break;
					case "B707": //아모아몰
						Etc6.Visible = true;
						EtcLinkLabel6.Visible = true;
						EtcLinkLabel6.LinkClicked += EtcLinkLabel6_LinkClicked;
						toolTip1.SetToolTip(EtcLinkLabel6, "클릭하시면 자세한 방법이 안내된 FAQ페이지로 안내됩니다.");

						EtcHelpUrl6 = Program.a.buHelpWeb + "/help.html?no=395";

						Etc6.Location = new Point(98, 130);
						EtcLinkLabel6.Location = new Point(Etc6.Location.X + Etc6.Size.Width, 130);

						
						Height = 265;
						break;
					case "B727": //블로그페이에서는 자동화기능 체크시 API사용
						// The order-collection checkbox decides whether Etc1 shows.
						// service_mode_CheckedChanged repeats this switch when the box is toggled
						// later.
						if (AppData.User.isVendor) {
							
							service_mode.Visible = true;
							if (service_mode.Checked==true) {
								Etc1.Visible = true;
								Etc1Label.Visible = true;
								Etc1Label.Text = "API 인증키";
							} else if (service_mode.Checked == false) {
								Etc1.Text = "";
								Etc1.Visible = false;
								Etc1Label.Text = "";
								Etc1Label.Visible = false;
							}
							Height = 298;
						}
						toolTip1.SetToolTip(EtcLinkLabel1, "블로그페이에서 발급받은 API 인증키를 입력해주세요");
						break;
					case "C302":
						// The dictionary keys are the display text and its values are the codes
						// saved into Etc3. The BindingSource lets the combo box list the pairs and
						// expose the value as SelectedValue.
						Dictionary<string, string> etc3Dictionary = new Dictionary<string, string>();
						etc3Dictionary.Add("법인사업자", "CORP");
						etc3Dictionary.Add("개인사업자", "SIMP");
						etc3Dictionary.Add("간이사업자", "SEMI");
						etc3Dictionary.Add("개인", "PERSON");
						etc3Dictionary.Add("글로벌", "GLOBAL");
						etcComboBox1.DataSource = new BindingSource(etc3Dictionary, null);
						etcComboBox1.DisplayMember = "Key";
						etcComboBox1.ValueMember = "Value";

						etcLabel5.Text = "사업자 유형";
						etcLabel5.Visible = true;
						etcComboBox1.Visible = true;
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						// Etc1 and Etc2 drop 15 pixels to make room for the business-type row
						// above them.
						Etc1.Location = new Point(Etc1.Location.X, Etc1.Location.Y + 15);
						Etc1Label.Location = new Point(Etc1Label.Location.X, Etc1Label.Location.Y + 15);
						Etc1Label.Text = "FFUID";
						Etc2.Visible = true;
						Etc2Label.Visible = true;
						Etc2Label.Text = "TOKEN";
						Etc2Label.Location = new Point(Etc2Label.Location.X, Etc2Label.Location.Y + 15);
						Etc2.Location = new Point(Etc2.Location.X, Etc2.Location.Y + 15);
						// The connection-test button is hidden for C302.
						button4.Visible = false;
						Height = 308;
						break;
					case "B719": //위메프2.0
						Etc1.Visible = show_etc1;
						Etc1Label.Visible = show_etc1;
						EtcLinkLabel1.Visible = show_etc1;
						Etc1Label.Text = "협력사코드";

						// Unlike the other cases, this link opens a fixed web address directly
						// instead of going through EtcHelpUrl1.
						EtcLinkLabel1.LinkClicked += (sender, e) => {
							System.Diagnostics.Process.Start("https://www.youtube.com/watch?v=BIfqeQBWexw&feature=youtu.be");
							EtcLinkLabel1.LinkVisited = true;
						};
						toolTip1.SetToolTip(EtcLinkLabel1, "유튜브에서 위메프2.0 계정을 연동하는 방법을 배울 수 있습니다.");

						// The height depends on whether Etc1 is shown: 265 with it, 220 without.
						Height = show_etc1 ? 265 : 220;
						break;
					default:
						// Sites without a case show Etc1 only when their mall row has a fetc
						// value. They get a generic label and an empty tooltip.
						Etc1.Visible = show_etc1;
						Etc1Label.Visible = show_etc1;
						EtcLinkLabel1.Visible = show_etc1;
						Etc1Label.Text = "협력사코드";
						toolTip1.SetToolTip(EtcLinkLabel1, "");

						Height = show_etc1 ? 265 : 220;
						break;
				}
				// Link labels 1–3 are rebuilt from their field labels plus '?'; for example "API
				// ID" becomes "API ID?". A hidden label still gets its text.
				EtcLinkLabel1.Text = string.Format("{0}?", Etc1Label.Text);
				EtcLinkLabel2.Text = string.Format("{0}?", Etc2Label.Text);
				EtcLinkLabel3.Text = string.Format("{0}?", Etc3Label.Text);
			} catch (Exception) {

			}
		}

		/// <summary>
		/// Each link handler opens its help address only when the current site set one. Clicking
		/// the link for a site without a URL does nothing.
		/// </summary>
		private void EtcLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			if (!string.IsNullOrEmpty(EtcHelpUrl1)) {
				AppData.OpenWeb(EtcHelpUrl1);
			}
		}

		private void EtcLinkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			if (!string.IsNullOrEmpty(EtcHelpUrl2)) {
				AppData.OpenWeb(EtcHelpUrl2);
			}
		}

		private void EtcLinkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			if (!string.IsNullOrEmpty(EtcHelpUrl3)) {
				AppData.OpenWeb(EtcHelpUrl3);
			}
		}

		private void EtcLinkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			if (!string.IsNullOrEmpty(EtcHelpUrl4)) {
				AppData.OpenWeb(EtcHelpUrl4);
			}
		}

		private void EtcLinkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			if (!string.IsNullOrEmpty(EtcHelpUrl6)) {
				AppData.OpenWeb(EtcHelpUrl6);
			}
		}

		/// <summary>
		/// Runs on first display and acts only when the caller preset both default_shop_code and
		/// default_shop_name. Each refusal below clears SiteCode and returns before
		/// ShowUIBySiteCode, so checkValidation later blocks saving with no site.
		/// </summary>
		private void ConfigFormDetail_Shown(object sender, EventArgs e) {
			if (!string.IsNullOrEmpty(default_shop_code) && !string.IsNullOrEmpty(default_shop_name)) {
				SiteCode.Tag = default_shop_code;
				SiteCode.Text = default_shop_name;

				// The row fetched here for this site drives every check below.
				DataRow mall_drow = AppData.GetMallTable(SiteCode.Tag.ToString());
				DateTime now = AppData.GetKoreaStandardTime(false);

				// A site whose free type marks it as ended is refused, except A777.
				if (Convert.ToString(mall_drow["amp_free_type"]) == "종료" && SiteCode.Tag.ToString()!="A777") {
					MessageBox.Show(SiteCode.Text + "은 현재 사용불가합니다.", "확인");
					SiteCode.Tag = "";
					SiteCode.Text = "";
					return;
				}
				// free_ver lists the allowed program versions, separated by commas.
				string mall_version = mall_drow["free_ver"].ToString();

				// Users on "EMP A" skip the free/beta window, so only free_ver counts for them.
				if (AppData.User.ProgramVersion != "EMP A") {
					//무료[무조건포함],베타_테스트 기간까지 검증 후 그 외는 사용불가로 toast(신청베타는 신청일부터로 검증 후 포함)
					if (Convert.ToString(mall_drow["amp_free_type"]) == "무료" || Convert.ToString(mall_drow["amp_free_type"]) == "베타") {
						// Both bounds become 14-digit numbers once spaces, dashes and colons are
						// removed, matching now formatted as yyyyMMddHHmmss. Inside this inclusive
						// window the allowed list widens to AppData.serviceVersionList. A value
						// that is not all digits after stripping makes Convert.ToInt64 throw out
						// of this handler.
						if (Convert.ToInt64(Convert.ToString(mall_drow["free_sdate"]).Replace(" ", "").Replace("-", "").Replace(":", "")) <= Convert.ToInt64(now.ToString("yyyyMMddHHmmss")) && Convert.ToInt64(mall_drow["free_edate"].ToString().Replace(" ", "").Replace("-", "").Replace(":", "")) >= Convert.ToInt64(now.ToString("yyyyMMddHHmmss"))) {
							mall_version = AppData.serviceVersionList;
						}
					}
				}
				// Contains is a substring test on the comma list, so "A,B" accepts version "A". An
				// empty list means the site is not yet available.
				if (!mall_version.Contains(AppData.User.ProgramVersion)) {
					if (string.IsNullOrEmpty(mall_version)) {
						MessageBox.Show("서비스 준비중인 쇼핑몰 입니다.", "확인");
					} else {
						// Commas in the version list are replaced by a connecting word so the
						// message reads as alternatives.
						MessageBox.Show("선택하신 쇼핑몰은 " + mall_version.Replace(",", " 또는 ") + "버전 에서 사용 가능하며, 현재 귀사는 " + AppData.User.ProgramVersion + " 버전을 사용중입니다.", "확인");
					}
					SiteCode.Tag = "";
					SiteCode.Text = "";
					return;
				}

				// Sites flagged for half-automatic collection only (amp_autoOrderHalf "1",
				// amp_autoOrder "0") need explicit consent before they can be added.
				if (mall_drow["amp_autoOrderHalf"].ToString().Equals("1") && mall_drow["amp_autoOrder"].ToString().Equals("0")) {
					if (!AppData.DoConfirm(string.Format("{0} 쇼핑몰은 반자동 수집 전용 쇼핑몰 입니다.\r\n주문 자동 수집기능을 제공하지 않으나, \r\n수동으로 쇼핑몰의 EXCEL 파일을 업로드 하여 일괄 등록이 가능합니다.\r\n이용요금은 다른 쇼핑몰과 동일합니다.\r\n위 사항에 동의하시고 계속 하시겠습니까?", mall_drow["name"]))) {
						SiteCode.Tag = "";
						SiteCode.Text = "";
						return;
					} 
					
				}

				// Free sites need consent. Beta sites only get an information message, whose
				// wording is chosen by AppData.CheckVersion(3), and they stay selected.
				if (mall_drow["amp_free_type"].ToString().Equals("무료")) {
					if (!AppData.DoConfirm(string.Format("{0} 쇼핑몰은 현재 무상으로 제공됩니다.\r\n추가하셔도 쇼핑몰 ID갯수가 차감되지 않으나, 추후 유상 ID로 전환 될 수 있으며 이 경우 별도 공지와 함께 안내를 드립니다.\r\n유상 전환 시, 사용을 원치 않으실때는 과금없이 언제든지 삭제하실 수 있습니다.\r\n무상 쇼핑몰을 추가하시겠습니까?", mall_drow["name"]))) {
						SiteCode.Tag = "";
						SiteCode.Text = "";
						return;
					} 
				} else if (mall_drow["amp_free_type"].ToString().Equals("베타")) {
					if (!AppData.CheckVersion(3))
						MessageBox.Show("\r\n본 사이트는 현재 테스트로 무료 베타 제공 되고 있습니다.\r\n테스트기간(신청일로부터 " + mall_drow["free_day"] + "일간) 에는 버전에 관계없이 사용이 가능하오나, \r\n현재 선택하신 쇼핑몰은 " + mall_drow["free_ver"].ToString() + "버전 전용 쇼핑몰이기 때문에, 정식 사용을 원하시면 버전을 업그레이드 하셔야 합니다.\r\n테스트 종료 후\r\n- 유료사용 원할때 : 버전 업그레이드 후, 테스트 했던 데이터 그대로 이어서 사용\r\n- 중지 원할때 : 본 ID를 환경설정에서 삭제하시면 됩니다.\r\n테스트 기간은 반복 제공되지 않습니다.\r\n", "확인");
					else
						MessageBox.Show("\r\n본 사이트는 현재 테스트로 무료 베타 제공 되고 있습니다.\r\n테스트기간(신청일로부터 " + mall_drow["free_day"] + "일간) 에는 무료 이용이 가능하며, 테스트 기간이 종료 후에는 이용료가 과금 됩니다.\r\n테스트 종료 후\r\n- 유료사용 원할때 : 테스트했던 데이터 그대로 이어서 사용하시면 됩니다.\r\n- 중지 원할때 : 본 ID를 환경설정에서 삭제하시면 됩니다.\r\n테스트 기간은 반복 제공되지 않습니다.\r\n", "확인");
				}

				// The layout is built only after every check has passed.
				ShowUIBySiteCode();

				mall_drow = null;
			}
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e) {
			// '\0' turns masking off so the password shows in plain text; '*' masks it again.
			this.Password.PasswordChar = viewPassword.Checked ? '\0' : '*';
		}

		/// <summary>
		/// Connection test: validates, copies the current fields into a DMall with the password
		/// unencrypted, and runs AppData.StartSCM on a separate thread so the dialog stays
		/// responsive. The validation here can already add the paired account for A522, A523 and
		/// A113.
		/// </summary>
		private void button4_Click(object sender, EventArgs e) {
			if (checkValidation()) {
				CommonData.DMall MallScm = new CommonData.DMall();

				MallScm.ID = this.ID.Text;
				MallScm.ID2 = this.ID.Text;
				MallScm.Code = this.SiteCode.Tag.ToString();
				MallScm.Etc1 = this.Etc1.Text;
				MallScm.Etc2 = this.Etc2.Text;
				MallScm.Etc3 = this.Etc3.Text;
				MallScm.Etc4 = this.Etc4.Text;
				MallScm.Etc5 = this.Etc5.Text;
				MallScm.Etc6 = this.Etc6.Checked ? "naver" : "";
				MallScm.Name = this.SiteCode.Text;
				MallScm.Password = this.Password.Text;
				Thread scmThread = new Thread(test);
				// The apartment state comes from Program.STA and has to be set before Start.
				scmThread.SetApartmentState(Program.STA);
				scmThread.Start();
				#region test
				void test() {
					// Any exception from the test is swallowed inside the thread, since an
					// unhandled exception on a worker thread would end the process.
					try {
						AppData.StartSCM(MallScm, MovePageType.None, null);
					} catch {

					}
				}
				#endregion test
			}


		}

		/// <summary>
		/// Returns false at the first rule that fails, after showing its message. Some rules have
		/// side effects: A083/A084 write Etc3, and A522/A523/A113 may register an account at the
		/// server. Those side effects happen only after the basic checks above them pass.
		/// </summary>
		private bool checkValidation() {
			if (SiteCode.Text.Trim() == "") {
				MessageBox.Show("쇼핑몰을 선택해주세요.");
				return false;
			}
			if (ID.Text.Trim() == "") {
				MessageBox.Show(string.Format("{0}를 입력하세요.", label3.Text));
				return false;
			}
			// A077 requires both Etc1 and Etc4 to be filled.
			if (SiteCode.Tag.ToString() == "A077") {
				if (string.IsNullOrEmpty(Etc1.Text.Trim()) || string.IsNullOrEmpty(Etc4.Text.Trim())) {
					MessageBox.Show("API ID와 API 연동용 ID를 모두 입력해주세요.");
					return false;
				}
			}

			//판매처 주문 수집선택으로 인한 추가 조건
			if (AppData.User.isVendor && SiteCode.Text != "블로그페이") {
				// A password is required only when its box is visible and the tag does not end in
				// 686. The site-name comparison here and below separates vendors using that one
				// site from all other users.
				if (!SiteCode.Tag.ToString().EndsWith("686") && this.Password.Text.Trim() == "" && this.Password.Visible) {
					MessageBox.Show("사이트 비밀번호를 입력하세요.");
					return false;
				}
			} else {
				// Reached for non-vendors and for vendors on that one site. Among the vendors,
				// only those with service_mode unchecked must give a password.
				if ((AppData.User.isVendor && !service_mode.Checked) || !AppData.User.isVendor) {
					//가비아계열 고의로 제외
					if (!SiteCode.Tag.ToString().EndsWith("686") && this.Password.Text.Trim() == "" && this.Password.Visible) {
						MessageBox.Show("사이트 비밀번호를 입력하세요.");
						return false;
					}
				}

			}
			//벤더의 판매처 주문수집 사용 체크시 비밀번호 작성or API인증키 작성
			if (AppData.User.isVendor && service_mode.Checked && this.Password.Text == "" && this.Etc1.Text == "") {
				// Password and Etc1 are compared untrimmed here, so a single space counts as
				// filled.
				MessageBox.Show("사이트 비밀번호 또는 API인증키를 입력하셔야 합니다.");
				return false;
			}

			if (SiteCode.Tag.ToString() == "A083" || SiteCode.Tag.ToString() == "A084") {
				// Cancelling the confirm aborts validation before Etc3 is touched.
				if (!AppData.DoConfirm("설정한 SSG 수집여부는 사용하고계시는 모든 신세계, 이마트몰에 적용됩니다.\r\n기존 수집되던 발주처와 달라지는경우 \r\n중복주문수집이 발생될수 있습니다.\r\n관련내용을 모두 확인하셨습니까?"))
					return false;
				// Etc3 gets A083 by default and A084 when SSG_E is checked, and that is what the
				// save then sends.
				Etc3.Text = "A083";
				if (SSG_E.Checked) Etc3.Text = "A084";
			}

			//호스트 없으면 등록 못하도록
			if (SiteCode.Tag.ToString() == "B118" && Etc1.Text.Trim() == "") {
				// The check compares the full tag, so a suffixed code such as "B118-2" is not held
				// to this rule.
				AppData.DoConfirmOnlyOK(string.Format("호스트 항목은 필수 입니다. <a href='{0}/help/help_preview.html?solution=EMP&no=59&q={1}'>호스트?</a>", Program.a.EMPurl, AppData.User.AMPKey), "안내", "hjkmakeshop2016011517", true);
				return false;
			}
			//B083 상점아이디 없으면 등록 못하도록
			if (SiteCode.Tag.ToString() == "B083" && Etc1.Text.Trim() == "") {
				AppData.DoConfirmOnlyOK(string.Format("상점아이디 항목은 필수 입니다. <a href='{0}/help/help_preview.html?solution=EMP&no=66&q={1}'>상점아이디?</a>", Program.a.EMPurl, AppData.User.AMPKey), "안내", "cafe242017052414", true);
				return false;
			}
			//매장코드 없으면 등록 못하도록
			if (SiteCode.Tag.ToString().EndsWith("686") && Etc1.Text.Trim() == "") {
				MessageBox.Show("매장코드 항목은 필수 입니다.");
				return false;
			}

			//블로그페이 계약사만 등록 가능
			if (SiteCode.Tag.ToString() == "B727" && AppData.AmpWeb.BlogpayID("fenralix_1", ID.Text) == false) {
				AppData.DoConfirmOnlyOK("블로그페이는 기존 가입된 회원사만 이용 가능합니다.", "안내", "blogpaychk20160226",true);
				return false;
			}

			//B661. eland 출고지번호 필수항목
			if (SiteCode.Tag.ToString() == "B661" && Etc3.Text.Trim() == "") {
				AppData.DoConfirmOnlyOK("출고지 번호를 입력하셔야 합니다.\r\n이랜드몰 사이트 업체관리 > 상품공급업체관리 > 출고지 기본정보 > 출고지번호 메뉴에 기재되어 있습니다.", "안내", "elandmall20180425",true);
				return false;
			}

			//명칭이 "\" 일경우 오류남
			if (NickName.Text.Contains("\\") || Etc1.Text.Contains("\\") || Etc2.Text.Contains("\\") || Etc3.Text.Contains("\\") || Etc4.Text.Contains("\\") || Etc5.Text.Contains("\\")) {
				MessageBox.Show("\\ 기호는 입력불가능합니다.");
				// The Focus calls run in field order, so the last offending field wins:
				// backslashes in NickName and Etc2 leave focus on Etc2.
				if (NickName.Text.Contains("\\")) {
					NickName.Focus();
				}
				if (Etc1.Text.Contains("\\")) {
					Etc1.Focus();
				}
				if (Etc2.Text.Contains("\\")) {
					Etc2.Focus();
				}
				if (Etc3.Text.Contains("\\")) {
					Etc3.Focus();
				}
				if (Etc4.Text.Contains("\\")) {
					Etc4.Focus();
				}
				if (Etc5.Text.Contains("\\")) {
					Etc5.Focus();
				}
				return false;
			}
			//ESM2.0 단일 아이디 추가시
			if (SiteCode.Tag.ToString() == "A522" || SiteCode.Tag.ToString() == "A523" ||SiteCode.Tag.ToString() == "A113") {
				string siteID = this.ID.Text; //저장할 ESM2.0 아이디
				string shopCode = SiteCode.Tag.ToString();
				// Maps the code to its paired site code. Enum.Parse needs the tag to name an
				// ESM2_0ShopCode member.
				var esmSiteCode = AppData.GetESM1_0SiteCode((ESM2_0ShopCode)Enum.Parse(typeof(ESM2_0ShopCode), shopCode));
				
				//방금만든 ESM2.0 아이디와 동일한 ESM1.0계정이 있는지 체크
				if (!AppData.User.usingMalls.Any(mall => mall.Equals(String.Format("{0}|{1}",esmSiteCode , siteID)))) {
					//동일한 ESM1.0이 없을경우
					//구매한 쇼핑몰수를 넘지 않을경우
					if (AppData.User.ProgramSiteCountMax > AppData.User.MasterMallsCount) {
						if(MessageBox.Show("ESM 2.0 또는 11번가(단일) 계정 또는을 추가 할 때는 ESM 1.0 또는 11번가 에도 동일 계정이 있어야만 사용이 가능합니다.\n동일 계정을 ESM1.0 또는 11번가 계정에도 추가할까요?\n추가 하지않는 경우 추가하신 ESM2.0 또는 11번가(단일) 계정은 자동 삭제 됩니다.", "ESM 2.0 또는 11번가(단일) 계정 추가", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
							//추가
							DALROZA.DALROZA sead = new DALROZA.DALROZA();
							string Password = sead.EncryptString(this.Password.Text.Trim());
							string NickName = this.NickName.Text.Trim();
							string Etc1 = this.Etc1.Text.Trim();
							string Etc2 = this.Etc2.Text.Trim();
							string Etc3 = this.Etc3.Text.Trim();
							string Etc4 = this.Etc4.Text.Trim();
							string Etc5 = this.Etc5.Text.Trim();
							string Etc6 = this.Etc6.Checked ? "naver" : "";
							string service_mode = this.service_mode.Checked ? "1" : "0";
							// The paired account is added with the paired code as both name
							// segment and code, record key 0, and the same fields as this one.
							// usingMalls is updated only when the call returns true.
							if (AppData.AmpWeb.EditSiteIDSecure2017v2(AppData.User.AMPKey, "add", AppData.User.ProgramCode + "|^|^|" + AppData.User.UserID + "|^|^|" + esmSiteCode, Convert.ToString(esmSiteCode), siteID, Password, Etc1, NickName, 0, Etc2, Etc3, Etc4, Etc5, Etc6, service_mode))
								AppData.User.usingMalls.Add(String.Format("{0}|{1}", esmSiteCode, siteID)); //연결 테스트 뒤 저장에서 다시 추가하지 않도록
							try {
								var cf = this.Parent as ConfigForm;
								if (cf != null) cf.SiteIdAdded = true;
								AppData.SendMessage(EMPServer.MQType.Medal, string.Format("{0}님 께서 쇼핑몰ID({1}/{2}/{3})를 추가하였습니다.", AppData.User.UserName, this.SiteCode.Text, this.ID.Text, this.NickName.Text));
							} catch { }
						} else {
							// Declining the paired account blocks the save.
							return false;
						}
					} else {
						//초과해서 추가 할 수 없다.
						MessageBox.Show("ESM 2.0 또는 11번가(단일) 계정을 추가 할 때는 ESM 1.0 또는 11번가 동일 계정이 있어야만 사용이 가능하나, 사용가능한 쇼핑몰 ID가 초과되어, ESM2.0 또는 11번가(단일( 계정 추가가 불가합니다.", "ESM 2.0, 11번가(단일) 계정 추가", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false; 
					}
				}
			}
			return true;
		}

		private void ConfigFormDetail_FormClosed(object sender, FormClosedEventArgs e) {
			// Clears the owner's preset site so the next dialog it opens starts without one. The
			// parent field must be non-null here.
			if (parent.Name == "ConfigForm") {
				((ConfigForm)this.parent).default_shop_name = "";
				((ConfigForm)this.parent).default_shop_code = "";
			}
		}

		private void Etc4_TextChanged(object sender, EventArgs e) { 

		}

		private void service_mode_CheckedChanged(object sender, EventArgs e) {
			//벤더의 블로그페이일 경우 비밀번호 대신 API인증키 넣도록.
			if (AppData.User.isVendor && SiteCode.Text == "블로그페이") {
				if (service_mode.Checked == true) {
					if (Password.Text != "") {
						Password.Text = "";
						MessageBox.Show("부가서비스 사용시 비밀번호 대신 API인증키를 입력하셔야 합니다. \n 비밀번호 사용시 체크박스를 해제해주세요.");
						// Setting Checked to false re-enters this handler, and its unchecked
						// branch clears and hides Etc1.
						service_mode.Checked = false;
						return;
					} else {
						Etc1.Visible = true;
						Etc1Label.Visible = true;
						Etc1Label.Text = "API 인증키";
					}
				} else if (service_mode.Checked == false) {
					Etc1.Text = "";
					Etc1.Visible = false;
					Etc1Label.Text = "";
					Etc1Label.Visible = false;
				}
			}
		}

		private void Password_KeyDown(object sender, KeyEventArgs e) {

			//판매처주문 수집이 필요할시 비밀번호 입력시 경고.
			if (AppData.User.isVendor && SiteCode.Text == "블로그페이") {
				if (service_mode.Checked == true) {
					MessageBox.Show("판매처 주문수집 부가서비스 이용시 API 인증키를 이용해주시기 바랍니다.");
					Password.Text = "";
					return;
				}
			}

		}

		private void Etc1_KeyDown(object sender, KeyEventArgs e) {
			if (SiteCode.Text == "블로그페이" && AppData.User.isVendor) {
			}
		}

		private void Etc5_TextChanged(object sender, EventArgs e) {

		}

		public void set_etc3(string val) {
			// Public setter that lets code outside this form write the text of Etc3.
			this.Etc3.Text = val;
		}
	}
}
