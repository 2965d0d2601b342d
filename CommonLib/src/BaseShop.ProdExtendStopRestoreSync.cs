using CommonData;
using csExWB;
using Microsoft.JScript;
using mshtml;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using Convert = System.Convert;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml.Linq;

namespace CommonLib
{
	public partial class BaseShop : IDisposable
	{
		public void ExtentProd(IShop engine)
		{
			SetStateMsg(ProcessState.Initializing, "상품 연장 준비중...");
			DataTable dataTable = info.DataDataSet.Tables["data"];
			List<DProdWorkingCompleteData> list = new List<DProdWorkingCompleteData>();
			foreach (DataRow row in dataTable.Rows)
			{
				list.Add(new DProdWorkingCompleteData(row));
			}
			SetResultObject(list);
			SetStateMsg(ProcessState.WaitForStart, "작업시작...");
			engine.Login();
			// Marks each browser message box as handled so it never blocks the run. The box text
			// is kept in CloseQueryFlagErrorMsg and CloseQueryFlag is raised.
			ie.WBDocHostShowUIShowMessage += delegate(object sender, DocHostShowUIShowMessageEventArgs e)
			{
				try
				{
					e.result = 1;
					e.handled = true;
				}
				catch (Exception ex)
				{
				}
				CloseQueryFlag = true;
				CloseQueryFlagErrorMsg = e.text;
			};
			SetProgress(0, dataTable.Rows.Count);
			// Each row's share of 100 percent. With 4 rows this is 25. An empty table gives
			// infinity rather than an exception, and the loop below never runs.
			double percentPerRow = (double)1 / (double)dataTable.Rows.Count * 100.0;
			int rowIndex = 0;
			string slaveState;
			foreach (DataRow row in dataTable.Rows)
			{
				SetProgress(rowIndex + 1, dataTable.Rows.Count);
				DProdWorkingCompleteData updateData = DProdWorkingCompleteData.Update(list, Convert.ToString(row["code"]), DProdWorkingCompleteState.Running);
				try
				{
					// BigSeller accounts with a product connection read the current slave_state
					// from the database rather than the row's value from when the job was loaded.
					if (!string.IsNullOrEmpty(info.ProgramLevel) && info.ProgramLevel.Equals("BigSeller") && !string.IsNullOrEmpty(info.UserConnProd))
					{
						using (BeatMysql beatMysql = new BeatMysql(info.UserConnProd))
						{
							// Each value is passed through MySqlHelper.EscapeString because it is
							// placed inside quotes in the query text.
							slaveState = beatMysql.SelectFieldQuery(string.Format("select slave_state from {0} where code='{1}' and site_code='{2}' and site_id='{3}'", TB_ShopDetailMall, MySqlHelper.EscapeString(Convert.ToString(row["code"])), MySqlHelper.EscapeString(Convert.ToString(row["site_code"])), MySqlHelper.EscapeString(Convert.ToString(row["site_id"]))));
						}
					}
					else
					{
						slaveState = Convert.ToString(row["slave_state"]);
					}
					// Items in these states are not extended. Throwing sends the item to the catch
					// block, which records the state in its fail result and in result_error.
					switch (slaveState)
					{
					case "판매대기":
					case "판매중":
					case "판매취소":
					case "판매종료":
					case "판매제외":
					case "일시품절":
					case "재고품절대기":
					case "승인대기":
						throw new Exception("현재 상품 상태가 [" + slaveState + "]으로 연장 취소됨");
					}
					SetResultObjectPart(rowIndex, updateData);
					SetStateMsg(ProcessState.Running, string.Format("상품 연장중 ({0}/{1})", rowIndex + 1, dataTable.Rows.Count), Convert.ToInt32(percentPerRow * (double)(rowIndex - 1)));
					// list[rowIndex] lines up with this row only because list was built from the same
					// rows in the same order.
					list[rowIndex] = engine.ExtentProdOne(row);
					row["result"] = true;
				}
				catch (Exception ex)
				{
					list[rowIndex] = GetFailResult(info, Convert.ToString(row["code"]), null, ex.Message);
					row["result"] = false;
					row["result_error"] = ex.Message;
				}
				finally
				{
					// The item's result is written in finally, so failed items are saved as well.
					// This must happen before rowIndex is incremented.
					if (!string.IsNullOrEmpty(info.ProgramLevel) && info.ProgramLevel.Equals("BigSeller") && !string.IsNullOrEmpty(info.UserConnProd))
					{
						using (BeatMysql beatMysql = new BeatMysql(info.UserConnProd))
						{
							SetResultToDBPart(beatMysql, list[rowIndex], info);
						}
					}
					SetResultObjectPart(rowIndex, list[rowIndex]);
					rowIndex++;
				}
			}
			SetResultObject(list);
			// Only site A112 logs out at the end. Other sites keep their session.
			if (info.site_code == "A112")
			{
				engine.Logout();
			}
			SetStateMsg(ProcessState.Running, "상품 연장 작업 종료");
		}

