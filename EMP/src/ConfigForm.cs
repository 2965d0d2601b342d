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
		private void InitOrderTab()
		{
			try
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary.Add("3", "3일간 자료");
				dictionary.Add("7", "7일간 자료");
				dictionary.Add("15", "15일간 자료");
				dictionary.Add("30", "30일간 자료");
				dictionary.Add("60", "60일간 자료");
				dictionary.Add("90", "90일간 자료");
				OrderDefaultDate.SetDataTable(dictionary);
				dictionary = new Dictionary<string, string> { 
				{
					"전체보기",
					"전체보기"
				} };
				foreach (string text in Enum.GetNames(typeof(OrderState)))
				{
					dictionary[text] = text;
				}
				OrderDefaultTab.SetDataTable(dictionary);
				// The empty key stands for "no default sender" and is listed first.
				dictionary = new Dictionary<string, string> { 
				{
					"",
					"설정안함"
				} };
				foreach (KeyValuePair<string, string> keyValuePair in AppData.User.SenderData)
				{
					// Sender values serve as both key and label, so a repeated value is listed once.
					if (!dictionary.ContainsKey(keyValuePair.Value))
						dictionary.Add(keyValuePair.Value, keyValuePair.Value);
				}
				OrderDefaultSender.SetDataTable(dictionary);
				dictionary = new Dictionary<string, string>();
				dictionary.Add("15", "15일");
				dictionary.Add("30", "30일");
				dictionary.Add("60", "60일");
				dictionary.Add("90", "90일");
				OrderSearchDate.SetDataTable(dictionary);
				dictionary = new Dictionary<string, string>();
				// "Search all" is represented by 1095 days, which is three years of 365 days.
				dictionary.Add("1095", "전체검색");
				dictionary.Add("15", "15일");
				dictionary.Add("30", "30일");
				dictionary.Add("60", "60일");
				dictionary.Add("90", "90일");
				dictionary.Add("120", "120일");
				dictionary.Add("150", "150일");
				dictionary.Add("180", "180일");
				dictionary.Add("210", "210일");
				dictionary.Add("240", "240일");
				dictionary.Add("270", "270일");
				dictionary.Add("300", "300일");
				dictionary.Add("365", "365일");
				dictionary.Add("730", "730일");
				OrderSearchDate2.SetDataTable(dictionary);
				dictionary = new Dictionary<string, string>();
				dictionary.Add("0", "사용안함");
				// Here -1 means today and 0 means "not used", while the send-date list below uses
				// 0 for today.
				dictionary.Add("-1", "오늘");
				dictionary.Add("1", "내일");
				dictionary.Add("2", "모레");
				dictionary.Add("3", "3일후");
				dictionary.Add("4", "4일후");
				dictionary.Add("5", "5일후");
				dictionary.Add("6", "6일후");
				dictionary.Add("7", "7일후");
				dictionary.Add("8", "8일후");
				dictionary.Add("9", "9일후");
				dictionary.Add("10", "10일후");
				dictionary.Add("14", "14일후");
				dictionary.Add("30", "30일후");
				OrderDelivDate.SetDataTable(dictionary);
				dictionary = new Dictionary<string, string>();
				dictionary.Add("0", "오늘");
				dictionary.Add("1", "내일");
				dictionary.Add("2", "모레");
				dictionary.Add("3", "3일후");
				dictionary.Add("4", "4일후");
				dictionary.Add("5", "5일후");
				dictionary.Add("6", "6일후");
				dictionary.Add("7", "7일후");
				dictionary.Add("8", "8일후");
				dictionary.Add("9", "9일후");
				dictionary.Add("10", "10일후");
				dictionary.Add("14", "14일후");
				dictionary.Add("30", "30일후");
				OrderSendDate.SetDataTable(dictionary);
				// The same dictionary instance is handed to three lists.
				OrderShippingDate.SetDataTable(dictionary);
				OrderDelayDate.SetDataTable(dictionary);
				dictionary = new Dictionary<string, string>();
				// Keys are hours 0 to 23; labels are zero-padded, for example 7 gives "07시".
				for (int i = 0; i < 24; i++)
				{
					dictionary.Add(i.ToString(), string.Format("{0:D2}시", i));
				}
				OrderDelivDate1_1.SetDataTable(dictionary);
				OrderDelivDate2_1.SetDataTable(dictionary);
				OrderDelivDate3_1.SetDataTable(dictionary);
				OrderDelivDate4_1.SetDataTable(dictionary);
				dictionary = new Dictionary<string, string>();
				dictionary.Add("상품준비중", "상품준비중");
				dictionary.Add("예약판매", "예약판매");
				dictionary.Add("주문제작", "주문제작");
				dictionary.Add("고객요청", "고객요청");
				dictionary.Add("기타", "기타");
				OrderDelivMsg.SetDataTable(dictionary);
				dictionary = new Dictionary<string, string>();
				dictionary.Add("3", "3일간 자료");
				dictionary.Add("7", "7일간 자료");
				dictionary.Add("15", "15일간 자료");
				dictionary.Add("30", "30일간 자료");
				OrderOverlapdate.SetDataTable(dictionary);
				dictionary = new Dictionary<string, string>();
				// This member gets a single fixed grouping key, which is also written to the
				// config row, so any key stored earlier is replaced.
				if (AppData.User.MemberID == "member001")
				{
					dictionary.Add(AppData.SelbevoGroupKey, "날짜+쇼핑몰+판매자ID+거래처명+수령자명+우편번호+주소");
					AppData.ConfigRow.OrderGroupKey = AppData.SelbevoGroupKey;
				}
				else if (AppData.User.aldalixCustom)
				{
					dictionary.Add("site_id,gname,gzip,pcode", "판매자ID+수령자명+우편번호+딜번호");
					dictionary.Add("site_id,gname,gzip,ocode", "판매자ID+수령자명+우편번호+주문번호");
					// For this branch the stored key is forced to AldalixGroupKey every time the tab
					// is initialised, even if another entry here was chosen before.
					dictionary.Add(AppData.AldalixGroupKey, "판매자ID+수령자명+우편번호+주문번호+매장코드");
					AppData.ConfigRow.OrderGroupKey = AppData.AldalixGroupKey;
				}
				else
				{
					// Each key is a column list, with a DATE_FORMAT call where dates apply; the
					// label shows the same fields in the same order.
					dictionary.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gname,gzip,ghtel", "날짜+쇼핑몰+판매자ID+수령자명+우편번호+수령자 핸드폰 (기본값)");
					dictionary.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gname,ghtel,gzip,gaddress", "날짜+쇼핑몰+판매자ID+수령자명+수령자 핸드폰+우편번호+주소");
					dictionary.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gname,gzip", "날짜+쇼핑몰+판매자ID+수령자명+우편번호");
					dictionary.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gname,ghtel", "날짜+쇼핑몰+판매자ID+수령자명+수령자 핸드폰");
					dictionary.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gname,gaddress", "날짜+쇼핑몰+판매자ID+수령자명+주소");
					dictionary.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gname", "날짜+쇼핑몰+판매자ID+수령자명");
					dictionary.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gzip", "날짜+쇼핑몰+판매자ID+우편번호");
					dictionary.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,ghtel", "날짜+쇼핑몰+판매자ID+수령자 핸드폰");
					dictionary.Add("DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gaddress", "날짜+쇼핑몰+판매자ID+주소");
					dictionary.Add("site_code,site_id,gname,ghtel,gzip,gaddress", "쇼핑몰+판매자ID+수령자명+수령자 핸드폰+우편번호+주소");
					dictionary.Add("site_code,site_id,gname,gzip,ghtel", "쇼핑몰+판매자ID+수령자명+우편번호+수령자 핸드폰");
					dictionary.Add("site_code,site_id,gname,gzip,gaddress", "쇼핑몰+판매자ID+수령자명+우편번호+주소");
					dictionary.Add("site_code,site_id,gname,gzip", "쇼핑몰+판매자ID+수령자명+우편번호");
					dictionary.Add("site_code,site_id,gname,gaddress", "쇼핑몰+판매자ID+수령자명+주소");
					dictionary.Add("site_code,site_id,gname,ghtel", "쇼핑몰+판매자ID+수령자명+수령자 핸드폰");
					dictionary.Add("gname,gzip,ghtel", "수령자명+우편번호+수령자 핸드폰");
					dictionary.Add("gname,ghtel,gzip,gaddress", "수령자명+수령자 핸드폰+우편번호+주소");
					dictionary.Add("gname,gzip,gaddress", "수령자명+우편번호+주소");
					dictionary.Add("gname,ghtel", "수령자명+수령자 핸드폰");
					dictionary.Add("DATE_FORMAT(wdate,'%Y%m%d'),gname,gzip,ghtel", "날짜+수령자명+우편번호+수령자 핸드폰");
					dictionary.Add("DATE_FORMAT(wdate,'%Y%m%d'),gname,ghtel,gzip,gaddress", "날짜+수령자명+수령자 핸드폰+우편번호+주소");
					dictionary.Add("DATE_FORMAT(wdate,'%Y%m%d'),gname,gzip,gaddress", "날짜+수령자명+우편번호+주소");
					dictionary.Add("DATE_FORMAT(wdate,'%Y%m%d'),gname,ghtel", "날짜+수령자명+수령자 핸드폰");
				}
				OrderGroupKey.SetDataTable(dictionary);
			}
			catch
			{
			}
		}

		private void InitProdTab()
		{
			try
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary.Add("BOTTOM", "하단");
				dictionary.Add("TOP", "상단");
				dictionary.Add("BOTH", "상/하단 모두");
				ProdGalleryType.SetDataTable(dictionary);
				dictionary = new Dictionary<string, string>();
				dictionary.Add("1", "1일전");
				dictionary.Add("5", "5일전");
				dictionary.Add("10", "10일전");
				dictionary.Add("15", "15일전");
				dictionary.Add("30", "30일전");
				// A value of 0 turns the end-ready reminder off.
				dictionary.Add("0", "사용안함");
				ProdEndReadyDays.SetDataTable(dictionary);
				dictionary = new Dictionary<string, string>();
				dictionary.Add("1", "1년");
				dictionary.Add("2", "2년");
				dictionary.Add("3", "3년");
				dictionary.Add("5", "5년");
				dictionary.Add("7", "7년");
				dictionary.Add("10", "10년");
				// A value of 0 means the user types the search period in directly.
				dictionary.Add("0", "직접입력");
				ProdSearchDate.SetDataTable(dictionary);
				bool flag = AppData.CheckUserPower("AP05", false);
				bool flag2;
				// Rights code AP05 controls the visibility of label31, linkLabel13, linkLabel7 and
				// checkBox9 together.
				label31.Visible = (flag2 = (linkLabel13.Visible = (linkLabel7.Visible = (checkBox9.Visible = flag))));
				linkLabel13.Visible = flag2;
				checkBox19.Visible = AppData.CheckUserPower("AP06", false);
				bool imageHostingAuto = AppData.ConfigRow.ImageHostingAuto;
				ImageHostingLabel4.Visible = imageHostingAuto;
				ImageHostingLabel3.Visible = imageHostingAuto;
				ImageHostingLabel2.Visible = imageHostingAuto;
				ImageHostingLabel1.Visible = imageHostingAuto;
				imageHostingAuto = AppData.ConfigRow.ImageHostingAuto;
				ImageHostingPass.Visible = imageHostingAuto;
				ImageHostingID.Visible = imageHostingAuto;
				ImageHostingID.Text = AppData.ConfigRow.ImageHostingID;
				ImageHostingPass.Text = AppData.ConfigRow.ImageHostingPass;
			}
			catch
			{
			}
		}

		private void InitBarcodeTab()
		{
			try
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary.Add("ALL", "전체");
				dictionary.Add("D1", "오늘");
				dictionary.Add("D14", "2주");
				dictionary.Add("M1", "1개월");
				dictionary.Add("M3", "3개월");
				dictionary.Add("M6", "6개월");
				dictionary.Add("M9", "9개월");
				dictionary.Add("Y1", "1년");
				dictionary.Add("Y2", "2년");
				BarcodeDate.SetDataTable(dictionary);
			}
			catch
			{
			}
		}

		private void InitDBBakTab()
		{
			try
			{
				// Backup settings are loaded only for the mysql database type; for other types the
				// fields keep their designer values.
				if (AppData.User.ProgramDBType == AppData.ProgramDBTypes.CLIENT)
				{
					// Called with null arguments so the backup controls take the enabled state
					// that matches the checkbox.
					this.UseAutoDBBak_CheckedChanged(null, null);
					if (string.IsNullOrEmpty(AppData.ConfigRow.DBBakFilePath))
					{
						// With no stored path, the default is a DBAutoBackup folder in the user's
						// documents, with backslashes turned into forward slashes.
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

		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// The image-hosting labels and login fields follow checkBox2 so that they stay in
				// step when the automatic option is switched.
				bool checked2 = checkBox2.Checked;
				ImageHostingLabel4.Visible = checked2;
				ImageHostingLabel3.Visible = checked2;
				ImageHostingLabel2.Visible = checked2;
				ImageHostingLabel1.Visible = checked2;
				checked2 = checkBox2.Checked;
				ImageHostingPass.Visible = checked2;
				ImageHostingID.Visible = checked2;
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

		private void button2_Click(object sender, EventArgs e)
		{
			try
			{
				// Adding is blocked only when the contract limit is strictly below the current
				// mall count; an equal count still opens the detail form for a new account.
				if (AppData.User.ProgramSiteCountMax < AppData.User.MasterMallsCount)
				{
					string text = string.Format("죄송합니다.\r\n\r\n귀사의 현재 사용가능한 쇼핑몰ID공간이 모자라 추가가 불가능 합니다.\r\n현재계약갯수: {0}개\r\n\r\n쇼핑몰ID공간은 버전에 관계 없이 확장하실 수 있습니다.\r\n[확인] 을 누르시면 서비스 변경 페이지로 안내 됩니다.", AppData.User.ProgramSiteCountMax);
					if (AppData.DoConfirm(text))
					{
						// The navigation to the home tab is stored in DoIt rather than run now,
						// and okButton_Click then saves and closes this form first.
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
					// A primary key of "0" opens the detail form for a new seller account instead
					// of an existing one.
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
				// If no row is selected or the PK is not a number, the exception is swallowed and
				// no detail form opens.
				string text = Convert.ToString(this.site_grid1.GetCurrentRow()["PK"]);
				this.OpenDetail(text);
			}
			catch
			{
			}
		}

		public bool OpenDetail(string pk)
		{
			using (ConfigFormDetail configFormDetail = new ConfigFormDetail(Convert.ToInt32(pk), this))
			{
				configFormDetail.sendEditFlag += this.SetEditFlag;
				configFormDetail.sendNoticeFlag += this.SetEditList;
				configFormDetail.default_shop_code = this.default_shop_code;
				configFormDetail.default_shop_name = this.default_shop_name;
				configFormDetail.ShowDialog(this);
				// The site tab is reloaded only when the detail form reported a change through
				// sendEditFlag; the flag keeps its last value between openings.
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
					// First throws if no mall in MasterMalls has this PK; the outer catch swallows
					// that, so nothing is deleted and no message is shown.
					DMall dmall = Enumerable.First<DMall>(Enumerable.Where<DMall>(AppData.User.MasterMalls, (DMall o) => o.PK == pk));
					try
					{
						// The third argument joins program code, user ID and mall name with
						// "|^|^|", for example "P|^|^|U|^|^|N".
						AppData.AmpWeb.EditSiteIDSecure2017(AppData.User.AMPKey, "del", string.Concat(new string[]
						{
							AppData.User.ProgramCode,
							"|^|^|",
							AppData.User.UserID,
							"|^|^|",
							dmall.Name
						}), dmall.Code, dmall.ID, "", dmall.Etc1, "", dmall.PK, "", "", "");
						// The grid is refreshed only after the remote delete call returns; if that
						// call throws, the grid keeps the row and the message is shown instead.
						this.RefreshSiteTab(true);
						try
						{
							// SiteIdRemoved and the edit flag are set inside the inner try, so a
							// failed announcement can leave the edit flag unset even though the
							// delete already happened.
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

		private void okButton_Click(object sender, EventArgs e)
		{
			try
			{
				// The settings are logged and saved only when GoReal returns true; otherwise the
				// form stays open with nothing saved.
				if (this.GoReal())
				{
					this.Config_Logging();
					this.SaveConfigAll();
					base.DialogResult = DialogResult.OK;
					// The form is closed while holding MallsChangeLock, so the close cannot
					// overlap other code that changes the malls list under the same lock.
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
