/*
 * Runs a table-by-table sync from the web service into the local MySQL database when the form is
 * shown. The background worker asks the service for a table's row count, runs a query fetched from
 * the service, and when the local count differs, fetches the table in pages of 10000 rows and runs
 * every statement locally. Marker strings "__ALL__" and "__MAX__" in ReportProgress tell the UI
 * handler which bar to update. Closing while busy only requests cancellation, and the completion
 * handler closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1SuperTooltip;
using System.Net;
using System.Threading;
using MySql.Data.MySqlClient;
using CommonLib;
using System.Data.SqlClient;


namespace EMP {
	public partial class DBServerSync : Form {
		#region 우리몰 함수연결 개체선언

		private EMP.dbb.kr.co.fenralix.amp.AMPDBBackupService dbb;
		#endregion

		#region lazy 로딩 - 데이터베이스
		private BeatMysql _m;

		/// <summary>MYSQL 자료</summary>
		private BeatMysql m {
			// Creates the connection on first use; if construction throws, null is returned and
			// the next access tries again.
			get {
				try {
					if (_m == null) {
						_m = new BeatMysql(AppData.User.UserConnProd, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
					}
					return _m;
				} catch {
				}
				return null;
			}
		}



		#endregion

		Dictionary<string, string> tables = new Dictionary<string, string>();
		private string errorMessage = "";
		/// <summary>
		/// Keys are table names and values are display names; an empty argument leaves the field's
		/// own empty dictionary in place.
		/// </summary>
		public DBServerSync(Dictionary<string, string> setTB) {
			InitializeComponent();

			dbb = new EMP.dbb.kr.co.fenralix.amp.AMPDBBackupService();
			dbb.CookieContainer = AppData.AmpWeb.CookieContainer;
			dbb.Timeout = 600000;

			if (setTB.Count() > 0) {
				tables = setTB;
			}
		}

		private void DBServerSync_Shown(object sender, EventArgs e) {
			// The extra step leaves room past the last table index: with 3 tables the maximum is
			// 4, values 1 to 3 come from the worker, and success sets 4.
			ProgressAll.Maximum = tables.Count + 1;
			bg1.RunWorkerAsync();
		}

		private void bg1_DoWork(object sender, DoWorkEventArgs e) {
			int tableIndex = 0;
			foreach (KeyValuePair<string, string> tb in tables) {
				// An inner loop that sets e.Cancel only breaks out to here, so the work ends when
				// the next table starts.
				if (e.Cancel) {
					return;
				}
				tableIndex++;
				bg1.ReportProgress(tableIndex, "__ALL__");

				string tbl = tb.Key;
				string name = tb.Value;

				int total_count = 0;

				try {
					total_count = dbb.GetFenralixDBSQLCount(AppData.User.AMPKey, tbl, tbl);
				} catch (Exception) {
					errorMessage = "데이터 수신을 위한 통신에 실패하였습니다.\n인터넷 연결을 확인 후 다시 시도하여 주십시오.";
					e.Cancel = true;
					return;
				}

				try {
					// Page -999 with size 0 fetches a query that runs before the counts are
					// compared; its failure is ignored.
					string deleteQuery = dbb.GetFenralixDBSQLPage(AppData.User.AMPKey, tbl, tbl, -999, 0);
					m.Execute(deleteQuery, false, 1, 500, false);
				} catch (Exception) { }

				if (m.SelectCountQuery(string.Format("select count(*) from {0}", tbl)) != total_count) {
					int countPage = 10000;
					// Example: 25000 rows gives 2.5, rounded up to 3 pages, which is sent as the
					// ProgressNow maximum.
					double totalPage = Math.Ceiling(Convert.ToDouble(total_count) / Convert.ToDouble(countPage));
					bg1.ReportProgress(Convert.ToInt32(totalPage), "__MAX__");

					for (int i = 0; i < totalPage; i++) {
						if (bg1.CancellationPending) {
							e.Cancel = true;
							break;
						}

						bg1.ReportProgress(i, string.Format("{0} 데이터 수신중...({1:N0}/{2:N0})", name, i + 1, totalPage));
						string query = "";
						try {
							dbb.Timeout = 600000;
							query = dbb.GetFenralixDBSQLPage(AppData.User.AMPKey, tbl, tbl, i, countPage);
						} catch (Exception ex) {
							bg1.ReportProgress(i, string.Format("{0} 데이터 수신 실패: {1}", name, ex.Message));
							e.Cancel = true;
							break;
						}

						bg1.ReportProgress(i, string.Format("{0} 데이터 저장중...({1:N0}/{2:N0})", name, i + 1, totalPage));
						// One page response holds many statements joined by this marker.
						foreach (string qry in query.Split(new[] { "#{{{AMP_QUERY_SPLIT}}}#" }, StringSplitOptions.None)) {
							if (bg1.CancellationPending) {
								e.Cancel = true;
								break;
							}

							// Up to three attempts per statement; a duplicate error counts as
							// done, and a third failure rethrows, reaching the completion handler
							// as e.Error.
							for (int rtry = 0; rtry < 3; rtry++) {
								try {
									m.Execute(qry, false, 1, 500, false);
									break;
								} catch (Exception ei) {
									if (ei.ToString().Contains("Duplicate")) { break; }
									Console.WriteLine(qry);
									Console.WriteLine(ei.Message);
									if (rtry == 2) { throw; }
								}
							}
						}

						bg1.ReportProgress(tableIndex, string.Format("{0} 데이터 DB서버 저장 완료!", name));
					}
				}
			}
		}

		private void bg1_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			if (e.UserState.ToString().Equals("__MAX__")) {
				ProgressNow.Maximum = e.ProgressPercentage;
			} else if (e.UserState.ToString().Equals("__ALL__")) {
				ProgressAll.Value = e.ProgressPercentage;
			} else {
				// Page index 0 shows as 1; the value is capped at the current maximum.
				int prog = e.ProgressPercentage + 1;
				ProgressNow.Value = prog > ProgressNow.Maximum ? ProgressNow.Maximum : prog;
				ProgressLabel.Text = e.UserState.ToString();
			}
		}

		/// <summary>
		/// Error is checked before cancellation; errorMessage is set only when the count request
		/// fails, so other cancels close silently.
		/// </summary>
		private void bg1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			try {
				if (e.Error != null) {
					MessageBox.Show(e.Error.Message);
					Close();
				} else if (e.Cancelled == true) {
					if (!string.IsNullOrEmpty(errorMessage)) {
						MessageBox.Show(errorMessage);
					}
					Close();
				} else {
					ProgressNow.Value = ProgressNow.Maximum;
					ProgressAll.Value = ProgressAll.Maximum;

					string LastestVersion = new EMPRunner.update.kr.co.fenralix.amp.AMPUpdateService().CheckNewVersion("AMP_DBSYNC");
					// An empty version falls back to "1.0"; both keys carry the database name.
					LastestVersion = string.IsNullOrEmpty(LastestVersion) ? "1.0" : LastestVersion;
					EMPLicense.INI.WriteIni("ServerDBSyncVersion_" + AppData.User.DB_Name, LastestVersion);
					EMPLicense.INI.WriteIni("ServerDBSyncDate_" + AppData.User.DB_Name, DateTime.Now);

					Close();
				}
			} catch (Exception ) {
			}
		}

		private void inputButton4_Click(object sender, EventArgs e) {
			Close();
		}

		/// <summary>
		/// Confirming only cancels the worker and keeps the form open; RunWorkerCompleted later
		/// calls Close, which passes once the worker is no longer busy.
		/// </summary>
		private void TabProdCateRefresh_FormClosing(object sender, FormClosingEventArgs e) {
			if (bg1.IsBusy) {
				if (AppData.DoConfirm("현재 다운로드 작업이 진행중 입니다.\n\n작업을 취소하고 창을 닫으시겠습니까?")) {
					if (bg1.IsBusy) {
						bg1.CancelAsync();
					}
					ProgressLabel.Text = "취소중....";
					e.Cancel = true;
				} else {
					e.Cancel = true;
				}
			} else {
				e.Cancel = false;
			}
		}
	}
}