		public void StopProd(IShop engine)
		{
			SetStateMsg(ProcessState.Initializing, "상품 일시 품절 준비중...");
			DataTable dataTable = info.DataDataSet.Tables["data"];
			List<DProdWorkingCompleteData> list = new List<DProdWorkingCompleteData>();
			foreach (DataRow row in dataTable.Rows)
			{
				list.Add(new DProdWorkingCompleteData(row));
			}
			SetResultObject(list);
			SetStateMsg(ProcessState.WaitForStart, "작업시작...");
			engine.Login();
			ie.WBDocHostShowUIShowMessage += delegate(object sender, DocHostShowUIShowMessageEventArgs e)
			{
				try
				{
					e.result = 1;
					e.handled = true;
				}
				catch (Exception ex)
				{
				}
				CloseQueryFlag = true;
				CloseQueryFlagErrorMsg = e.text;
			};
			SetProgress(0, dataTable.Rows.Count);
			double percentPerRow = (double)1 / (double)dataTable.Rows.Count * 100.0;
			int rowIndex = 0;
			string slaveState;
			foreach (DataRow row in dataTable.Rows)
			{
				SetProgress(rowIndex + 1, dataTable.Rows.Count);
				DProdWorkingCompleteData updateData = DProdWorkingCompleteData.Update(list, Convert.ToString(row["code"]), DProdWorkingCompleteState.Running);
				try
				{
					if (!string.IsNullOrEmpty(info.ProgramLevel) && info.ProgramLevel.Equals("BigSeller") && !string.IsNullOrEmpty(info.UserConnProd))
					{
						using (BeatMysql beatMysql = new BeatMysql(info.UserConnProd))
						{
							slaveState = beatMysql.SelectFieldQuery(string.Format("select slave_state from {0} where code='{1}' and site_code='{2}' and site_id='{3}'", TB_ShopDetailMall, MySqlHelper.EscapeString(Convert.ToString(row["code"])), MySqlHelper.EscapeString(Convert.ToString(row["site_code"])), MySqlHelper.EscapeString(Convert.ToString(row["site_id"]))));
						}
					}
					else
					{
						slaveState = Convert.ToString(row["slave_state"]);
					}
					// Unlike extension, items on sale or already temporarily sold out are allowed
					// to continue here.
					if (slaveState == "판매대기" || slaveState == "판매취소" || slaveState == "판매종료" || slaveState == "판매제외" || slaveState == "재고품절대기" || slaveState == "승인대기")
					{
						throw new Exception("현재 상품 상태가 [" + slaveState + "]으로 일시품절 취소됨");
					}
					SetResultObjectPart(rowIndex, updateData);
					SetStateMsg(ProcessState.Running, string.Format("상품 일시품절중 ({0}/{1})", rowIndex + 1, dataTable.Rows.Count), Convert.ToInt32(percentPerRow * (double)(rowIndex - 1)));
					list[rowIndex] = engine.StopProdOne(row);
					row["result"] = true;
				}
				catch (Exception ex)
				{
					list[rowIndex] = GetFailResult(info, Convert.ToString(row["code"]), null, ex.Message);
					row["result"] = false;
					row["result_error"] = ex.Message;
				}
				finally
				{
					if (!string.IsNullOrEmpty(info.ProgramLevel) && info.ProgramLevel.Equals("BigSeller") && !string.IsNullOrEmpty(info.UserConnProd))
					{
						using (BeatMysql beatMysql = new BeatMysql(info.UserConnProd))
						{
							SetResultToDBPart(beatMysql, list[rowIndex], info);
						}
					}
					SetResultObjectPart(rowIndex, list[rowIndex]);
					rowIndex++;
				}
			}
			SetResultObject(list);
			if (info.site_code == "A112")
			{
				engine.Logout();
			}
			SetStateMsg(ProcessState.Running, "상품 일시 품절 작업 종료");
		}

