/*
 * Builds print and Excel output from an order query. GetOutputDataSet(m, query) runs the query,
 * has UpdateGroupKeyHash recompute grouping keys for rows shipped separately and rows shipped
 * combined, reruns the query, and adds a NUMBER_BAK table of order numbers. The five-argument
 * overload takes that result and applies label-specific row filtering and rewrites. It then passes
 * the rows through ProcOrderDataSet and copies them into an OUTPUT table, with columns from the
 * Excel form, helper columns for print types, and computed and masked values. SetExcelHeader
 * renames a worksheet and swaps its header labels from the form, and ExcelSaveAs converts a
 * temporary workbook into the requested format through hidden Excel automation.
 */
namespace EMP
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Globalization;
	using System.Linq;
	using System.IO;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using CommonLib;
	using CommonData;
	using MySql.Data.Types;
	using Yogesh.ExcelXml;

	public partial class OrderProcess
	{
		/// <summary>
		/// Returns a new DataSet with OUTPUT, where every value is stored as a string, and a copy
		/// of NUMBER_BAK. FormTable must carry FormInfo and the TB_ExcelForm table, whose "field"
		/// rows define the OUTPUT columns and whose "rvalue" values feed fix_string columns.
		/// </summary>
		public static DataSet GetOutputDataSet(BeatMysql m, string query, bool Grouping, DataSet FormTable, OutputType type)
		{
			DataSet ds2 = new DataSet();
			// The source rows come from the two-argument overload, so group keys are already
			// recomputed and NUMBER_BAK exists for the copy below.
			DataSet ds = GetOutputDataSet(m, query);
			DataTable FormInfo = FormTable.Tables["FormInfo"];
			DataTable dt = FormTable.Tables[AppData.TB_ExcelForm];
            bool qxpress라벨 = false;
            // Label mode applies only to printing when FormInfo's paper_name contains "C1Q"; the
            // flag later makes ProcOrderDataSet receive "misc10".
            if (type == OutputType.인쇄
                && FormInfo != null
                && FormInfo.Rows.Count > 0
                && FormInfo.Columns.Contains("paper_name")
                && FormInfo.Rows[0]["paper_name"] != null
                && Convert.ToString(FormInfo.Rows[0]["paper_name"]).Contains("C1Q"))
            {

                qxpress라벨 = true;

                Dictionary<string, string> qoo10 = new Dictionary<string, string>();
                // Qoo10Data holds colon-separated key=value pairs, e.g. "name=code:opt=code" gives
                // name→code and opt→code. Pieces without '=' are skipped, only the text between
                // the first and second '=' is kept, and a repeated key makes Dictionary.Add throw.
                foreach (var opt in Convert.ToString(FormInfo.Rows[0]["Qoo10Data"]).Split(':'))
                {
                    var x = opt.Split('=');
                    if (x.Count() > 1)
                    {
                        qoo10.Add(x[0], x[1]);
                    }
                }

                // Any single row collected before this fixed cutoff aborts the whole output with
                // an exception, so no partial label set is returned.
                DateTime sdate = new DateTime(2015, 12, 17);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DateTime wdate = Convert.ToDateTime(ds.Tables[0].Rows[i]["wdate"]);
                    if (wdate.Ticks < sdate.Ticks)
                    {
                        throw new Exception("Qxpress전용라벨 출력은 수집일이 " + sdate.ToString("yyy-MM-dd") + " 이후 주문만 가능합니다.");
                    }

                    // Rows marked "사용안함" are dropped; the index steps back because RemoveAt shifts
                    // the next row into slot i, which the loop would otherwise skip.
                    if (Convert.ToString(ds.Tables[0].Rows[i]["qxpress"]) == "사용안함")
                    {
                        ds.Tables[0].Rows.RemoveAt(i);
                        i--;
                        continue;
                    }

                    // With name=code the product name becomes master_code, and with opt=code the
                    // option becomes sku_code; any other value writes the existing text back
                    // unchanged.
                    if (qoo10.ContainsKey("name"))
                    {
                        ds.Tables[0].Rows[i]["pname"] = (qoo10["name"] == "code") ? ds.Tables[0].Rows[i]["master_code"] : ds.Tables[0].Rows[i]["pname"];
                    }

                    if (qoo10.ContainsKey("opt"))
                    {
                        ds.Tables[0].Rows[i]["popt"] = (qoo10["opt"] == "code") ? ds.Tables[0].Rows[i]["sku_code"] : ds.Tables[0].Rows[i]["popt"];
                    }
                }
            }

            //특정 회원 업무 필드에 1고정 하여 출력
            if (type == OutputType.인쇄 && AppData.User.MemberID == "member0001" && FormInfo.Rows[0]["paper_name"].ToString() == "C1O-646")
            {
                // This runs before ProcOrderDataSet so that call sees the same groupkey on every
                // row.
                for (int i=0; i<ds.Tables[0].Rows.Count;i++)
                    ds.Tables[0].Rows[i]["groupkey"] = 1;
            }

			// ProcOrderDataSet receives ds.Tables[0] itself, and the copy loop below reads that
			// same table afterward.
			ProcOrderDataSet(ds.Tables[0], FormInfo, m, Grouping, type, qxpress라벨 ? "misc10" : null);

			string TableName = "OUTPUT";
			ds2.Tables.Add(TableName);
			// NUMBER_BAK is copied rather than moved because a DataTable can belong to only one
			// DataSet.
			ds2.Tables.Add(ds.Tables["NUMBER_BAK"].Copy());
			DataTable export = ds2.Tables[TableName];
			Dictionary<string, string> d = new Dictionary<string, string>();
			foreach (DataRow row in dt.Rows)
			{
				// Each form row becomes an OUTPUT column named by "field", in form order; an
				// exception from adding its rvalue to d is swallowed, so the column still exists.
				export.Columns.Add(row["field"].ToString());
				try
				{
					d.Add(row["field"].ToString(), row["rvalue"].ToString());
				}
				catch (Exception)
				{
				}
			}

			// For the three print-related types, helper columns the form did not define are
			// appended for later print steps to read; a form that already lists a name keeps its
			// own column and position.
			if (type == OutputType.인쇄 || type == OutputType.송장인쇄 || type == OutputType.EXCEL다운로드후포장리스트인쇄)
			{
				if (!d.ContainsKey("group_number"))
					export.Columns.Add("group_number");

				if (!d.ContainsKey("temp_group_key"))
					export.Columns.Add("temp_group_key");

				if (!d.ContainsKey("site_name"))
					export.Columns.Add("site_name");

				if (!d.ContainsKey("row_number"))
					export.Columns.Add("row_number");

				if (!d.ContainsKey("sum_deliv_method"))
					export.Columns.Add("sum_deliv_method");

				if (!d.ContainsKey("sum_deliv_method_reason"))
					export.Columns.Add("sum_deliv_method_reason");

				if (!d.ContainsKey("sum_deliv_price"))
					export.Columns.Add("sum_deliv_price");

				if (!d.ContainsKey("sum_price"))
					export.Columns.Add("sum_price");

				if (!d.ContainsKey("sum_price_count"))
					export.Columns.Add("sum_price_count");

				if (!d.ContainsKey("sum_wprice1"))
					export.Columns.Add("sum_wprice1");

				if (!d.ContainsKey("sum_wprice1_count"))
					export.Columns.Add("sum_wprice1_count");

				if (!d.ContainsKey("sum_wprice2"))
					export.Columns.Add("sum_wprice2");

				if (!d.ContainsKey("sum_wprice2_count"))
					export.Columns.Add("sum_wprice2_count");

				if (!d.ContainsKey("sum_count"))
					export.Columns.Add("sum_count");

				if (!d.ContainsKey("sum_msg"))
					export.Columns.Add("sum_msg");

				if (!d.ContainsKey("org_number"))
					export.Columns.Add("org_number");

				if (!d.ContainsKey("number_GKey"))
					export.Columns.Add("number_GKey");

				if (!d.ContainsKey("pname_cell"))
					export.Columns.Add("pname_cell");

				if (!d.ContainsKey("popt_cell"))
					export.Columns.Add("popt_cell");

				if (!d.ContainsKey("popt_plus_cell"))
					export.Columns.Add("popt_plus_cell");

				if (!d.ContainsKey("msg_cs"))
					export.Columns.Add("msg_cs");

				if (!d.ContainsKey("bonus"))
					export.Columns.Add("bonus");

				if (!d.ContainsKey("gr_count"))
					export.Columns.Add("gr_count");

				if (!d.ContainsKey("gr_number"))
					export.Columns.Add("gr_number");

				if (!d.ContainsKey("misc1"))
					export.Columns.Add("misc1");

				if (!d.ContainsKey("misc2"))
					export.Columns.Add("misc2");

				if (!d.ContainsKey("misc3"))
					export.Columns.Add("misc3");

				if (!d.ContainsKey("misc4"))
					export.Columns.Add("misc4");

				if (!d.ContainsKey("misc5"))
					export.Columns.Add("misc5");

				if (!d.ContainsKey("misc6"))
					export.Columns.Add("misc6");

				if (!d.ContainsKey("misc7"))
					export.Columns.Add("misc7");

				if (!d.ContainsKey("misc8"))
					export.Columns.Add("misc8");

				if (!d.ContainsKey("misc9"))
					export.Columns.Add("misc9");

				if (!d.ContainsKey("misc10"))
					export.Columns.Add("misc10");

				if (!d.ContainsKey("misc11"))
					export.Columns.Add("misc11");

				if (!d.ContainsKey("misc12"))
					export.Columns.Add("misc12");

				if (!d.ContainsKey("misc13"))
					export.Columns.Add("misc13");

				if (!d.ContainsKey("misc14"))
					export.Columns.Add("misc14");

				if (!d.ContainsKey("misc15"))
					export.Columns.Add("misc15");

				if (!d.ContainsKey("pcode2"))
					export.Columns.Add("pcode2");

				if (!d.ContainsKey("white"))
					export.Columns.Add("white");

				if (!d.ContainsKey("black"))
					export.Columns.Add("black");

				if (!d.ContainsKey("org_wdate"))
					export.Columns.Add("org_wdate");

				if (!d.ContainsKey("org_cdate"))
					export.Columns.Add("org_cdate");

				if (!d.ContainsKey("org_odate"))
					export.Columns.Add("org_odate");

				// 출력 정리(GetAdjustPrintOptDataTable)가 읽는 주문별 수량/금액과 정산키 열(etc + etc_adjust_key)
				if (!d.ContainsKey("etc"))
					export.Columns.Add("etc");

				if (!d.ContainsKey("qty"))
					export.Columns.Add("qty");

				if (!d.ContainsKey("org_qty"))
					export.Columns.Add("org_qty");

				if (!d.ContainsKey("org_price"))
					export.Columns.Add("org_price");

				if (!d.ContainsKey("InvenCode"))
					export.Columns.Add("InvenCode");

				if (!d.ContainsKey("airpost"))
					export.Columns.Add("airpost");

				string orderby = "";
				try
				{
					// Sort columns are taken from the text after "ORDER BY ": "... ORDER BY
					// site_code DESC, number" becomes "site_code , number" after lowercasing and
					// removing desc/asc, giving columns site_code and number. A query without
					// ORDER BY throws on index 1 and leaves orderby empty.
					orderby = query.Split(new string[] { "ORDER BY " }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
					orderby = orderby.ToLower().Replace("desc", "").Replace("asc", "").Trim();
				}
				catch { }

				if (!string.IsNullOrEmpty(orderby))
				{
					foreach (string col in orderby.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries))
					{
						if (!string.IsNullOrEmpty(col.Trim()))
						{
							if (!d.ContainsKey(col.Trim()))
							{
								if (!export.Columns.Contains(col.Trim()))
									export.Columns.Add(col.Trim());
							}
						}
					}
				}
			}

			// Print output always gets customer and ginfo columns; customer is filled as
			// "name(code)" and ginfo is built in the override switch.
			if (type == OutputType.인쇄)
			{
				if (!export.Columns.Contains("customer"))
					export.Columns.Add("customer");

				// 수령자 정보(마스킹 출력이 읽는다; 송장 양식들은 직접 만든다)
				if (!export.Columns.Contains("ginfo"))
					export.Columns.Add("ginfo");
			}

			// rownumber is 1-based and counts source rows. arrmall and sTempLevel live outside the
			// loops, so their values carry from one column and row to the next until reassigned.
			int rownumber = 0;
			string[] arrmall = null;
			string sTempLevel = "자체";

			foreach (DataRow r in ds.Tables[0].Rows)
			{
				rownumber++;
				DataRow row = export.NewRow();
				// Each column is filled in two phases: a value from the source row or a computed
				// field, then an override by column name for masking and derived values. A failure
				// in the first phase yields "".
				foreach (DataColumn col in export.Columns)
				{
					string tmp = "";
					if (ds.Tables[0].Columns.Contains(col.ColumnName.ToString()))
					{
						try
						{
							string o = r[col.ColumnName].ToString();

							if (col.ColumnName.ToString() == "gprivate_no2")
							{
								// Values not starting with a letter get a hyphen after the sixth
								// character, e.g. "1234567890" becomes "123456-7890"; an empty
								// value throws here and falls back to "".
								tmp = Char.IsLetter(o.ToString(), 0) ? o.ToString() : o.ToString().Substring(0, 6) + "-" + o.ToString().Substring(6);
							}
							else if (col.ColumnName.ToString() == "customer")
							{
								tmp = (o == "") ? "" : String.Format("{0}({1})", AppData.GetCustomerName(o.ToString()), o);
							}
							else
								tmp = o.ToString();
						}
						catch (Exception)
						{
							tmp = "";
						}
					}
					else
					{
						try
						{
							// In SmartWMS mode, the platform lookup runs only for platform_seq or
							// platform_shopCode columns. sTempLevel resets to "자체" at every column
							// except platform_customer with a non-empty customer, where it is read
							// from CustomerData.
							if (AppData.User.SmartWMS)
							{

                                if (col.ColumnName.ToString().Equals("platform_seq") || col.ColumnName.ToString().Equals("platform_shopCode") )
                                    arrmall = platformOrderInfo(r["site_code"].ToString()).Split(' ');

								if (col.ColumnName.ToString().Equals("platform_customer") && !string.IsNullOrEmpty(r["customer"].ToString().Trim()))
								{
                                    sTempLevel = AppData.User.CustomerData[r["customer"].ToString()];
								}
								else
								{
									sTempLevel = "자체";
								}
							}

							// Only the text before '|' selects the computed field, so columns such
							// as "fix_string|1" and "fix_string|2" can coexist, each looking up
							// its own rvalue under the full column name.
							string fieldName = col.ColumnName.ToString().Split('|')[0];

							switch (fieldName)
							{
								case "fix_string":
									tmp = d[col.ColumnName.ToString()];
									break;
								case "today":
									tmp = DateTime.Now.ToString("yyyy-MM-dd");
									break;
								case "today_short":
									tmp = DateTime.Now.ToString("MM/dd");
									break;
								case "row_number":
									tmp = Convert.ToString(rownumber);
									break;
								case "myname":
									// The nickname comes from the first configured mall whose Code
									// and ID match the row's site_code and site_id, else "".
									tmp = AppData.User.Malls.Where(o => o.Code.Equals(r["site_code"].ToString()) && o.ID.Equals(r["site_id"].ToString())).FirstOrDefault()?.NickName ?? "";
									break;
                                case "platform_ocode":
                                    tmp = r["ocode"].ToString().Split(' ')[0];
                                    break;
                                case "platform_seq":
                                    tmp = arrmall[1].Equals("ocode") ? r["ocode"].ToString().Split(' ')[1] : r[arrmall[1]].ToString();   
                                    break;
                                case "platform_shopCode":
                                    tmp = arrmall[0];
                                    break;
                                case "platform_customer":
									tmp = sTempLevel;
									break;
                                case "etc":

                                    // etc reaches this branch only when the query returned no etc
                                    // column. It is then filled from the product master only if
                                    // prodEtcAddCustom is set, using the Program.mf.m2 connection
                                    // rather than m.
                                    if (!AppData.User.prodEtcAddCustom) break;

                                    string mastercode = Convert.ToString(r["master_code"]);
                                    tmp = Convert.ToString(ProdProcess.GetProdDataMaster(Program.mf.m2, mastercode).Table.Rows[0]["etc"]);
                                    break;
                                case "etc2":
		
                                  // etc2 reads the same master etc value, but only under
                                  // MelbenoCustom.
                                  if (AppData.User.MelbenoCustom)
                                    {
                                        string mastercode2 = Convert.ToString(r["master_code"]);
                                        tmp = Convert.ToString(ProdProcess.GetProdDataMaster(Program.mf.m2, mastercode2).Table.Rows[0]["etc"]);
                                    }
                                    break;
                            }
						}
						catch (Exception)
						{
							tmp = "";
						}
					}

					// Overrides run after the first phase, so masking replaces even values copied
					// straight from the query.
					switch (col.ColumnName.ToString())
					{
						case "sum_deliv_method":
							tmp = GetCustomDelivWord(FormInfo, Convert.ToString(r["sum_deliv_method"]), type);
							break;
						case "site_name":
							// Site names, prices, purchase prices and order identifiers show "비공개"
							// for "거래처"-level users unless the matching power (AE01, AE02, AE03)
							// or aldalixCustom allows them.
							tmp = (AppData.User.AMPUserLevel == "거래처" && !AppData.CheckUserPower("AE01") && !AppData.User.aldalixCustom) ?
								"비공개" : AppData.GetSiteName(Convert.ToString(r["site_code"]));
							break;
						case "group_number":
							tmp = Convert.ToString(r["number"]);
							break;
						case "wprice2":
						case "price":
						case "popt_price":
						case "popt_plus_price":
						case "sum_price":
						case "sum_price_count":
						case "sum_wprice2":
						case "sum_wprice2_count":
							if (AppData.User.AMPUserLevel == "거래처" && !AppData.CheckUserPower("AE02"))
								tmp = "비공개";

							break;
						case "wprice1":
						case "sum_wprice1":
						case "sum_wprice1_count":
							if (AppData.User.AMPUserLevel == "거래처" && !AppData.CheckUserPower("AE03"))
								tmp = "비공개";
							break;
						case "pcode":
						case "ocode":
						case "site_id":
						case "site_code":
							if (AppData.User.AMPUserLevel == "거래처" && !AppData.User.aldalixCustom)
								tmp = "비공개";

							break;
						case "org_wdate":
						case "org_cdate":
						case "org_odate":
							try
							{
								// The org_ columns read the column without the prefix as
								// MySqlDateTime; if the cast fails, tmp keeps the first-phase
								// value.
								MySqlDateTime date = (MySqlDateTime)r[col.ColumnName.Replace("org_", "")];
								tmp = date.GetDateTime().ToString("yyyy-MM-dd HH:mm:ss");
							}
							catch { }
							break;
						case "qty":
						case "org_qty":
							// qty and org_qty both come from the row's count, just as org_price
							// comes from its price.
							tmp = Convert.ToString(r["count"]);
							break;
						case "org_price":
							tmp = Convert.ToString(r["price"]);
							break;
						case "ginfo":
							if (type == OutputType.인쇄) tmp = r["gname"] + " / " + r["gtel"] + " / " + r["ghtel"];
							break;
					}

					row[col.ColumnName] = tmp;
				}

				export.Rows.Add(row);
			}

			return ds2;
		}


        /// <summary>
		/// 주문서 데이타셋
		/// </summary>
		public static DataSet GetOutputDataSet(BeatMysql m, string query)
		{
			DataSet ds = new DataSet();
			// The query runs first to learn which order numbers to rehash, and again after
			// UpdateGroupKeyHash so the returned rows are read after that step.
			ds = m.GetDataSet(query, "export");

			EnumerableRowCollection<DataRow> rows = ds.Tables["export"].AsEnumerable();
			// For this member ID, separately shipped rows go to two calls whose last argument
			// differs: rows with no customer or one specific customer code, and rows of all other
			// customers.
			if (AppData.User.MemberID == "member0002")
			{
				//같이묶지않는 행 계산 (거래처 미지정 또는 지정 거래처)
				UpdateGroupKeyHash(m, rows.Where(o => Convert.ToString(o["na_combined_shipping"]).Equals("0")
					&& (string.IsNullOrEmpty(Convert.ToString(o["customer"])) || Convert.ToString(o["customer"]) == "SAMPLEBRAND"))
					.Select(o => Convert.ToInt64(o["number"])).ToArray(), true, null, true);

				//같이묶지않는 행 계산 (그 외 거래처)
				UpdateGroupKeyHash(m, rows.Where(o => Convert.ToString(o["na_combined_shipping"]).Equals("0")
					&& !string.IsNullOrEmpty(Convert.ToString(o["customer"])) && Convert.ToString(o["customer"]) != "SAMPLEBRAND")
					.Select(o => Convert.ToInt64(o["number"])).ToArray(), true, null, false);
			}
			else
			{
				//같이묶지않는 행 계산
				UpdateGroupKeyHash(m, rows.Where(o => Convert.ToString(o["na_combined_shipping"]).Equals("0"))
					.Select(o => Convert.ToInt64(o["number"])).ToArray(), true);
			}

			//같이 묶는 행 계산
			UpdateGroupKeyHash(m, rows.Where(o => Convert.ToString(o["na_combined_shipping"]).Equals("1"))
				.Select(o => Convert.ToInt64(o["number"])).ToArray(), true, "number");

			if (AppData.User.IsMariaDB)
			{
				// The appended MaxScale hint routes the second read to the master server.
				query = query + "-- maxscale route to master";
			}
			ds = m.GetDataSet(query, "export");

			// NUMBER array
			ds.Tables.Add("NUMBER_BAK");
			// NUMBER_BAK lists every order number of the final result as a string, in result
			// order; BeginLoadData and EndLoadData bracket the bulk insert.
			ds.Tables["NUMBER_BAK"].Columns.Add("number", typeof(string));
			ds.Tables["NUMBER_BAK"].BeginLoadData();
			(from o in ds.Tables[0].AsEnumerable() select Convert.ToString(o["number"])).ToList().ForEach(o => ds.Tables["NUMBER_BAK"].Rows.Add(o));
			ds.Tables["NUMBER_BAK"].EndLoadData();

			return ds;
		}
		
		
		/// <summary>
		/// Same as the two-argument GetOutputDataSet, but without the per-member split or the
		/// MariaDB routing hint.
		/// </summary>
		public static DataSet GetOutputDataSet2(BeatMysql m, string query)
		{
			DataSet ds = new DataSet();
			ds = m.GetDataSet(query, "export");

			EnumerableRowCollection<DataRow> rows = ds.Tables["export"].AsEnumerable();
			//같이묶지않는 행 계산
			UpdateGroupKeyHash(m, rows.Where(o => Convert.ToString(o["na_combined_shipping"]).Equals("0"))
				.Select(o => Convert.ToInt64(o["number"])).ToArray(), true);

			//같이 묶는 행 계산
			UpdateGroupKeyHash(m, rows.Where(o => Convert.ToString(o["na_combined_shipping"]).Equals("1"))
				.Select(o => Convert.ToInt64(o["number"])).ToArray(), true, "number");

			ds = m.GetDataSet(query, "export");

			// NUMBER array
			ds.Tables.Add("NUMBER_BAK");
			ds.Tables["NUMBER_BAK"].Columns.Add("number", typeof(string));
			ds.Tables["NUMBER_BAK"].BeginLoadData();
			(from o in ds.Tables[0].AsEnumerable() select Convert.ToString(o["number"])).ToList().ForEach(o => ds.Tables["NUMBER_BAK"].Rows.Add(o));
			ds.Tables["NUMBER_BAK"].EndLoadData();


			return ds;
		}


		public static void SetExcelHeader(BeatMysql m, Worksheet sheet, int FormNumber)
		{
			// The form DataSet is loaded by number and disposed once the header is written.
			using (DataSet FormTable = GetExcelForm(m, FormNumber))
			{
				SetExcelHeader(sheet, FormTable);
			}
		}


		public static void SetExcelHeader(Worksheet sheet, DataSet FormTable)
		{
			Dictionary<string, string> d = new Dictionary<string, string>();

			string myname = Convert.ToString(FormTable.Tables["FormInfo"].Rows[0]["sheet_name"]);
			// The sheet takes FormInfo's sheet_name, or today's date when that is empty, then
			// passes through CheckSheetName.
			sheet.Name = String.IsNullOrEmpty(myname) ? DateTime.Now.ToString("yyyy-MM-dd") : myname;
			sheet.Name = AppData.CheckSheetName(sheet.Name);

			foreach (DataRow row in FormTable.Tables[AppData.TB_ExcelForm].Rows)
			{
				// Header labels come from the form's "value" column, not "rvalue"; a repeated
				// field throws here.
				d.Add(row["field"].ToString(), row["value"].ToString());
			}

			string o;
			// c runs from 0 through ColumnCount inclusive. Each cell [c, 0] whose text is a form
			// field gets that field's label, and an unknown field or failed lookup keeps the
			// cell's own text.
			for (int c = 0; c <= sheet.ColumnCount; c++)
			{
				try
				{
					o = d[((object)sheet[c, 0].Value).ToString()];
				}
				catch (Exception)
				{
					o = ((object)sheet[c, 0].Value).ToString();
				}

				sheet[c, 0].Value = o;
			}

			d = null;
		}


		/// <summary>
		/// Opens tempFile in hidden Excel and saves it as SaveFileName in the given format, with an
		/// optional password, returning true on success. A COM error throws a new exception; any
		/// other error copies tempFile unchanged to SaveFileName and returns false. In every case
		/// the culture is restored and tempFile deleted.
		/// </summary>
		public static bool ExcelSaveAs(string SaveFileName, string saveFormat, string tempFile, string Password)
		{
			bool success = false;

			CultureInfo oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
			Microsoft.Office.Interop.Excel.Application xExcel = null;
			Microsoft.Office.Interop.Excel.Workbook workbook = null;
			try
			{

				// The thread culture is switched to en-US only for the Excel calls and restored in
				// finally.
				System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

				xExcel = new Microsoft.Office.Interop.Excel.ApplicationClass();
				xExcel.Visible = false;
				// DisplayAlerts is off so the hidden instance raises no dialogs.
				xExcel.DisplayAlerts = false;

				System.Reflection.Missing oMissing = System.Reflection.Missing.Value;

				object arg15 = System.Reflection.Missing.Value;

				workbook = xExcel.Workbooks.Open(tempFile, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, arg15, oMissing, oMissing, oMissing, oMissing);

				try
				{
					// An existing target is deleted before SaveAs; a failed delete is ignored.
					if (File.Exists(SaveFileName)) File.Delete(SaveFileName);
				}
				catch (Exception) { }

				if (!string.IsNullOrEmpty(Password))
				{
					workbook.Password = Password;
				}

				workbook.SaveAs(SaveFileName, GetFormatEnum(saveFormat), Type.Missing, Type.Missing, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
				workbook.Close(false, SaveFileName, null);
				// After a clean close the references are nulled so finally does not close or quit
				// them a second time.
				Marshal.ReleaseComObject(workbook);
				workbook = null;

				xExcel.Quit();
				xExcel = null;

                success = true;
			}
			catch (COMException err)
			{
				// COM 예외 Fault code: 0x800AC472
				// Requirement 엑셀정품인증 
                if(err.Message.Contains("0x800AC472"))
                    throw new Exception("[실패] 엑셀 정품 인증이 되지 않아 작업 실패되었습니다.");
                else
                    throw new Exception(err.Message);

            }
			catch (Exception)
			{
                  
                try
                {
                    if (File.Exists(SaveFileName)) File.Delete(SaveFileName);
                }
                catch { };

                // Fallback: the unconverted temporary file is copied to the target name before
                // finally deletes it.
                File.Copy(tempFile, SaveFileName);
				success = false;
			}
			finally
			{
				try
				{
					if (workbook != null)
					{
						workbook.Close(false, Type.Missing, Type.Missing);
						Marshal.ReleaseComObject(workbook);
					}
				}
				catch { }

				try
				{
					if (xExcel != null) xExcel.Quit();
				}
				catch { }

				try
				{
					// Culture is restored before the delete in the same try, so a failed delete
					// cannot leave the culture changed.
					System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;

					if (File.Exists(tempFile)) File.Delete(tempFile);
				}
				catch { }
			}

			return success;
		}

		static Microsoft.Office.Interop.Excel.XlFileFormat GetFormatEnum(string saveFormat)
		{
			// Matching is exact and case-sensitive; "xls" and any unrecognised value both map to
			// xlWorkbookNormal.
			switch (saveFormat)
			{
				case "xls":
					return Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal;
				case "csv":
					return Microsoft.Office.Interop.Excel.XlFileFormat.xlCSV;
				case "xml":
					return Microsoft.Office.Interop.Excel.XlFileFormat.xlXMLSpreadsheet;
				case "html":
					return Microsoft.Office.Interop.Excel.XlFileFormat.xlHtml;
				default:
					return Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal;
			}
		}

	}
}
