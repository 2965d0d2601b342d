/*
 * Applies per-order text replacement rules and moves orders between states in the order table.
 * SetRuleData runs the given rule rows in order against one order DataRow, rewriting the product
 * name, option, add-on option or delivery message; if a grid row is given it mirrors the result
 * there, and it logs the numbers of the rules that matched. ChangeStateSendno, ChangeState and
 * ChangeStateEX each build an UPDATE on AppData.TB_Order and write order logs only when a row was
 * affected. ChangeState and ChangeStateEX also call CopyOrder according to each mall's copy-state
 * codes, zero or restore the price columns around 교환마감, and call DeleteOrder with "srcno_" plus
 * the order key when an order leaves a closed state. The same BeatMysql connection is passed to
 * every query and log call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CommonLib;
using EMP.Common;

namespace EMP
{
	public partial class OrderProcess
	{
		/// <summary>
		/// Rules act on the same row one after another, so a later rule sees the text an earlier
		/// one left (except pname under MelbenoCustom). t is the grid row; when t is 0 or less no
		/// grid cell is touched.
		/// </summary>
		public static void SetRuleData(DataRow OrderRow, IEnumerable<DataRow> Rules, ref C1FlexGrid grid, int t, BeatMysql m)
		{
			try
            {
                string method;
                string src_word;
                string dec_word;
                string scope;
                // Declared outside the loop, so a rule whose type matches no case in the switch
                // keeps the previous rule's target and grid column.
                string chgTarget = "";
                string user_custom_str1 = "";
                string vol = "";
				// Once set, the loop ends after the current rule. It is set only for one member ID
				// and only on a whole-value replacement.
				bool break_scope = false;
                long wprice1 = 0;
                long wprice2 = 0;

                // Snapshot of the four fields before any rule runs, used for the before/after text
                // of the final order log.
                var orgInfo = new Dictionary<string, string>();
                orgInfo.Add("pname", Convert.ToString(OrderRow["pname"]));
                orgInfo.Add("popt", Convert.ToString(OrderRow["popt"]));
                orgInfo.Add("popt_plus", Convert.ToString(OrderRow["popt_plus"]));
                orgInfo.Add("msg", Convert.ToString(OrderRow["msg"]));

                // Numbers of matching rules in the order they matched; rules 12 then 30 give
                // "12->30" in the grid and in the log.
                var chgLog = new List<string>();
                int grid_col = 0;

                //치환룰 자체가 오픈마켓별로 나눠지지 않는 문제로 인한 처리 대안 2022.02.17
                foreach (DataRow dr in Rules)
				{
					method = Convert.ToString(dr["method"]);
					method = String.IsNullOrEmpty(method) ? "1.단어치환" : method;

					scope = Convert.ToString(dr["scope"]);
					scope = string.IsNullOrEmpty(scope) ? "1.부분일치" : scope;

					src_word = Convert.ToString(dr["src_word"]);
					dec_word = Convert.ToString(dr["dec_word"]);

					// The four extra columns are read for every rule, including rules that are
					// skipped just below.
					if (AppData.User.MelbenoCustom)
					{
                        user_custom_str1 = Convert.ToString(dr["dec_word2"]);
                        wprice1 = Convert.ToInt64(dr["dec_wprice1"]);
                        wprice2 = Convert.ToInt64(dr["dec_wprice2"]);
                        vol = Convert.ToString(dr["dec_word3"]);
                    }

					// A rule applies only when its site_code is "ALL", or when both its site_code
					// and site_id equal the order's.
					if (dr["site_code"].ToString() != "ALL" && (!dr["site_code"].ToString().Equals(OrderRow["site_code"].ToString()) || !dr["site_id"].ToString().Equals(OrderRow["site_id"].ToString()))) continue;

					// An empty source word is skipped because string.Replace throws on an empty
					// search value and Contains("") would match every text.
					if (string.IsNullOrEmpty(src_word)) continue;
					if (dec_word == null) dec_word = "";
					// Maps the rule type to the row column and its grid column: pname 4, popt 6,
					// popt_plus 8, msg 10.
					switch (Convert.ToString(dr["type"]))
					{
						case "1.상품명":
							chgTarget = "pname";
							grid_col = 4;
							break;
						case "2.옵션":
							chgTarget = "popt";
							grid_col = 6;
							break;
						case "4.추가구매옵션":
							chgTarget = "popt_plus";
							grid_col = 8;
							break;
						case "3.배송메세지":
							chgTarget = "msg";
							grid_col = 10;
							break;
					}

					var orgValue = Convert.ToString(OrderRow[chgTarget]);

					// && binds tighter than ||, so this reads (partial and contains) or (exact and
					// equal). With src_word "빨강", the value "빨강 L" matches partially but not
					// exactly.
					if (scope.Equals("1.부분일치") && orgValue.Contains(src_word) ||
						scope.Equals("2.완전일치") && orgValue == src_word)
					{
						// Whole replacement swaps the entire value for dec_word; otherwise every
						// occurrence is replaced, so "빨강/빨강" with "빨강"->"RED" becomes "RED/RED".
						if (method == "2.전체치환")
						{
							orgValue = dec_word;
							if (AppData.User.MemberID == "member0001")
							{
								break_scope = true;
							}
						}
						else
						{
							orgValue = orgValue.Replace(src_word, dec_word);

						}

						// Marks the changed field's cell in red; cells stay red even if a later
						// rule restores the text.
						if (t > 0) grid.SetCellStyle(t, grid_col, "redFont");

						chgLog.Add(Convert.ToString(dr["number"]));
					}
					// Under MelbenoCustom, pname is never overwritten. The replaced name goes to
					// user_custom_str1 only while that field is empty and only if it differs from
					// pname, so the first matching rule wins. Because pname stays unchanged, pname
					// rules do not chain in this mode.
					if (chgTarget.Equals("pname") && AppData.User.MelbenoCustom)
					{
                        if (string.IsNullOrEmpty(Convert.ToString(OrderRow["user_custom_str1"])) && !OrderRow["pname"].Equals(orgValue) && AppData.User.MelbenoCustom)
                        {
                            OrderRow["user_custom_str1"] = orgValue;
                            OrderRow["wprice1"] = wprice1;
                            OrderRow["user_custom_str3"] = user_custom_str1;
                            OrderRow["user_custom_str5"] = vol;
                            if (Convert.ToInt32(OrderRow["wprice2"]) == 0)
                            {
                                OrderRow["wprice2"] = wprice2;
                            }
                        }
                    }
                    else
					{
                        // Written back even when the rule did not match, in which case the value
                        // is unchanged.
                        OrderRow[chgTarget] = orgValue;
                    }                    

					if (AppData.User.MemberID == "member0001")
					{
						if (break_scope)
						{
							break;
						}
					}
				}

				// Column 0 shows the status and column 1 the rule chain; the four text columns are
				// then refreshed from the row, so under MelbenoCustom the grid still shows the
				// unchanged pname.
				if (t > 0)
				{
					if (chgLog.Count > 0)
					{
						grid.SetData(t, 0, "변경");
						grid.SetData(t, 1, string.Join("->", chgLog.ToArray()));
						grid.SetCellStyle(t, 0, "redFont");
						grid.SetCellStyle(t, 1, "redFont");
					}
					else
					{
						grid.SetData(t, 0, "변경없음");
					}

					grid.SetData(t, 4, OrderRow["pname"]);
					grid.SetData(t, 6, OrderRow["popt"]);
					grid.SetData(t, 8, OrderRow["popt_plus"]);
					grid.SetData(t, 10, OrderRow["msg"]);
				}

				// One order log per call, written only when at least one rule matched, listing
				// before and after for all four fields.
				if (chgLog.Count > 0)
				{
					AddOrderLog(m, Convert.ToInt32(OrderRow["number"]), string.Format("상품명정리매니저 적용된 고유키 ({0}) / 상품명 ({1} => {2}) / 옵션 ({3} => {4}) / 추가구매옵션 ({5} => {6}) / 배송메세지({7} => {8}))",
						string.Join("->", chgLog.ToArray()), orgInfo["pname"], OrderRow["pname"], orgInfo["popt"], OrderRow["popt"], orgInfo["popt_plus"], OrderRow["popt_plus"], orgInfo["msg"], OrderRow["msg"]));
				}
			}
			catch (Exception ex)
			{
				// A failure is logged on the order itself, as the restore does; the rules applied
				// before it stay on the row.
				AddOrderLog(m, Convert.ToInt32(OrderRow["number"]), String.Format("상품명정리매니저 적용중 오류발생: {0}", ex.Message));
			}
		}


		/// <summary>
		/// Minimal state change: no copying, price handling or extra columns. The state!= condition
		/// makes the UPDATE affect no row when the order is already in newState, so the method
		/// returns false and writes no log.
		/// </summary>
		public static bool ChangeStateSendno(BeatMysql m, long pk, CommonData.OrderState newState, string msg)
		{
			string noteCommand = String.Format("{0} 작업으로 [{1}] 변경됨", msg, newState.ToString());
			string updateCommand = string.Format("UPDATE {0} set state_old=state,state='{1}',state_date=now() where number={2} and state!='{1}'", AppData.TB_Order, newState.ToString(), pk);
			if (m.Execute(updateCommand, false, 1, 500, false) > 0)
			{
				AddOrderLog(m, pk, noteCommand);
				return true;
			}
			return false;
		}

		//취소 반품 교환 마감 상태로 변경시 옵션값 기준으로 부가 작업
		public static bool ChangeState(BeatMysql m, long pk, CommonData.OrderState newState, string msg, CommonData.OrderState[] agreeStates = null, ChangeStateTypeList ChangeStateType = ChangeStateTypeList.normal, DataRow orow = null)
		{
			// Without a supplied row, GetOrder is retried through Repeat until it returns a
			// non-null row; a TimeoutException from that loop makes the method return false.
			if (orow == null)
			{
				try
				{ 
					new Repeat<object>(500, 2000).UntilNotNullOrFalse(() =>
					{
						orow = GetOrder(m, pk);
						return orow;
					});
				} 
				catch (TimeoutException ex)
				{
					return false;
				}
			}

			// In the LEADERS build, a user-issued move of an L001 order to 배송중 is refused with a
			// message box.
			if (AppData.User.ProgramVersion.Equals("EMP LEADERS") && Convert.ToString(orow["site_code"]).Equals("L001") && msg.Contains("사용자 직접 명령") && newState == CommonData.OrderState.배송중)
			{
				MessageBox.Show("리더스 주문건은 배송중상태로 변경할수 없습니다!");
				return false;
			}

			// Refuses a missing row, and an order that has a srcno other than empty or "0"
			// together with a negative price.
			if (orow == null || (!String.IsNullOrEmpty(Convert.ToString(orow["srcno"])) && Convert.ToString(orow["srcno"]) != "0" && Convert.ToInt32(orow["price"]) < 0))
			{
				return false;
			}
			// Already in the target state: an Excel upload counts as success, a LEADERS message
			// only sets send_leadersYN to 'Y' and succeeds, and every other caller gets false.
			if (Convert.ToString(orow["state"]).Equals(newState.ToString()))
			{
				if (msg.Equals("상태변경 엑셀 업로드"))
				{
					return true;
				}
				else if (msg.Contains("LEADERS"))
				{
					m.Execute(string.Format("UPDATE {0} set send_leadersYN ='Y' where number={1}", AppData.TB_Order, pk), false, 1, 500, false);
					return true;
				}
				return false;
			}
			// Copy-state codes: orders with site_code A999 use "1" for all three; otherwise they
			// come from the user's mall whose code and ID equal the order's.
			var state_Copy = new CommonData.DShopInfo();
			//2022.11.03 주문추가 버튼으로 생성된 주문은 복제상태규칙을 A9999로 필요없이 보내게됨
			if (orow["site_code"].Equals("A999"))
			{
				state_Copy.CopyStateCancel = "1";
				state_Copy.CopyStateExchange = "1";
				state_Copy.CopyStateRefund = "1";
			}
			else
			{
				state_Copy = AppData.User.Malls.Where(o => o.Code.Equals(orow["site_code"]) && o.ID.Equals(orow["site_id"])).FirstOrDefault().ToDShopInfo();
			}
			// Tag passed to CopyOrder. For msg "교환주문 생성" and newState 교환마감 it is "교환주문 생성@교환마감";
			// any message other than the three listed becomes "사용자 직접 명령@" plus the state.
			var smsg = msg.Equals("교환주문 생성") || msg.Equals("맞교환주문 생성") || msg.Equals("상태변경 엑셀 업로드") ? string.Format("{0}@{1}", msg, Convert.ToString(newState)) : "사용자 직접 명령@" + Convert.ToString(newState);
			// The copy is made before the state UPDATE runs, so it exists even if that UPDATE then
			// affects no row. Exchange rule "1" copies to 신규주문, "2" to 교환마감, "3" to 반품요청 and "4" to
			// 취소.
			if (smsg.Contains("맞교환주문 생성")
				|| (state_Copy.CopyStateCancel == "1" && Convert.ToString(newState) == "취소마감")
				|| (state_Copy.CopyStateExchange == "1" && Convert.ToString(newState) == "교환마감")
				|| (state_Copy.CopyStateRefund == "1" && Convert.ToString(newState) == "반품마감"))
			{
				CopyOrder(m, pk, smsg, CommonData.OrderState.신규주문, orow);
			}
			else if(state_Copy.CopyStateExchange == "2" && Convert.ToString(newState) == "교환마감")
            {
				CopyOrder(m, pk, smsg, CommonData.OrderState.교환마감, orow);
			}
			else if (state_Copy.CopyStateExchange == "3" && Convert.ToString(newState) == "교환마감")
			{
				CopyOrder(m, pk, smsg, CommonData.OrderState.반품요청, orow);
			}
			else if (state_Copy.CopyStateExchange == "4" && Convert.ToString(newState) == "교환마감")
			{
				CopyOrder(m, pk, smsg, CommonData.OrderState.취소, orow);
			}

			// The stored state text must equal an OrderState name, otherwise Enum.Parse throws.
			CommonData.OrderState oldState = (CommonData.OrderState)Enum.Parse(typeof(CommonData.OrderState), Convert.ToString(orow["state"]));

			string andCondition = "";
			string fakeExchangeCommand = "";
			// agreeStates becomes a WHERE filter such as " and state in ('주문확인','배송준비중') "; null
			// or empty adds nothing.
			if (agreeStates != null)
			{
				andCondition = agreeStates.Length > 0 ?
					string.Format(" and state in ({0}) ", string.Join(",", agreeStates.Select(o => "'" + o.ToString() + "'").ToArray())) : "";
			}

			string updatePriceData = "";
			string note2Command = "";
			// Column-to-label map used only to write the note listing the values that were zeroed.
			Dictionary<string, string> trgKey = new Dictionary<string, string>();
			trgKey["price"] = "판매가";
			trgKey["wprice1"] = "원가";
			trgKey["wprice2"] = "공급가";
			trgKey["count"] = "수량";

			string selndCommand;

			// Closing an exchange (by a creation message or a direct user command) zeroes price,
			// price1, wprice1, wprice2 and count and records the old values; creating a swap
			// exchange leaves the prices alone.
			if (msg.Contains("교환주문 생성") || (msg == "사용자 직접 명령" && Convert.ToString(newState) == "교환마감"))
			{
				if (!msg.Contains("맞교환주문 생성"))
				{
						updatePriceData = ",price=0,wprice1=0,wprice2=0,price1=0,count=0";
						note2Command = string.Format("교환마감 상태변경으로\n{0}",
							string.Join("\n", trgKey.Select(o => string.Format("[{0}] 항목이 변경되었습니다. ({1} -> 0)", o.Value, orow[o.Key])).ToArray()));
				}
			}
			else if ((state_Copy.CopyStateExchange != "0" && Convert.ToString(oldState) == "교환마감") || msg == "맞교환주문 취소")
			{
				// Leaving 교환마감 (copy code not "0") or cancelling a swap restores the price columns
				// from the first order whose srcno is this key; with no such order the prices stay
				// as they are.
				selndCommand = string.Format("select price,price1,wprice1,wprice2,count from {0} where srcno={1}", AppData.TB_Order, pk);
				using (DataSet ds = m.GetDataSet(selndCommand, "tmp_exchange"))
				{
					if (ds.Tables["tmp_exchange"].Rows.Count > 0)
					{
						updatePriceData = string.Format(",price={0},wprice1={1},wprice2={2},price1={3},count={4}",
							ds.Tables["tmp_exchange"].Rows[0]["price"], ds.Tables["tmp_exchange"].Rows[0]["wprice1"], ds.Tables["tmp_exchange"].Rows[0]["wprice2"], ds.Tables["tmp_exchange"].Rows[0]["price1"], ds.Tables["tmp_exchange"].Rows[0]["count"]);
					}
				}
				if (msg == "맞교환주문 취소")
				{
					// Strips the suffix that a swap exchange creation appends to ocode below.
					updatePriceData += ",ocode=replace(ocode,'_맞교환','') ";
				}
			}

			if (msg.Contains("맞교환주문 생성"))
			{
				updatePriceData += ",ocode=CONCAT(ocode, '_맞교환') ";
			}

			string noteCommand = String.Format("{0} 작업으로 [{1}] 변경됨", msg, newState.ToString());
			if (ChangeStateType == ChangeStateTypeList.Delivno)
			{
				// Delivno-type calls also stamp the delivery date.
				updatePriceData += ",deli_date = NOW()";
			}

			// B803 orders moving to 배송중 have tid cleared.
			if (newState == CommonData.OrderState.배송중 && orow["site_code"].Equals("B803"))
			{
				updatePriceData += ",tid = ''";
			}
			//배송준비중 상태에서 되돌릴 경우 운송장, 합포패키지 번호 제거
			if (newState == CommonData.OrderState.주문확인 && oldState == CommonData.OrderState.배송준비중)
			{
				// Assigns rather than appends, so anything built above is replaced for this
				// transition, and the note becomes "<msg> 작업으로 [주문확인] 변경 및 <sender>(<sendno>) 정보가
				// 삭제되었습니다.".
				updatePriceData = ",sendno='',sender=''";
				noteCommand = string.Format("{0} {1}({2}) 정보가 삭제되었습니다.", noteCommand.Replace("변경됨", "변경 및"), Convert.ToString(orow["sender"]), Convert.ToString(orow["sendno"]));
			}

			// A LEADERS message marks the order 'Y'; otherwise the LEADERS build sets 'N' for the
			// listed states only.
			if (msg.Contains("LEADERS"))
			{
				updatePriceData = string.Format("{0},send_leadersYN='Y'", updatePriceData);
			}

			else if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
			{
				if (newState == CommonData.OrderState.취소요청 || newState == CommonData.OrderState.취소마감 || newState == CommonData.OrderState.교환요청
					|| newState == CommonData.OrderState.교환마감 || newState == CommonData.OrderState.반품요청 || newState == CommonData.OrderState.반품마감
					|| newState == CommonData.OrderState.배송중 || newState == CommonData.OrderState.배송완료 || newState == CommonData.OrderState.반품)
				{
					updatePriceData = string.Format("{0},send_leadersYN='N'", updatePriceData);
				}
			}

			if (AppData.User.AlnoVioCustom)
			{
				if(newState == CommonData.OrderState.취소요청 || newState == CommonData.OrderState.반품요청)
                {
					updatePriceData = string.Format("{0},sendLF='none'", updatePriceData);
                }
			}
			//티몬 발주서 일괄처리 방식은 된장이라.. 처리
			if (AppData.User.aldalixCustom)
			{
				if (newState == CommonData.OrderState.취소요청)
				{
					updatePriceData = string.Format("{0},aldalix_state='미출고'", updatePriceData);
				}
				else if (newState == CommonData.OrderState.취소마감)
				{
					updatePriceData = string.Format("{0},aldalix_state='출고제외'", updatePriceData);
				}
				else if (newState == CommonData.OrderState.반품마감 || newState == CommonData.OrderState.교환마감)
				{
					updatePriceData = string.Format("{0},aldalix_state='출고확정'", updatePriceData);
				}
			}

			// {4} holds the extra SET pieces and {3} the agreeStates filter after the WHERE. The
			// state!= condition makes a repeated call affect no row, which returns false and skips
			// all logs.
			selndCommand = string.Format("UPDATE {0} set state_old=state,state='{1}',state_date=now(){4} where number={2} and state!='{1}' {3}", AppData.TB_Order, newState.ToString(), pk, andCondition, updatePriceData);

			if (m.Execute(selndCommand, false, 1, 500, false) > 0)
			{
				// Calls DeleteOrder on "srcno_" plus this key only when the new state is not a 마감
				// state and the old state was 취소마감, 반품마감, 교환마감 or 반품요청.
				if (newState != oldState)
					if (Convert.ToString(newState).Contains("마감") == false)
						if (Convert.ToString(oldState) == "취소마감" || Convert.ToString(oldState) == "반품마감" || Convert.ToString(oldState) == "교환마감" || Convert.ToString(oldState) == "반품요청")
							DeleteOrder(m, null, "srcno_" + pk, null, "DIRECT");

				AddOrderLog(m, pk, noteCommand);
				if (!String.IsNullOrEmpty(note2Command))
				{
					AddOrderLog(m, pk, note2Command);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sync variant that applies the state to every row found for site code, site ID and ocode.
		/// It returns false only when no row is found and true otherwise, even if no row was
		/// updated.
		/// </summary>
		public static bool ChangeStateEX(BeatMysql m, string site_code, string site_id, string ocode, CommonData.OrderState newState, string msg
			, Dictionary<string, string> addUpdateData, string change_order_state, Dictionary<string, string> order_where)
		{
			// Default copy codes "1" are used for A999; other sites take the codes of the matching
			// mall.
			string scode = "1";
			string ecode = "1";
			string rcode = "1";

			if (site_code != "A999")
			{
				var state_Copy = AppData.User.Malls.Where(o => o.Code.Equals(site_code) && o.ID.Equals(site_id)).FirstOrDefault().ToDShopInfo();
				scode = state_Copy.CopyStateCancel;
				ecode = state_Copy.CopyStateExchange;
				rcode = state_Copy.CopyStateRefund;
			}
			
			var dt = GetOrder(m, site_code, site_id, ocode);

			if (dt.Tables[0].Rows.Count < 1) return false;

			// order_where may replace newState for one row, so each row starts again from the
			// asked state.
			var askedState = newState;
			foreach (DataRow orow in dt.Tables[0].Rows)
			{
				newState = askedState;
                //전산화요청 'hold'인건은 패스
                if (AppData.User.SmartWMS.Equals(true) && orow["sendWMS"].ToString().Equals("hold")) continue;

				if (order_where != null && order_where.Count > 0)
				{
					foreach (var data in order_where)
					{
						// Empty values in order_where are ignored, so they never force 취소.
						if (orow[data.Key] != null &&
							!string.IsNullOrEmpty(data.Value) && data.Value != Convert.ToString(orow[data.Key]))
						{
							// Any row whose field differs from a non-empty order_where value is
							// forced to 취소 instead of the requested state. Each following row
							// starts again from the requested state.
							newState = CommonData.OrderState.취소;
							break;
						}
					}
				}

				// An empty stored state is treated as 입금대기 so Enum.Parse is not called on it.
				CommonData.OrderState oldState = string.IsNullOrEmpty(Convert.ToString(orow["state"]))
					? CommonData.OrderState.입금대기 : (CommonData.OrderState)Enum.Parse(typeof(CommonData.OrderState), Convert.ToString(orow["state"]));
				long pk = Convert.ToInt64(orow["number"]);

				//주문통합시 결제완료 상태 값이 없는건이라도 처리
				if (newState == CommonData.OrderState.미분류 && orow["site_code"].Equals("B803"))
				{
					// Runs before the state comparison below, so addUpdateData and the log are
					// applied even when the row is already 미분류.
					if (addUpdateData != null && addUpdateData.Count > 0)
					{
						m.Update(AppData.TB_Order, addUpdateData, string.Format("number='{0}'", pk), false, 1, 500);
					}
					AddOrderLog(m, pk, "주문 동기화로 임의분류 결제완료로 변경");
				}

				// Rows already in the target state are left untouched.
				if (newState.Equals(oldState)) continue;

				string updatePriceData = "";
				string note2Command = "";
				Dictionary<string, string> trgKey = new Dictionary<string, string>();
				trgKey["price"] = "판매가";
				trgKey["wprice1"] = "원가";
				trgKey["wprice2"] = "공급가";
				trgKey["count"] = "수량";

				string sqlCommand;
				// Unlike ChangeState, any move to 교환마감 zeroes the price columns here, whatever the
				// message.
				if (newState == CommonData.OrderState.교환마감)
				{
						updatePriceData = ",price=0,wprice1=0,wprice2=0,price1=0,count=0";
						note2Command = string.Format("교환마감 상태변경으로\n{0}",
							string.Join("\n", trgKey.Select(o => string.Format("[{0}] 항목이 변경되었습니다. ({1} -> 0)", o.Value, orow[o.Key])).ToArray()));
				}
				else if (ecode != "0" && oldState == CommonData.OrderState.교환마감)
				{
					sqlCommand = string.Format("select price,price1,wprice1,wprice2,count from {0} where srcno={1}", AppData.TB_Order, pk);
					using (DataSet ds = m.GetDataSet(sqlCommand, "tmp_exchange"))
					{
						if (ds.Tables["tmp_exchange"].Rows.Count > 0)
						{
							updatePriceData = string.Format(",price={0},wprice1={1},wprice2={2},price1={3},count={4}",
								ds.Tables["tmp_exchange"].Rows[0]["price"], ds.Tables["tmp_exchange"].Rows[0]["wprice1"], ds.Tables["tmp_exchange"].Rows[0]["wprice2"], ds.Tables["tmp_exchange"].Rows[0]["price1"], ds.Tables["tmp_exchange"].Rows[0]["count"]);
						}
					}
				}

				// This list leaves out 배송중, 배송완료 and 반품, which ChangeState includes.
				if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
				{
					if (newState == CommonData.OrderState.취소요청 || newState == CommonData.OrderState.취소마감 || newState == CommonData.OrderState.교환요청
						|| newState == CommonData.OrderState.교환마감 || newState == CommonData.OrderState.반품요청 || newState == CommonData.OrderState.반품마감)
					{
						updatePriceData = string.Format("{0},send_leadersYN='N'", updatePriceData);
					}
				}

				if (newState == CommonData.OrderState.배송중 && orow["site_code"].Equals("B803"))
				{
					updatePriceData += ",tid = ''";
				}

				string noteCommand = String.Format("{0} 작업으로 [{1}] 변경됨", msg, newState.ToString());
				string notelog = null;
				// For request and closing states, addUpdateData's "state_msg" is kept to be logged
				// as its own entry.
				switch (newState)
				{
					case CommonData.OrderState.취소요청:
					case CommonData.OrderState.반품요청:
					case CommonData.OrderState.교환요청:
					case CommonData.OrderState.취소마감:
					case CommonData.OrderState.반품마감:
					case CommonData.OrderState.교환마감:
						if (addUpdateData != null && addUpdateData.ContainsKey("state_msg")) notelog = addUpdateData["state_msg"];
						break;
				}
				// change_order_state is matched as a substring of the stored state, e.g.
				// "결제완료,배송준비중" accepts 배송준비중. This UPDATE has no state!= condition of its own.
				if (change_order_state.Contains(Convert.ToString(orow["state"])))
				{
					sqlCommand = string.Format("UPDATE {0} set state_old=state,state='{1}',state_date=now(){2} where number='{3}'", AppData.TB_Order, newState.ToString(), updatePriceData, pk);

					if (m.Execute(sqlCommand, false, 1, 500, false) > 0)
					{
						if ((scode == "1" && newState == CommonData.OrderState.취소마감)
							|| (rcode == "1" && newState == CommonData.OrderState.반품마감)
							|| (ecode == "1" && newState == CommonData.OrderState.교환마감))
						{
							// A copy to 신규주문 is made only if no order already has this order's
							// number as srcno, so repeated syncs do not create a second copy;
							// codes "2" to "4" below copy without this count.
							if (m.SelectCountQuery(string.Format("select count(*) from {0} where srcno='{1}'", AppData.TB_Order, orow["number"])) < 1)
								CopyOrder(m, pk, "주문동기화@" + Convert.ToString(newState), CommonData.OrderState.신규주문, orow);
						}
						else if (ecode == "2" && newState == CommonData.OrderState.교환마감)
						{
							CopyOrder(m, pk, "주문동기화@" + Convert.ToString(newState), CommonData.OrderState.교환마감, orow);
						}
						else if (ecode == "3" && newState == CommonData.OrderState.교환마감)
						{
							CopyOrder(m, pk, "주문동기화@" + Convert.ToString(newState), CommonData.OrderState.반품요청, orow);
						}
						else if (ecode == "4" && newState == CommonData.OrderState.교환마감)
						{
							CopyOrder(m, pk, "주문동기화@" + Convert.ToString(newState), CommonData.OrderState.취소, orow);
						}

						if (addUpdateData != null && addUpdateData.Count > 0)
						{
							// Extra columns from the caller are written only after the state
							// UPDATE affected a row.
							m.Update(AppData.TB_Order, addUpdateData, string.Format("number='{0}'", pk), false, 1, 500);
						}

						AddOrderLog(m, pk, noteCommand);

						if (!String.IsNullOrEmpty(note2Command))
						{
							AddOrderLog(m, pk, note2Command);
						}
						if (notelog != null)
						{
							AddOrderLog(m, pk, notelog);
						}

						// Leaving any closed state calls DeleteOrder on "srcno_" plus the key;
						// unlike ChangeState, 반품요청 is not included and the new state is not
						// checked.
						switch (oldState)
						{
							case CommonData.OrderState.취소마감:
							case CommonData.OrderState.반품마감:
							case CommonData.OrderState.교환마감:
								OrderProcess.DeleteOrder(m, null, "srcno_" + pk, null, "DIRECT");
								break;
						}
					}
				}
			}
			return true;
		}
	}
}