		public void RestoreProd(IShop engine)
		{
			SetStateMsg(ProcessState.Initializing, "상품 일시품절 복구 준비중...");
			DataTable dataTable = info.DataDataSet.Tables["data"];
			// DataColumnCollection.Add throws DuplicateNameException if brnd_no already exists, so
			// this table cannot be passed to RestoreProd a second time. The column is added before
			// the result list is built.
			dataTable.Columns.Add("brnd_no", typeof(string));
			List<DProdWorkingCompleteData> list = new List<DProdWorkingCompleteData>();
			foreach (DataRow row in dataTable.Rows)
			{
				list.Add(new DProdWorkingCompleteData(row));
			}
			SetResultObject(list);
			SetStateMsg(ProcessState.WaitForStart, "작업시작...");
			engine.Login();
			ie.WBDocHostShowUIShowMessage += delegate(object sender, DocHostShowUIShowMessageEventArgs e)
			{
				try
				{
					e.result = 1;
					e.handled = true;
				}
				catch (Exception ex)
				{
				}
				CloseQueryFlag = true;
				CloseQueryFlagErrorMsg = e.text;
			};
			SetProgress(0, dataTable.Rows.Count);
			double percentPerRow = (double)1 / (double)dataTable.Rows.Count * 100.0;
			int rowIndex = 0;
			string slaveState;
			foreach (DataRow row in dataTable.Rows)
			{
				SetProgress(rowIndex + 1, dataTable.Rows.Count);
				DProdWorkingCompleteData updateData = DProdWorkingCompleteData.Update(list, Convert.ToString(row["code"]), DProdWorkingCompleteState.Running);
				try
				{
					if (!string.IsNullOrEmpty(info.ProgramLevel) && info.ProgramLevel.Equals("BigSeller") && !string.IsNullOrEmpty(info.UserConnProd))
					{
						using (BeatMysql beatMysql = new BeatMysql(info.UserConnProd))
						{
							slaveState = beatMysql.SelectFieldQuery(string.Format("select slave_state from {0} where code='{1}' and site_code='{2}' and site_id='{3}'", TB_ShopDetailMall, MySqlHelper.EscapeString(Convert.ToString(row["code"])), MySqlHelper.EscapeString(Convert.ToString(row["site_code"])), MySqlHelper.EscapeString(Convert.ToString(row["site_id"]))));
						}
					}
					else
					{
						slaveState = Convert.ToString(row["slave_state"]);
					}
					// Restore refuses more states than extension, including the pending-edit,
					// pending-cancel and pending-end states.
					switch (slaveState)
					{
					case "판매대기":
					case "판매중":
					case "수정대기":
					case "취소대기":
					case "판매취소":
					case "판매종료":
					case "판매제외":
					case "종료대기":
					case "재고품절대기":
					case "승인대기":
						throw new Exception("현재 상품 상태가 [" + slaveState + "]으로 일시품절복구 취소됨");
					}
					SetResultObjectPart(rowIndex, updateData);
					SetStateMsg(ProcessState.Running, string.Format("상품 일시품절 복구중 ({0}/{1})", rowIndex + 1, dataTable.Rows.Count), Convert.ToInt32(percentPerRow * (double)(rowIndex - 1)));
					list[rowIndex] = engine.RestoreProdOne(row);
					row["result"] = true;
				}
				catch (Exception ex)
				{
					list[rowIndex] = GetFailResult(info, Convert.ToString(row["code"]), null, ex.Message);
					row["result"] = false;
					row["result_error"] = ex.Message;
				}
				finally
				{
					if (!string.IsNullOrEmpty(info.ProgramLevel) && info.ProgramLevel.Equals("BigSeller") && !string.IsNullOrEmpty(info.UserConnProd))
					{
						using (BeatMysql beatMysql = new BeatMysql(info.UserConnProd))
						{
							SetResultToDBPart(beatMysql, list[rowIndex], info);
						}
					}
					SetResultObjectPart(rowIndex, list[rowIndex]);
					rowIndex++;
				}
			}
			SetResultObject(list);
			if (info.site_code == "A112")
			{
				engine.Logout();
			}
			SetStateMsg(ProcessState.Running, "상품 일시 품절 복구 작업 종료");
		}

