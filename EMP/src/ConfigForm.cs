/*
 * Backs the settings dialog: it fills the order, product, barcode and DB-backup tabs with choices,
 * manages shop-site entries, and saves when OK is pressed. Each dropdown gets a dictionary through
 * SetDataTable, where the key is the stored value and the value is the shown label. Visibility and
 * defaults come from AppData.User powers and AppData.ConfigRow, and some branches write back into
 * ConfigRow. Site add, edit and delete share the EditIdPwFlag, EditNoticeFlag, SiteIdRemoved and
 * DoIt state with the detail form and the OK path. OK runs GoReal, then logging, then
 * SaveConfigAll, before it closes.
 */
using C1.Win.C1Input;
using CommonData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
	internal partial class ConfigForm : Form, IGuideOpen
	{
		/// <summary>
		/// Builds each order-tab list in a fresh dictionary. One empty catch wraps the whole
		/// method, so an exception in any list leaves every later list unfilled, with no message.
		/// </summary>
		private void InitOrderTab()
		{
			try
			{
				Dictionary<string, string> options = new Dictionary<string, string>();
				options.Add("3", "3일간 자료");
				options.Add("7", "7일간 자료");
				options.Add("15", "15일간 자료");
				options.Add("30", "30일간 자료");
				options.Add("60", "60일간 자료");
				options.Add("90", "90일간 자료");
				OrderDefaultDate.SetDataTable(options);
				// The status list starts with a show-all entry, then adds each OrderState name as
				// both key and label. It uses the indexer, so a name equal to an existing key
				// overwrites it instead of throwing.
				options = new Dictionary<string, string> { 
				{
					"전체보기",
					"전체보기"
				} };
				foreach (string stateName in Enum.GetNames(typeof(OrderState)))
				{
					options[stateName] = stateName;
				}
				OrderDefaultTab.SetDataTable(options);
				// The sender list starts with an empty key, which is the no-choice entry.
				options = new Dictionary<string, string> { 
				{
					"",
					"설정안함"
				} };
				foreach (KeyValuePair<string, string> senderEntry in AppData.User.SenderData)
				{
					// Sender values serve as both key and label, so a repeated value is listed once.
					if (!options.ContainsKey(senderEntry.Value))
						options.Add(senderEntry.Value, senderEntry.Value);
				}
				OrderDefaultSender.SetDataTable(options);
				options = new Dictionary<string, string>();
				options.Add("15", "15일");
				options.Add("30", "30일");
				options.Add("60", "60일");
				options.Add("90", "90일");
				OrderSearchDate.SetDataTable(options);
				options = new Dictionary<string, string>();
				// The first entry, keyed 1095, is the whole-search option; the others are day
				// counts that match their labels.
				options.Add("1095", "전체검색");
				options.Add("15", "15일");
				options.Add("30", "30일");
				options.Add("60", "60일");
				options.Add("90", "90일");
				options.Add("120", "120일");
				options.Add("150", "150일");
				options.Add("180", "180일");
				options.Add("210", "210일");
				options.Add("240", "240일");
				options.Add("270", "270일");
				options.Add("300", "300일");
				options.Add("365", "365일");
				options.Add("730", "730일");
				OrderSearchDate2.SetDataTable(options);
				// Here key "0" means not used, so today is keyed "-1". In the send-date list built
				// next, "0" is today.
				options = new Dictionary<string, string>();
				options.Add("0", "사용안함");
				options.Add("-1", "오늘");
				options.Add("1", "내일");
				options.Add("2", "모레");
				options.Add("3", "3일후");
				options.Add("4", "4일후");
				options.Add("5", "5일후");
				options.Add("6", "6일후");
				options.Add("7", "7일후");
				options.Add("8", "8일후");
				options.Add("9", "9일후");
				options.Add("10", "10일후");
				options.Add("14", "14일후");
				options.Add("30", "30일후");
				OrderDelivDate.SetDataTable(options);
				options = new Dictionary<string, string>();
				options.Add("0", "오늘");
				options.Add("1", "내일");
				options.Add("2", "모레");
				options.Add("3", "3일후");
				options.Add("4", "4일후");
				options.Add("5", "5일후");
				options.Add("6", "6일후");
				options.Add("7", "7일후");
				options.Add("8", "8일후");
				options.Add("9", "9일후");
				options.Add("10", "10일후");
				options.Add("14", "14일후");
				options.Add("30", "30일후");
				// The same send-date entries go to the send, shipping and delay controls.
				OrderSendDate.SetDataTable(options);
				OrderShippingDate.SetDataTable(options);
				OrderDelayDate.SetDataTable(options);
				options = new Dictionary<string, string>();
				// Hour keys run from "0" to "23" with zero-padded labels; for example, i=7 gives
				// key "7" and label "07시". The same entries feed all four hour controls.
				for (int i = 0; i < 24; i++)
				{
					options.Add(i.ToString(), string.Format("{0:D2}시", i));
				}
				OrderDelivDate1_1.SetDataTable(options);
				OrderDelivDate2_1.SetDataTable(options);
				OrderDelivDate3_1.SetDataTable(options);
				OrderDelivDate4_1.SetDataTable(options);
				options = new Dictionary<string, string>();
				options.Add("상품준비중", "상품준비중");
				options.Add("예약판매", "예약판매");
				options.Add("주문제작", "주문제작");
				options.Add("고객요청", "고객요청");
				options.Add("기타", "기타");
				OrderDelivMsg.SetDataTable(options);
				options = new Dictionary<string, string>();
				options.Add("3", "3일간 자료");
				options.Add("7", "7일간 자료");
				options.Add("15", "15일간 자료");
				options.Add("30", "30일간 자료");
				OrderOverlapdate.SetDataTable(options);
				// Group-key choices depend on the user. Each key is a comma-separated column list,
				// some starting with a DATE_FORMAT expression on wdate, and its label spells out
				// the combination.
				options = new Dictionary<string, string>();
				if (AppData.User.MemberID == "member001")
				{
					options.Add(AppData.SelbevoGroupKey, "날짜+쇼핑몰+판매자ID+거래처명+수령자명+우편번호+주소");
					// For this member only one choice exists, and the stored key is overwritten
					// with SelbevoGroupKey on every initialisation.
					AppData.ConfigRow.OrderGroupKey = AppData.SelbevoGroupKey;
				}
				else if (AppData.User.aldalixCustom)
				{
					options.Add("site_id,gname,gzip,pcode", "판매자ID+수령자명+우편번호+딜번호");
					options.Add("site_id,gname,gzip,ocode", "판매자ID+수령자명+우편번호+주문번호");
					// For this branch the stored key is forced to AldalixGroupKey every time the tab
					// is initialised, even if another entry here was chosen before.
					options.Add(AppData.AldalixGroupKey, "판매자ID+수령자명+우편번호+주문번호+매장코드");
					AppData.ConfigRow.OrderGroupKey = AppData.AldalixGroupKey;
				}
				else
				{
					// In this branch ConfigRow.OrderGroupKey is left as stored; the first entry is
					// the one labelled as the default.
					options.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gname,gzip,ghtel", "날짜+쇼핑몰+판매자ID+수령자명+우편번호+수령자 핸드폰 (기본값)");
					options.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gname,ghtel,gzip,gaddress", "날짜+쇼핑몰+판매자ID+수령자명+수령자 핸드폰+우편번호+주소");
					options.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gname,gzip", "날짜+쇼핑몰+판매자ID+수령자명+우편번호");
					options.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gname,ghtel", "날짜+쇼핑몰+판매자ID+수령자명+수령자 핸드폰");
					options.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gname,gaddress", "날짜+쇼핑몰+판매자ID+수령자명+주소");
					options.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gname", "날짜+쇼핑몰+판매자ID+수령자명");
					options.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gzip", "날짜+쇼핑몰+판매자ID+우편번호");
					options.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,ghtel", "날짜+쇼핑몰+판매자ID+수령자 핸드폰");
					options.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gaddress", "날짜+쇼핑몰+판매자ID+주소");
					options.Add("site_code,site_id,gname,ghtel,gzip,gaddress", "쇼핑몰+판매자ID+수령자명+수령자 핸드폰+우편번호+주소");
					options.Add("site_code,site_id,gname,gzip,ghtel", "쇼핑몰+판매자ID+수령자명+우편번호+수령자 핸드폰");
					options.Add("site_code,site_id,gname,gzip,gaddress", "쇼핑몰+판매자ID+수령자명+우편번호+주소");
					options.Add("site_code,site_id,gname,gzip", "쇼핑몰+판매자ID+수령자명+우편번호");
					options.Add("site_code,site_id,gname,gaddress", "쇼핑몰+판매자ID+수령자명+주소");
					options.Add("site_code,site_id,gname,ghtel", "쇼핑몰+판매자ID+수령자명+수령자 핸드폰");
					options.Add("gname,gzip,ghtel", "수령자명+우편번호+수령자 핸드폰");
					options.Add("gname,ghtel,gzip,gaddress", "수령자명+수령자 핸드폰+우편번호+주소");
					options.Add("gname,gzip,gaddress", "수령자명+우편번호+주소");
					options.Add("gname,ghtel", "수령자명+수령자 핸드폰");
					options.Add("DATE_FORMAT(wdate,'%Y%m%d'),gname,gzip,ghtel", "날짜+수령자명+우편번호+수령자 핸드폰");
					options.Add("DATE_FORMAT(wdate,'%Y%m%d'),gname,ghtel,gzip,gaddress", "날짜+수령자명+수령자 핸드폰+우편번호+주소");
					options.Add("DATE_FORMAT(wdate,'%Y%m%d'),gname,gzip,gaddress", "날짜+수령자명+우편번호+주소");
					options.Add("DATE_FORMAT(wdate,'%Y%m%d'),gname,ghtel", "날짜+수령자명+수령자 핸드폰");
				}
				OrderGroupKey.SetDataTable(options);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Fills the product lists and sets visibility from powers AP05 and AP06 and from
		/// ConfigRow.ImageHostingAuto. As in the other init methods, any exception is swallowed.
		/// </summary>
		private void InitProdTab()
		{
			try
			{
				Dictionary<string, string> options = new Dictionary<string, string>();
				options.Add("BOTTOM", "하단");
				options.Add("TOP", "상단");
				options.Add("BOTH", "상/하단 모두");
				ProdGalleryType.SetDataTable(options);
				options = new Dictionary<string, string>();
				options.Add("1", "1일전");
				options.Add("5", "5일전");
				options.Add("10", "10일전");
				options.Add("15", "15일전");
				options.Add("30", "30일전");
				// In this list "0" means not used, while in ProdSearchDate below "0" means direct
				// input.
				options.Add("0", "사용안함");
				ProdEndReadyDays.SetDataTable(options);
				options = new Dictionary<string, string>();
				options.Add("1", "1년");
				options.Add("2", "2년");
				options.Add("3", "3년");
				options.Add("5", "5년");
				options.Add("7", "7년");
				options.Add("10", "10년");
				options.Add("0", "직접입력");
				ProdSearchDate.SetDataTable(options);
				bool hasAP05 = AppData.CheckUserPower("AP05", false);
				bool ap05Visible;
				// The chained assignment sets checkBox9, linkLabel7, linkLabel13 and label31 all
				// to hasAP05.
				label31.Visible = (ap05Visible = (linkLabel13.Visible = (linkLabel7.Visible = (checkBox9.Visible = hasAP05))));
				linkLabel13.Visible = ap05Visible;
				checkBox19.Visible = AppData.CheckUserPower("AP06", false);
				// The image-hosting fields are shown only when auto hosting is on.
				// checkBox2_CheckedChanged applies the same visibility when the box is toggled.
				bool imageHostingAuto = AppData.ConfigRow.ImageHostingAuto;
				ImageHostingLabel4.Visible = imageHostingAuto;
				ImageHostingLabel3.Visible = imageHostingAuto;
				ImageHostingLabel2.Visible = imageHostingAuto;
				ImageHostingLabel1.Visible = imageHostingAuto;
				imageHostingAuto = AppData.ConfigRow.ImageHostingAuto;
				ImageHostingPass.Visible = imageHostingAuto;
				ImageHostingID.Visible = imageHostingAuto;
				// The saved ID and password are loaded even while their fields are hidden.
				ImageHostingID.Text = AppData.ConfigRow.ImageHostingID;
				ImageHostingPass.Text = AppData.ConfigRow.ImageHostingPass;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Each barcode period key pairs a unit letter with a count that matches its label, such as
		/// "M3" for three months; "ALL" means the whole range.
		/// </summary>
		private void InitBarcodeTab()
		{
			try
			{
				Dictionary<string, string> options = new Dictionary<string, string>();
				options.Add("ALL", "전체");
				options.Add("D1", "오늘");
				options.Add("D14", "2주");
				options.Add("M1", "1개월");
				options.Add("M3", "3개월");
				options.Add("M6", "6개월");
				options.Add("M9", "9개월");
				options.Add("Y1", "1년");
				options.Add("Y2", "2년");
				BarcodeDate.SetDataTable(options);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Acts only for the CLIENT DB type; for other types this tab's fields are left untouched.
		/// </summary>
		private void InitDBBakTab()
		{
			try
			{
				if (AppData.User.ProgramDBType == AppData.ProgramDBTypes.CLIENT)
				{
					// Calls the auto-backup checkbox handler directly, with null sender and args.
					this.UseAutoDBBak_CheckedChanged(null, null);
					if (string.IsNullOrEmpty(AppData.ConfigRow.DBBakFilePath))
					{
						// An empty path is replaced with a default under the Personal folder, with
						// backslashes turned into forward slashes. For example, D:\Docs gives
						// D:/Docs/<value of Program.a.ss>/DBAutoBackup. Writing the default into
						// ConfigRow lets the later save persist it.
						AppData.ConfigRow.DBBakFilePath = string.Format("{0}\\{1}\\DBAutoBackup", Environment.GetFolderPath(Environment.SpecialFolder.Personal), Program.a.ss).Replace("\\", "/");
					}
					DBBakFilePath.Text = AppData.ConfigRow.DBBakFilePath;
					DBBakPass.Text = AppData.ConfigRow.DBBakPass;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Follows checkBox2 live rather than ConfigRow, and does not write ConfigRow itself.
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				bool imageHostingAuto = checkBox2.Checked;
				ImageHostingLabel4.Visible = imageHostingAuto;
				ImageHostingLabel3.Visible = imageHostingAuto;
				ImageHostingLabel2.Visible = imageHostingAuto;
				ImageHostingLabel1.Visible = imageHostingAuto;
				imageHostingAuto = checkBox2.Checked;
				ImageHostingPass.Visible = imageHostingAuto;
				ImageHostingID.Visible = imageHostingAuto;
			}
			catch
			{
			}
		}

		public void ShowLastSite()
		{
			try
			{
				site_grid1.ShowLast();
			}
			catch
			{
			}
		}

		private void tabControl1_TabIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Adds a shop site. It blocks only when the contract maximum is below the current count.
		/// For example, a maximum of 5 with 6 malls is blocked, while 5 with 5 goes to OpenDetail.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			try
			{
				if (AppData.User.ProgramSiteCountMax < AppData.User.MasterMallsCount)
				{
					string msg = string.Format("죄송합니다.\r\n\r\n귀사의 현재 사용가능한 쇼핑몰ID공간이 모자라 추가가 불가능 합니다.\r\n현재계약갯수: {0}개\r\n\r\n쇼핑몰ID공간은 버전에 관계 없이 확장하실 수 있습니다.\r\n[확인] 을 누르시면 서비스 변경 페이지로 안내 됩니다.", AppData.User.ProgramSiteCountMax);
					if (AppData.DoConfirm(msg))
					{
						// Navigation to the service page is stored in DoIt rather than run here,
						// and okButton_Click then saves and closes the dialog.
						this.DoIt = delegate()
						{
							Program.mf.ShowTab("home", null, null);
							Program.mf.home_m3_Click(null, null);
						};
						okButton_Click(null, null);
					}
				}
				else
				{
					// Passes "0" as the key; this add path uses it in place of an existing row's
					// PK.
					OpenDetail("0");
				}
			}
			catch
			{
			}
		}

		private void SiteEdit_Click(object sender, EventArgs e)
		{
			try
			{
				// Any failure reading the current row's PK is swallowed, so nothing opens.
				this.OpenDetail(Convert.ToString(this.site_grid1.GetCurrentRow()["PK"]));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens the detail form modally, with its two events wired so it can set EditIdPwFlag and
		/// EditNoticeFlag. The flag is not cleared here, so a true value left by an earlier dialog
		/// or a delete also triggers the refresh. Convert.ToInt32 throws on a non-numeric pk, and
		/// this method has no catch of its own. It returns true whenever it returns.
		/// </summary>
		public bool OpenDetail(string pk)
		{
			using (ConfigFormDetail configFormDetail = new ConfigFormDetail(Convert.ToInt32(pk), this))
			{
				configFormDetail.sendEditFlag += this.SetEditFlag;
				configFormDetail.sendNoticeFlag += this.SetEditList;
				configFormDetail.default_shop_code = this.default_shop_code;
				configFormDetail.default_shop_name = this.default_shop_name;
				configFormDetail.ShowDialog(this);
				if (this.EditIdPwFlag)
				{
					this.RefreshSiteTab(true);
				}
			}
			return true;
		}

		private void SetEditFlag(bool EditFlag)
		{
			this.EditIdPwFlag = EditFlag;
		}

		private void SetEditList(string NoticeFlag)
		{
			this.EditNoticeFlag = NoticeFlag;
		}

		private void SiteDel_Click(object sender, EventArgs e)
		{
			try
			{
				if (AppData.DoConfirm("선택하신 사이트를 삭제하시겠습니까?\r\n사이트가 삭제되면, 해당 사이트를 관리할 수 없게 됩니다.\r\n\r\n*주의) \r\n ID삭제시, 기존 상품/주문/문의 등 모든 화면에서 이 사이트의 데이터가 삭제됩니다.\r\n 더 이상 관리하지 않는 경우에만 삭제하십시오."))
				{
					int pk = Convert.ToInt32(this.site_grid1.GetCurrentRow()["PK"]);
					// First throws when no mall has this PK; the outer empty catch then ends the
					// delete silently.
					DMall dmall = Enumerable.First<DMall>(Enumerable.Where<DMall>(AppData.User.MasterMalls, (DMall o) => o.PK == pk));
					try
					{
						// The second argument joins the program code, user ID and mall name with
						// "|^|^|". If this call or the refresh throws, the inner catch shows the
						// exception message.
						AppData.AmpWeb.EditSiteIDSecure2017(AppData.User.AMPKey, "del", string.Concat(new string[]
						{
							AppData.User.ProgramCode,
							"|^|^|",
							AppData.User.UserID,
							"|^|^|",
							dmall.Name
						}), dmall.Code, dmall.ID, "", dmall.Etc1, "", dmall.PK, "", "", "");
						this.RefreshSiteTab(true);
						try
						{
							// dmall was read before the refresh, so the notice uses the deleted
							// mall's values. Failures here are swallowed after the removal has
							// already gone through.
							this.SiteIdRemoved = true;
							AppData.SendMessage(EMPServer.MQType.시스템공지, string.Format("{0}님 께서 쇼핑몰ID를({1}/{2}/{3})를 삭제하였습니다.", new object[]
							{
								AppData.User.UserName,
								dmall.Name,
								dmall.ID,
								dmall.NickName
							}), null, null, null);
							this.SetEditFlag(true);
						}
						catch
						{
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// If GoReal returns false the form stays open. An exception in logging or saving is
		/// swallowed before DialogResult is set, so the form also stays open, with no message.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.GoReal())
				{
					this.Config_Logging();
					this.SaveConfigAll();
					base.DialogResult = DialogResult.OK;
					// Closing holds MallsChangeLock, so it cannot overlap with other code that
					// holds the same lock.
					lock (AppData.MallsChangeLock)
					{
						base.Close();
					}
				}
			}
			catch
			{
			}
		}
	}
}
