using CommonLib;
using CommonData;
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Mail;
using System.IO.Ports;
using System.Linq;
using C1.Win.C1InputPanel;
using C1.Win.C1FlexGrid;
using MySql.Data.MySqlClient;
namespace EMP
{
	public partial class TabOrderWprice1MatchForm : Form
	{
		public int CurrentPK = 0;
		public string CurrentSiteCode = "";
		public string CurrentSiteId = "";
		public string CurrentAdtiming = "수동적용";
		public bool CurrentAddCount = false;
		private bool insertMode = true;
		public List<string> addPcodes = new List<string>();

		public TabOrderWprice1MatchForm()
		{
			InitializeComponent();
			init();
		}
		private void init()
		{
			DataTable CList = new DataTable("site_code");
			CList.Columns.Add("site_code", typeof(string));
			CList.Columns.Add("site_name", typeof(string));
			DataTable IList = new DataTable("site_id");
			IList.Columns.Add("site_code", typeof(string));
			IList.Columns.Add("site_id", typeof(string));
			try {
				AppData.User.Malls.Where(o => o.GlobalYN == "0").GroupBy(o => o.Code).ToList().ForEach(o =>
				{
					CList.Rows.Add(o.Key, o.First().Name);
					o.ToList().ForEach(m =>
					{
						IList.Rows.Add(m.Code, m.ID);
					});
				});
				
			} catch (Exception){}
			if (CList.Rows.Count == 0) 
			{
				MessageBox.Show("현재 사용중인 쇼핑몰이 없습니다. \n해당 기능은 사용중인 쇼핑몰이 하나이상 있어야 사용이 가능합니다.");
				this.Load += (s, e) => Close();
			}

			site_code.DataSource = CList;
			site_code.DisplayMember = "site_name";
			site_code.ValueMember = "site_code";
			site_id.DataSource = new DataView(IList);
			site_id.DisplayMember = "site_id";
			site_id.ValueMember = "site_id";
			adtiming.SelectedIndex = 0;
			addCount.Checked = false;

			site_code_SelectedIndexChanged(null, null);

			// 그리드 초기화
			grid.InitGrid("TabProdWprice1List", "number", true);
			grid.SelectionMode = SelectionModeEnum.ListBox;
			grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			grid.c1TextBoxUsed = false;
            grid.ShowErrors = true;
			grid.ShowCursor = true;
			grid.OnNeedRefresh += (sender, e) =>
			{
				isCheckEditRefesh();
			};
			grid.Styles.Add("editOn").ForeColor = Color.Black;
			grid.Styles.Add("editOff").ForeColor = Color.Gray;

			loading = true;
		}
		private void isCheckEditRefesh()
        {
            DialogResult ss = BeatGridUtils.ConfirmEdited(grid.isEdited);

            if (ss == DialogResult.Cancel) { return; }
            else if (ss == DialogResult.Yes) { SaveDo(); }
            RefreshGrid();
        }
		private void TabOrderWprice1MatchForm_Shown(object sender, EventArgs e)
		{
			if (CurrentPK != 0)
			{
				insertMode = false;
			}

			loading = true;
			if (!insertMode || addPcodes.Count > 0)
			{
				LoadData();
			}
			loading = false;

		}
		private void LoadData()
        {
			try
			{
				site_code.SelectedValue = CurrentSiteCode;
				site_id.SelectedValue = CurrentSiteId;
				adtiming.SelectedOption = adtiming.Items.Cast<InputOption>().Where(o => o.Text == CurrentAdtiming).FirstOrDefault();

				loading = false;
				// 그리드 조회
				RefreshGrid();
				if (addPcodes.Count > 0)
                {
					addPcodes.Except(grid.Rows.Cast<Row>().Select(o => Convert.ToString(o["pcode"]))).ToList().ForEach(o =>
					{
						addOneRow(o);
					});
					grid.NoneDataBox(false);
					site_code.Enabled = site_id.Enabled = false;
					site_code.ReadOnly = site_id.ReadOnly = true;
				}
				addCount.Checked = CurrentAddCount;
			}
			catch { }
        }