		public void SyncProd(IShop engine)
		{
			SetStateMsg(ProcessState.Initializing, "상품 동기화 준비중...");
			DataTable dataTable = info.DataDataSet.Tables["data"];
			List<DProdSyncWorkingCompleteData> list = new List<DProdSyncWorkingCompleteData>();
			foreach (DataRow row in dataTable.Rows)
			{
				list.Add(new DProdSyncWorkingCompleteData(row));
			}
			SetResultObject(list);
			SetStateMsg(ProcessState.WaitForStart, "작업시작...");
			engine.Login();
			ie.WBDocHostShowUIShowMessage += delegate(object sender, DocHostShowUIShowMessageEventArgs e)
			{
				try
				{
					e.result = 1;
					e.handled = true;
				}
				catch (Exception ex)
				{
				}
				CloseQueryFlag = true;
				CloseQueryFlagErrorMsg = e.text;
			};
			SetProgress(0, dataTable.Rows.Count);
			double percentPerRow = (double)1 / (double)dataTable.Rows.Count * 100.0;
			int rowIndex = 0;
			foreach (DataRow row in dataTable.Rows)
			{
				SetProgress(rowIndex + 1, dataTable.Rows.Count);
				DProdSyncWorkingCompleteData updateData = DProdSyncWorkingCompleteData.Update(list, Convert.ToString(row["code"]), DProdWorkingCompleteState.Running);
				try
				{
					SetResultObjectPart(rowIndex, updateData);
					SetStateMsg(ProcessState.Running, string.Format("상품 동기화중 ({0}/{1})", rowIndex + 1, dataTable.Rows.Count), Convert.ToInt32(percentPerRow * (double)(rowIndex - 1)));
					list[rowIndex] = engine.SyncProdOne(row);
					row["result"] = true;
				}
				catch (Exception ex)
				{
					// Uses the overload that takes the whole row, so the fail result is built from
					// the row and not only from its code.
					list[rowIndex] = GetFailResult(info, row, ex.Message);
					row["result"] = false;
					row["result_error"] = ex.Message;
				}
				finally
				{
					// For the three listed member IDs on site B118, sync results are not written
					// to the database. They are still shown through SetResultObjectPart.
					if (!string.IsNullOrEmpty(info.ProgramLevel) && info.ProgramLevel.Equals("BigSeller") && !string.IsNullOrEmpty(info.UserConnProd) && ((!(AMPMemberID == "member_alpha") && !(AMPMemberID == "member_beta") && !(AMPMemberID == "member_gamma")) || !(info.site_code == "B118")))
					{
						using (BeatMysql beatMysql = new BeatMysql(info.UserConnProd))
						{
							SetResultToDBPart(beatMysql, list[rowIndex], info);
						}
					}
					SetResultObjectPart(rowIndex, list[rowIndex]);
					rowIndex++;
				}
			}
			SetResultObject(list);
			if (info.site_code == "A112")
			{
				engine.Logout();
			}
			SetStateMsg(ProcessState.Running, "상품 동기화 작업 종료");
		}

		/// <summary>
		/// Publishes the data and then polls every 2.5 seconds, with no timeout, until the process
		/// state returns to WaitForStart. It returns the process result data, or "" if anything
		/// throws.
		/// </summary>
		public object ConfirmAndWaitForComplete(string statemsg, object data)
		{
			try
			{
				SetStateMsg(ProcessState.WaitForConfirm, statemsg);
				SetResultObject(data);
				while (true)
				{
					ProcessState state = proc.GetStateDelegate(proc.pk);
					if (state == ProcessState.WaitForStart)
					{
						break;
					}
					Thread.Sleep(2500);
				}
				return proc.GetResultData(proc.pk);
			}
			catch (Exception ex)
			{
			}
			return "";
		}

		/// <summary>
		/// Returns capture group 1 of every match. If the pattern has no group 1, each entry is "".
		/// An invalid pattern gives an empty array.
		/// </summary>
		public static string[] PregMatchAll(string pat, string res)
		{
			try
			{
				MatchCollection matchCollection = Regex.Matches(res, pat, RegexOptions.IgnoreCase);
				string[] values = new string[matchCollection.Count];
				int index = 0;
				foreach (Match item in matchCollection)
				{
					values[index] = item.Groups[1].Value;
					index++;
				}
				return values;
			}
			catch (Exception ex)
			{
			}
			return new string[0];
		}

		public static string[] PregMatchAll(string pat, string res, bool multiLine)
		{
			try
			{
				// When multiLine is true, Singleline is set, so "." also matches newlines.
				// Compiled is added too.
				RegexOptions options = multiLine ? (RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline) : RegexOptions.IgnoreCase;
				MatchCollection matchCollection = Regex.Matches(res, pat, options);
				string[] values = new string[matchCollection.Count];
				int index = 0;
				foreach (Match item in matchCollection)
				{
					values[index] = item.Groups[1].Value;
					index++;
				}
				return values;
			}
			catch (Exception ex)
			{
			}
			return new string[0];
		}

		public static string[,] PregMatchAll2(string pat, string res)
		{
			try
			{
				MatchCollection matchCollection = Regex.Matches(res, pat, RegexOptions.IgnoreCase);
				// The column count is the capture-group count of the first match, not counting
				// group 0. Rows are matches. Values are groups 1 through count.
				int count = Regex.Match(res, pat, RegexOptions.IgnoreCase).Groups.Count - 1;
				string[,] values = new string[matchCollection.Count, count];
				int index = 0;
				foreach (Match item in matchCollection)
				{
					for (int i = 0; i < count; i++)
					{
						values[index, i] = item.Groups[i + 1].Value;
					}
					index++;
				}
				return values;
			}
			catch (Exception ex)
			{
			}
			return new string[0, 0];
		}

		public static string[] PregMatchAllSingleLine(string pat, string res)
		{
			try
			{
				MatchCollection matchCollection = Regex.Matches(res, pat, RegexOptions.IgnoreCase | RegexOptions.Singleline);
				string[] values = new string[matchCollection.Count];
				int index = 0;
				foreach (Match item in matchCollection)
				{
					values[index] = item.Groups[1].Value;
					index++;
				}
				return values;
			}
			catch (Exception ex)
			{
			}
			return new string[0];
		}

		/// <summary>
		/// Empty input returns false without running the regex. Null input reaches Regex.IsMatch,
		/// which throws.
		/// </summary>
		public static bool ereg(string pattern, string input_string)
		{
			if (input_string == "")
			{
				return false;
			}
			return Regex.IsMatch(input_string, pattern, RegexOptions.IgnoreCase);
		}

		public static string[] Split(string str, string split)
		{
			// The delimiter is escaped so it is matched literally. Empty pieces are kept: "a,,b"
			// split on "," gives "a", "", "b".
			return Regex.Split(str, Regex.Escape(split));
		}