		private BeatMysql _m = null;
		private BeatMysql m
		{
			get
			{
				try
				{
					if (_m == null)
					{
						_m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);

					}
					return _m;
				}
				catch (Exception)
				{

				}
				return null;
			}
		}
		private static string SqlValue(object value)
		{
			return MySqlHelper.EscapeString(Convert.ToString(value));
		}
		private bool loading = false;
		public void LoadData2(object code, object id)
		{
			try
			{
				CurrentSiteCode = code.ToString();
				CurrentSiteId = id.ToString();
				using (var ds = m.GetDataSet(string.Format("select * from {0} where site_code='{1}' and site_id='{2}' and type='wprice1'", AppData.TB_OrderWprice, SqlValue(CurrentSiteCode), SqlValue(CurrentSiteId)), AppData.TB_OrderWprice))
				{
					if (ds.Tables[0].Rows.Count > 0)
					{
						insertMode = false;
						CurrentPK = Convert.ToInt32(ds.Tables[0].Rows[0]["number"]);
						CurrentAdtiming = Convert.ToString(ds.Tables[0].Rows[0]["adtiming"]);
						CurrentAddCount = Convert.ToBoolean(ds.Tables[0].Rows[0]["addCount"]);
					}
					else
					{
						insertMode = true;
						CurrentPK = 0;
						CurrentAdtiming = "수동적용";
						CurrentAddCount = false;
					}
					adtiming.SelectedOption = adtiming.Items.Cast<InputOption>().Where(o => o.Text == CurrentAdtiming).FirstOrDefault();
				}
			}
			catch { }
		}

		private void RefreshGrid()
		{
			if (!loading &&
				!string.IsNullOrEmpty(site_code.SelectedValue.ToString())
				&& !string.IsNullOrEmpty(site_id.SelectedValue.ToString())
				)
			{
				LoadData2(site_code.SelectedValue.ToString(), site_id.SelectedValue.ToString());
				// 현재 페이지 그리드 데이터
				if (string.IsNullOrEmpty(grid.SortOrderField))
				{
					grid.SortOrderField = "number";
				}
				string q = string.Format("select * from {0} where site_code='{1}' and site_id='{2}' order by {3} {4}",
					AppData.TB_OrderWprice1,
					SqlValue(site_code.SelectedValue),
					SqlValue(site_id.SelectedValue),
					grid.SortOrderField,
					grid.SortOrderDesc == SortFlags.Descending ? "desc" : "");
				grid.RefreshGridSync(m, q, AppData.TB_OrderWprice1, "");
			}
		}

		private void cancelBt_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void saveBt_Click(object sender, EventArgs e)
		{
			if (SaveDo())
			{
				this.Close();
			}
		}
		