		/// <summary>
		/// Months 4, 6, 9 and 11 give 30. Any other value, including numbers outside 1 to 12, gives
		/// 31.
		/// </summary>
		public static int GetMonthLastDay(int year, int month)
		{
			int result = 31;
			switch (month)
			{
			case 4:
			case 6:
			case 9:
			case 11:
				return 30;
			}
			if (month == 2)
			{
				// The day before March 1 accounts for leap years: 2024 gives 29 and 2023 gives 28.
				return Convert.ToDateTime(string.Format("{0}-{1}-{2}", year, 3, 1)).AddDays(-1.0).Day;
			}
			return result;
		}

		public static int DateTimeToTimeStamp(DateTime date)
		{
			try
			{
				// The epoch is 1970-01-01 09:00, so date is read as UTC+9 wall-clock time. That
				// moment gives 0. Results outside the Int32 range overflow, and the method returns
				// 0.
				return Convert.ToInt32((date - DateTime.Parse("1970-01-01 09:00:00")).TotalSeconds);
			}
			catch (Exception ex)
			{
			}
			return 0;
		}

		public static string StrBtwn(string str, string str1, string str2)
		{
			try
			{
				// Both markers are found by their first occurrence in the whole string, and str2
				// is not searched for after str1. "a[b]c" with "[" and "]" gives "b". If Substring
				// throws, the input is returned unchanged.
				int start = str.IndexOf(str1) + str1.Length;
				int length = str.IndexOf(str2) - start;
				str = str.Substring(start, length);
			}
			catch (Exception ex)
			{
			}
			return str;
		}

		public static string StripTags(string str)
		{
			try
			{
				// Removes every non-greedy "<...>" span, including spans that cross newlines, and
				// then trims the result.
				str = Regex.Replace(str, "<(.|\\n)*?>", string.Empty).Trim();
			}
			catch (Exception ex)
			{
			}
			return str;
		}

		public static DateTime GetProdStartDate()
		{
			return DateTime.Now;
		}

		public static DateTime GetProdEndDate(double days)
		{
			return GetProdStartDate().AddDays(days);
		}

		public static string RawUrlEncode(string str)
		{
			// Encodes with the ks_c_5601-1987 code page. Spaces become %20 instead of "+".
			str = HttpUtility.UrlEncode(str, Encoding.GetEncoding("ks_c_5601-1987"));
			str = str.Replace("+", "%20");
			return str;
		}

		public static string StrToJScriptEscape(string str)
		{
			// After JScript escape, spaces and square brackets are put back as literal characters.
			str = GlobalObject.escape(str);
			str = str.Replace("%20", " ");
			str = str.Replace("%5B", "[");
			str = str.Replace("%5D", "]");
			return str;
		}

		public static string StrToJScriptUnescape(string str)
		{
			str = GlobalObject.unescape(str.Replace("\\u", "%u"));
			return str;
		}

		/// <summary>
		/// Returns null for an unknown elementType, a wrong elementList type, an empty list, a null
		/// value, or an empty elementID with "common". All of these are caught exceptions or
		/// fall-through.
		/// </summary>
		public static XElement GetDataToMiplatformXML(string elementType, Dictionary<string, Dictionary<string, string>> attibuteType, object elementList, string elementID, XmlRecord recordYN)
		{
			try
			{
				if (elementType == "params")
				{
					Dictionary<string, object> paramValues = (Dictionary<string, object>)elementList;
					XElement paramsElement = new XElement("params");
					foreach (KeyValuePair<string, object> param in paramValues)
					{
						// Every param is typed STRING, whatever the value's type.
						paramsElement.Add(new XElement("param", new XAttribute("id", param.Key), new XAttribute("type", "STRING"), param.Value));
					}
					return paramsElement;
				}
				if (elementType == "dataset" || elementType == "dataset2")
				{
					XElement datasetElement = new XElement("dataset");
					// The id attribute is written only when elementID is not "".
					if (elementID != "")
					{
						datasetElement.SetAttributeValue("id", elementID);
					}
					if (elementList is List<Dictionary<string, object>>)
					{
						List<Dictionary<string, object>> records = (List<Dictionary<string, object>>)elementList;
						{
							// Column definitions come from the keys of the first record only. Keys
							// that appear only in later records get record children but no
							// colinfo.
							foreach (KeyValuePair<string, object> column in records[0])
							{
								bool hasAttributes = false;
								try
								{
									// A null attibuteType throws here and is caught, so the column
									// falls back to the default definition.
									hasAttributes = attibuteType.ContainsKey(column.Key);
								}
								catch
								{
								}
								if (hasAttributes)
								{
									XElement colinfoElement = new XElement("colinfo", new XAttribute("id", column.Key));
									foreach (KeyValuePair<string, string> attribute in attibuteType[column.Key])
									{
										colinfoElement.SetAttributeValue(attribute.Key, attribute.Value);
									}
									datasetElement.Add(colinfoElement);
								}
								else if (elementType.Equals("dataset"))
								{
									// The "dataset" default adds summ="default". The "dataset2"
									// default leaves it out. Both use size 256 and type STRING.
									datasetElement.Add(new XElement("colinfo", new XAttribute("id", column.Key), new XAttribute("size", "256"), new XAttribute("summ", "default"), new XAttribute("type", "STRING")));
								}
								else if (elementType.Equals("dataset2"))
								{
									datasetElement.Add(new XElement("colinfo", new XAttribute("id", column.Key), new XAttribute("size", "256"), new XAttribute("type", "STRING")));
								}
							}
							// When recordYN is not Record, only the column definitions are
							// returned.
							if (recordYN.Equals(XmlRecord.Record))
							{
								foreach (Dictionary<string, object> record in records)
								{
									XElement recordElement = new XElement("record");
									foreach (KeyValuePair<string, object> field in record)
									{
										recordElement.Add(new XElement(field.Key, field.Value.ToString()));
									}
									datasetElement.Add(recordElement);
								}
								return datasetElement;
							}
							return datasetElement;
						}
					}
					// Any elementList that is not a list must be a single dictionary. It produces
					// one record at most.
					Dictionary<string, object> singleRecord = (Dictionary<string, object>)elementList;
					foreach (KeyValuePair<string, object> column in singleRecord)
					{
						bool hasAttributes = false;
						try
						{
							hasAttributes = attibuteType.ContainsKey(column.Key);
						}
						catch
						{
						}
						if (hasAttributes)
						{
							XElement colinfoElement = new XElement("colinfo", new XAttribute("id", column.Key));
							foreach (KeyValuePair<string, string> attribute in attibuteType[column.Key])
							{
								colinfoElement.SetAttributeValue(attribute.Key, attribute.Value);
							}
							datasetElement.Add(colinfoElement);
						}
						else if (elementType.Equals("dataset"))
						{
							datasetElement.Add(new XElement("colinfo", new XAttribute("id", column.Key), new XAttribute("size", "256"), new XAttribute("summ", "default"), new XAttribute("type", "STRING")));
						}
						else if (elementType.Equals("dataset2"))
						{
							datasetElement.Add(new XElement("colinfo", new XAttribute("id", column.Key), new XAttribute("size", "256"), new XAttribute("type", "STRING")));
						}
					}
					if (recordYN.Equals(XmlRecord.Record))
					{
						XElement recordElement = new XElement("record");
						foreach (KeyValuePair<string, object> field in singleRecord)
						{
							recordElement.Add(new XElement(field.Key, field.Value.ToString()));
						}
						datasetElement.Add(recordElement);
					}
					return datasetElement;
				}
				if (elementType == "common")
				{
					Dictionary<string, object> values = (Dictionary<string, object>)elementList;
					// The element is named elementID, and each key becomes a child element holding
					// its value.
					XElement commonElement = new XElement(elementID);
					foreach (KeyValuePair<string, object> field in values)
					{
						commonElement.Add(new XElement(field.Key, field.Value));
					}
					return commonElement;
				}
			}
			catch (Exception ex)
			{
			}
			return null;
		}
	}
}