		private bool SaveDo()
		{
			bool rt = false;
			if (string.IsNullOrEmpty(site_code.SelectedValue.ToString()))
			{
				MessageBox.Show("사이트를 선택해주세요.");
				return rt;
			}
			if (string.IsNullOrEmpty(site_id.SelectedValue.ToString()))
			{
				MessageBox.Show("사이트 ID를 선택해주세요.");
				return rt;
			}
			if (m.SelectCountQuery(string.Format("select count(*) from {0} where site_code='{1}' and site_id='{2}' and type='wprice1' {3}",
				AppData.TB_OrderWprice,
				SqlValue(site_code.SelectedValue),
				SqlValue(site_id.SelectedValue),
				insertMode ? "" : string.Format("and number!='{0}'", CurrentPK))) > 0)
			{
				MessageBox.Show("해당 사이트ID 에는 이미 원가 규칙이 추가되어 있습니다. 기존 규칙 확인 후 수정작업으로 진행해주시기 바랍니다.", "저장 오류", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return rt;
			}
			if (hasError())
			{
				MessageBox.Show("규칙 설정에 문제가 있습니다.\n오류 표시가 나타난 행을 수정 바랍니다.\n\n오류 아이콘에 마우스를 대면 자세한 오류 내용을 볼 수 있습니다.", "설정오류", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return rt;
			}
			grid.FinishEditing();

			if (grid.DataSource != null)
			{

				this.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
			}

			string[] excludeFields = null;
			Dictionary<DataRow, Dictionary<string, string>> chgT = AppData.GetChangedDataTableDic(grid._DataSet.Tables[0], null, excludeFields);
			Dictionary<DataRow, Dictionary<string, string>> addT = AppData.GetAddedDataTableDic(grid._DataSet.Tables[0], null , new string[] { "number" });

			Dictionary<string, string> r = new Dictionary<string, string>();

			if (chgT.Count > 0)
			{
				r = new Dictionary<string, string>();
				foreach (KeyValuePair<DataRow, Dictionary<string, string>> row in chgT)
				{
					DataRow dr = row.Key;
					r = row.Value;

					m.Update(AppData.TB_OrderWprice1, r, string.Format("number='{0}'", Convert.ToString(dr["number"])), false, 1, 500);
				}
			}

			if (addT.Count > 0)
			{
				r = new Dictionary<string, string>();

				foreach (KeyValuePair<DataRow, Dictionary<string, string>> row in addT)
				{
					DataRow dr = row.Key;
					r = row.Value;

					m.Insert(AppData.TB_OrderWprice1, r, false);
				}
			}

			r = new Dictionary<string, string>();
			r.Add("wdate", "__FUNC__NOW()");
			r.Add("type", "wprice1");
			r.Add("wid", AppData.User.UserID);
			r.Add("site_code", site_code.SelectedValue.ToString());
			r.Add("site_id", site_id.SelectedValue.ToString());
			r.Add("adtiming", ((InputOption)adtiming.SelectedOption).Text);
			r.Add("addCount", addCount.Checked?"1":"0");

			r.Add("pcode", "");
			r.Add("pcode_cnt", Convert.ToString(m.SelectCountQuery(string.Format("select count(*) from {0} where site_code='{1}' and site_id='{2}'", AppData.TB_OrderWprice1, SqlValue(site_code.SelectedValue), SqlValue(site_id.SelectedValue)))));
			if (insertMode)
			{
				r.Add("regist", "1");
				if (!m.Insert(AppData.TB_OrderWprice, r, false))
				{
					MessageBox.Show("저장 중 오류가 발생했습니다.\n 재시도 해주시거나, 작성내용을 다시한번 확인해주시기 바랍니다.", "저장 오류", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return rt;
				}
			}
			else
			{
				if (!m.Update(AppData.TB_OrderWprice, r, string.Format("number={0}", CurrentPK), false, 1, 500))
				{
					MessageBox.Show("저장 중 오류가 발생했습니다.\n 재시도 해주시거나, 작성내용을 다시한번 확인해주시기 바랍니다.", "저장 오류", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return rt;
				}
			}

			MessageBox.Show("성공적으로 저장되었습니다.", "저장 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
			RefreshGrid();
			return true;
		}
		
		private bool hasError()
		{
			grid._DataSet.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).ToList().ForEach(o => { o.RowError = ""; });
			bool returnvalue = false;
			var d = grid._DataSet.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted)
				.Where(o => String.IsNullOrEmpty(Convert.ToString(o["pcode"]).Trim()));

			foreach (var row in d)
			{
				row.RowError = "상품코드는 반드시 입력되어야 합니다.";
			}
			if (d.Count() > 0)
			{ returnvalue = true; }

			var d2 = grid._DataSet.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted)
				.GroupBy(o => Convert.ToString(o["pcode"]).Trim())
				.Where(o => o.Count() > 1);

			foreach (var item in d2)
			{
				item.ToList().ForEach(o => o.RowError = "중복된 내용은 저장할 수 없습니다.");
			}
			if (d2.Count() > 0)
			{ returnvalue = true; }
			return returnvalue;
		}

		private void site_code_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (site_id.DataSource == null && loading) { return; }
			try
			{
				(site_id.DataSource as DataView).RowFilter = string.Format("site_code = '{0}'", site_code.SelectedValue);

				RefreshGrid();
			}
			catch { }
		}

		private void site_id_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (loading) { return; }

			RefreshGrid();
		}
		// 전체선택
		private void toolStripButton7_Click(object sender, EventArgs e)
		{
			ToolStripButton btn = sender as ToolStripButton;
			try
			{
				if (Convert.ToInt16(btn.Tag) == 0)
				{
					btn.Tag = 1;
					grid.SelectAll();
					btn.Text = "선택해제";
				}
				else
				{
					btn.Tag = 0;
					grid.UnSelectAll();
					btn.Text = "전체선택";
				}
			}
			catch { }
		}

		// 삭제
		private void toolStripButton6_Click(object sender, EventArgs e)
		{
			if (grid.GetSelectedRowCount() <= 0)
			{
				MessageBox.Show("삭제하실 자료를 선택하십시오.", "상품코드 선택");
				return;
			}
			if (AppData.DoConfirm(String.Format("선택하신 {0}건의 상품코드를 정말로 삭제하시겠습니까?\r\n\r\n* 삭제 후 복구가 불가능 합니다.\r\n* 삭제 후 새로고침이 되면 수정/저장중인 내용이 반영되지 않습니다.\r\n  변경사항 데이터 저장 후 삭제작업을 진행해주세요.", grid.GetSelectedRowCount())))
			{
				try
				{
					int cnt = grid.GetSelectedRowCount();
					OrderProcess.DeleteWprice1Rule(m, string.Join(",", grid.GetSelected()));
					if (!insertMode)
                    {
						Dictionary<string, string> r = new Dictionary<string, string>();
						r.Add("wdate", "__FUNC__NOW()");
						r.Add("wid", AppData.User.UserID);
						r.Add("pcode_cnt", Convert.ToString(m.SelectCountQuery(string.Format("select count(*) from {0} where site_code='{1}' and site_id='{2}'", AppData.TB_OrderWprice1, SqlValue(site_code.SelectedValue), SqlValue(site_id.SelectedValue)))));
						m.Update(AppData.TB_OrderWprice, r, string.Format("number={0}", CurrentPK), false, 1, 500);
					}
					RefreshGrid();
					MessageBox.Show(string.Format(" {0}건의 자료가 성공적으로 삭제되었습니다.", cnt));
				}
				catch (Exception)
				{


				}

			}
		}

		// 추가
		private void toolStripButton8_Click(object sender, EventArgs e)
		{
			addOneRow("");
			grid.NoneDataBox(false);
		}
		private void addOneRow(string pcode)
        {
			var r = grid.Rows.Add();
			r["number"] = 0;
			r["wid"] = AppData.User.UserID;
			r["site_code"] = site_code.SelectedValue;
			r["site_id"] = site_id.SelectedValue;
			r["pcode"] = pcode;
			r["wprice1"] = 0;
			try
			{
				grid.StartEditing(grid.Rows.Count - 1, grid.Cols["pcode"].Index);
			}
			catch { }
		}

		// 회색 표시
		private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
			if (e.Row < grid.Rows.Fixed)
				return;
			try
			{
				if (!grid.Cols[e.Col].AllowEditing)
					e.Style = grid.Styles["editOff"];
			}
			catch (Exception)
			{
				
				
			}
		}

		// 엑셀다운
		private void toolStripButton12_Click(object sender, EventArgs e)
		{
			if (grid.Rows.Count <= grid.Rows.Fixed)
			{
				MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
				return;
			}
			using (MakeExcelForm f = new MakeExcelForm())
			{
				f.StartPosition = FormStartPosition.CenterParent;
				f.grid = grid;
				f.sheetName = string.Format("{0}_원가정리규칙", site_id.SelectedValue);
				f.fileFlags = FileFlags.IncludeFixedCells | FileFlags.VisibleOnly;
				f.ShowDialog(this);

			}
			
		}

		private void toolStripButton11_Click(object sender, EventArgs e)
		{
			
			using (TabOrderWprice1UploadForm oF = new TabOrderWprice1UploadForm())
			{
				oF.StartPosition = FormStartPosition.CenterParent;
				oF.site_code = site_code.SelectedValue.ToString();
				oF.site_id = site_id.SelectedValue.ToString();
				oF.ShowDialog(this);
				RefreshGrid();
			}


		}
	}
}
