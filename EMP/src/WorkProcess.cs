/*
 * Handles the work-management commands for this account's jobs on the work server. Each command
 * checks the connection, asks the user to confirm, and then calls the server on a background
 * thread through RunAndDone, which hands a completion callback back to the main form.
 * CancelableStates and FinishedStates decide which jobs each command touches. The detail section
 * turns a job's result list, or its log-database rows, into a read-only grid inside a given
 * container.
 */
using CommonData;
using CommonLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 작업관리 화면(TabWork, TabWorkDoing, TabWorkCS)의 작업 명령: 작업서버(AppData.EMPServer)에 취소요청/삭제/재실행을 보내고,
    /// 선택한 작업의 상세결과를 결과창에 그린다.
    /// 작업서버 상태 흐름: 대기 → 시작중 → 진행중 → 종료중 → 완료중 → 완료/오류, 취소는 취소요청 → 취소중 → 취소.
    /// </summary>
    public static class WorkProcess
    {
        /// <summary>
        /// 끝난 작업(다시 돌리거나 지울 수 있는 작업)의 상태
        /// </summary>
        public static readonly string[] FinishedStates = new string[] { "완료", "오류", "실패", "취소", "성공", "부분실패", "변화없음" };

        /// <summary>
        /// 취소요청을 받을 수 있는 작업(아직 돌고 있거나 기다리는 작업)의 상태
        /// </summary>
        public static readonly string[] CancelableStates = new string[] { "대기", "시작중", "진행중", "응답요구중" };

        /// <summary>
        /// Shows a warning and returns false when the server is disconnected or AppData.EMPServer
        /// is null. Callers run this before asking for confirmation, so the user is never asked
        /// about work that cannot be sent.
        /// </summary>
        private static bool CheckWS()
        {
            if (!AppData.CheckWSConnected() || AppData.EMPServer == null)
            {
                MessageBox.Show("작업서버에 연결되어 있지 않습니다.\n\n작업서버 연결 후 다시 시도하여 주십시오.", "작업서버 연결확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 이 계정(ProgramCode)의 작업 목록
        /// </summary>
        public static List<DWorkProcess> GetMyWorks()
        {
            // Every command works on this list, so jobs that belong to another account code are
            // never touched, even if their pk is passed in.
            return AppData.EMPServer.WorkProcess.Where(o => o.account_code == AppData.User.ProgramCode).ToList();
        }

        /// <summary>
        /// Runs work on a new thread and reports any exception through ShowServerError. done is
        /// marshalled to the main form in finally, so it runs whether work succeeds or fails, and
        /// any failure while dispatching it is swallowed.
        /// </summary>
        private static void RunAndDone(Action work, Action done)
        {
            Thread t = new Thread(() =>
            {
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    AppData.ShowServerError(ex.Message);
                }
                finally
                {
                    if (done != null)
                    {
                        try
                        {
                            Program.mf.InvokeAsync(c => done());
                        }
                        catch { }
                    }
                }
            });
            // The apartment state has to be set before Start, because a thread that has already
            // started cannot change it.
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        /// <summary>
        /// 선택한 작업에 취소요청. 이미 끝난 작업은 건너뛴다.
        /// </summary>
        public static void CancelWork(int[] pks, Action done)
        {
            if (pks == null || pks.Length == 0 || !CheckWS()) return;
            if (!AppData.DoConfirm(string.Format("선택하신 {0:N0}개의 작업을 취소하시겠습니까?", pks.Length))) return;

            RunAndDone(() =>
            {
                var works = GetMyWorks().Where(o => pks.Contains(o.pk)).ToList();
                // Only waiting or running jobs get the request, and their percent is kept. For
                // example, with pks {5, 7}, where 5 is 진행중 and 7 is 완료, only job 5 receives 취소요청.
                foreach (var w in works.Where(o => CancelableStates.Contains(o.state)))
                {
                    AppData.EMPServer.SetState(w.pk, ProcessState.취소요청, w.percent, "사용자 취소요청");
                }
            }, done);
        }

        /// <summary>
        /// 선택한 작업 삭제. 돌고 있는 작업은 forceDel 일 때만 지우고, 아니면 남겨둔다.
        /// </summary>
        public static void DeleteWork(int[] pks, bool forceDel, Action done)
        {
            if (pks == null || pks.Length == 0 || !CheckWS()) return;
            if (!AppData.DoConfirm(string.Format("선택하신 {0:N0}개의 작업을 삭제하시겠습니까?{1}", pks.Length, forceDel ? "\n\n진행중인 작업도 모두 삭제됩니다." : "\n\n진행중인 작업은 삭제되지 않습니다."))) return;

            RunAndDone(() =>
            {
                var works = GetMyWorks().Where(o => pks.Contains(o.pk)).ToList();
                foreach (var w in works)
                {
                    // Without forceDel, a job is deleted only if it is finished or 대기. Jobs that
                    // are 진행중, 시작중, 응답요구중 and the like are skipped and left on the server.
                    if (!forceDel && !FinishedStates.Contains(w.state) && w.state != "대기")
                    {
                        continue;
                    }
                    AppData.EMPServer.DeleteProcess(w.pk);
                }
            }, done);
        }

        /// <summary>
        /// 지정한 상태(완료, 오류, 취소, 대기, 실패)의 작업 모두 삭제
        /// </summary>
        public static void DeleteWorkingByState(string state, Action done)
        {
            if (!CheckWS()) return;
            if (!AppData.DoConfirm(string.Format("{0} 상태의 작업을 모두 삭제하시겠습니까?", state))) return;

            RunAndDone(() =>
            {
                // Unlike the other deletes, this does not walk GetMyWorks. A single call receives
                // the account code and the state text converted to ProcessState.
                AppData.EMPServer.DeleteProcessByState(AppData.User.ProgramCode, (ProcessState)AppUtils.getEnum(typeof(ProcessState), state));
            }, done);
        }

        /// <summary>
        /// 진행중인 작업은 취소요청, 끝난 작업은 삭제
        /// </summary>
        public static void DeleteAndCancelSelectedWorking(Action done)
        {
            if (!CheckWS()) return;
            if (!AppData.DoConfirm("진행중인 작업은 취소하고, 끝난 작업은 모두 삭제하시겠습니까?")) return;

            RunAndDone(() =>
            {
                // Walks every job of this account, not a selection. Jobs whose state is in neither
                // list, such as 종료중 or 취소요청, are left as they are.
                foreach (var w in GetMyWorks())
                {
                    if (CancelableStates.Contains(w.state))
                    {
                        AppData.EMPServer.SetState(w.pk, ProcessState.취소요청, w.percent, "사용자 취소요청");
                    }
                    else if (FinishedStates.Contains(w.state))
                    {
                        AppData.EMPServer.DeleteProcess(w.pk);
                    }
                }
            }, done);
        }

        /// <summary>
        /// 상태에 관계없이 이 계정의 작업을 모두 강제삭제 (돌고 있는 엔진도 멈춘다)
        /// </summary>
        public static void DeleteAndCancelAllForce(Action done)
        {
            if (!CheckWS()) return;
            if (!AppData.DoConfirm("진행중인 작업을 포함하여 모든 작업을 강제로 삭제하시겠습니까?")) return;

            RunAndDone(() =>
            {
                // Deletes each job whatever its state, with no state check at all.
                foreach (var w in GetMyWorks())
                {
                    AppData.EMPServer.DeleteProcess(w.pk);
                }
            }, done);
        }

        /// <summary>
        /// 끝난 작업을 대기로 돌려 처음부터 다시 돌린다
        /// </summary>
        /// <param name="showConfirm">사용자에게 묻고 진행할지</param>
        /// <param name="waitMsg">대기 상태 메시지 (빈 값이면 "재실행 대기중..")</param>
        public static void ReRunSelectedWorking(int[] pks, Action done, bool showConfirm, string waitMsg)
        {
            if (pks == null || pks.Length == 0) return;
            // When disconnected, the warning is shown only if showConfirm is set, so background
            // retries fail silently.
            if (!AppData.CheckWSConnected() || AppData.EMPServer == null)
            {
                if (showConfirm) CheckWS();
                return;
            }
            if (showConfirm && !AppData.DoConfirm(string.Format("선택하신 {0:N0}개의 작업을 다시 실행하시겠습니까?\n\n진행중인 작업은 제외됩니다.", pks.Length))) return;

            // An empty or null waitMsg falls back to the default text.
            string msg = string.IsNullOrEmpty(waitMsg) ? "재실행 대기중.." : waitMsg;
            Action work = () =>
            {
                var works = GetMyWorks().Where(o => pks.Contains(o.pk)).ToList();
                // Finished and 대기 jobs go back to 대기 with percent 0. Running jobs are excluded.
                foreach (var w in works.Where(o => FinishedStates.Contains(o.state) || o.state == "대기"))
                {
                    AppData.EMPServer.SetState(w.pk, ProcessState.대기, 0, msg);
                }
            };

            // With no callback, the work runs on the calling thread, and any exception goes to the
            // caller instead of ShowServerError.
            if (done == null)
            {
                // 백그라운드(자동 재시도)에서 부를 때는 그 자리에서 끝낸다
                work();
                return;
            }
            RunAndDone(work, done);
        }

        /// <summary>
        /// 작업서버 연결을 끊고 다시 연결한다 (내PC 작업서버가 멈췄으면 다시 띄운다)
        /// </summary>
        public static void RebootWorkServer(Action done)
        {
            if (!AppData.DoConfirm("작업서버에 다시 연결하시겠습니까?\n\n진행중인 작업은 그대로 유지됩니다.")) return;

            RunAndDone(() =>
            {
                // The local address and the default port are only starting values.
                // GetDeafultWSInfo can overwrite both through ref.
                string ip = "127.0.0.1";
                int port = Program.a.DefWSPort;
                AppData.GetDeafultWSInfo(ref ip, ref port);
                // The old connection is closed first. The local server check runs only when the
                // target is this PC, and only then is the connection opened again.
                AppData.CloseWS();
                if (ip == "127.0.0.1")
                {
                    Program.CheckEMPServer();
                }
                AppData.ConnectWS(ip, port, false);
            }, done);
        }

        #region 상세결과

        /// <summary>
        /// 선택한 작업의 상세결과(작업서버의 결과목록, 로그창에서는 로그DB의 work_log_*)를 결과창에 그리드로 보여준다.
        /// </summary>
        /// <param name="win">결과를 그릴 페이지</param>
        /// <param name="row">선택한 작업 줄 (pk 또는 pid 컬럼)</param>
        /// <param name="detail">그려진 상세 테이블 (작업알림으로 줄이 바뀔 때 쓴다)</param>
        /// <param name="datasc">상세 테이블의 바인딩</param>
        /// <param name="setTitle">결과창 제목</param>
        /// <param name="fromLog">로그DB(작업이력)에서 읽을지</param>
        public static void SetResultWin(Control win, DataRow row, ref DataTable detail, C1.C1Schedule.C1BindingSource datasc, Action<string> setTitle, bool fromLog)
        {
            try
            {
                // Iterates over a copy, because disposing a child can change win.Controls while it
                // is being walked.
                foreach (Control x in win.Controls.Cast<Control>().ToList())
                {
                    try { x.Dispose(); } catch { }
                }
                win.Controls.Clear();
                // Cleared before anything can fail, so if there is no row, no table or an
                // exception, the caller's detail stays null.
                detail = null;

                if (row == null)
                {
                    if (setTitle != null) setTitle("");
                    return;
                }

                string title;
                detail = fromLog ? GetLogDetailTable(row, out title) : GetWorkDetailTable(row, out title);
                // The title is set before the null check, so it still appears when no table could
                // be built.
                if (setTitle != null) setTitle(title);
                if (detail == null) return;

                // The binding source is given the same table as the grid, so later changes to
                // detail reach both.
                if (datasc != null)
                {
                    datasc.DataSource = detail;
                }

                var grid = new C1.Win.C1FlexGrid.C1FlexGrid();
                grid.Dock = DockStyle.Fill;
                grid.AllowEditing = false;
                grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
                grid.DataSource = detail;
                grid.AutoSizeCols();
                win.Controls.Add(grid);
            }
            catch { }
        }

        /// <summary>
        /// 작업서버의 결과목록으로 상세 테이블을 만든다
        /// </summary>
        public static DataTable GetWorkDetailTable(DataRow row, out string title)
        {
            title = "";
            // Returns null with an empty title when disconnected or when the server has no job for
            // this pk.
            if (!AppData.CheckWSConnected() || AppData.EMPServer == null) return null;

            int pk = Convert.ToInt32(row["pk"]);
            var p = AppData.EMPServer.GetProcessInfoByPK(pk);
            if (p == null) return null;

            title = string.Format("상세로그 - [{0}] {1} {2}", p.State, p.jobName, p.StateMsg);
            return ResultToTable(AppData.EMPServer.GetResultObject(pk), p);
        }

        /// <summary>
        /// 결과 목록을 표로 바꾼다: 상품 작업결과는 그 속성들, object[] 줄은 번호 붙인 컬럼, 그 외는 문자열 한 칸
        /// </summary>
        public static DataTable ResultToTable(object result, DProcess p)
        {
            DataTable dt = new DataTable("detail");
            IList list = result as IList;
            // A null or empty result gives a state/msg table. It holds one row from p, or no rows
            // when p is null.
            if (list == null || list.Count == 0)
            {
                dt.Columns.Add("state");
                dt.Columns.Add("msg");
                if (p != null)
                {
                    dt.Rows.Add(p.State.ToString(), p.StateMsg);
                }
                return dt;
            }

            // The first non-null item picks the layout. If every item is null, the single msg
            // column branch is used.
            object first = list.Cast<object>().FirstOrDefault(o => o != null);
            if (first is object[])
            {
                // The column count is the longest array. For example, [a,b] and [c,d,e] give
                // c0..c2, and the first row's c2 is left empty. Items that are not object[] are
                // skipped.
                int cols = list.Cast<object>().OfType<object[]>().Max(o => o.Length);
                for (int i = 0; i < cols; i++) dt.Columns.Add("c" + i, typeof(object));
                foreach (object[] r in list.Cast<object>().OfType<object[]>())
                {
                    dt.Rows.Add(r);
                }
            }
            else if (first != null && !(first is string) && !first.GetType().IsPrimitive)
            {
                // Columns come from the first item's type: readable properties that take no index.
                var props = first.GetType().GetProperties().Where(o => o.CanRead && o.GetIndexParameters().Length == 0).ToList();
                var names = new List<string> { "state", "msg" };
                // state and msg are put first, but only when the type has them. The other
                // properties follow in reflection order.
                names.AddRange(props.Select(o => o.Name).Where(o => o != "state" && o != "msg"));
                foreach (string n in names)
                {
                    if (props.Any(o => o.Name == n)) dt.Columns.Add(n, typeof(string));
                }
                foreach (object o in list)
                {
                    DataRow dr = dt.NewRow();
                    if (o != null)
                    {
                        foreach (var pi in props)
                        {
                            // Each value is stored as text. A property that throws, for example on
                            // an item of another type, leaves its cell empty. Null items become
                            // blank rows.
                            try { dr[pi.Name] = Convert.ToString(pi.GetValue(o, null)); } catch { }
                        }
                    }
                    dt.Rows.Add(dr);
                }
            }
            else
            {
                dt.Columns.Add("msg");
                // Strings and primitives go into one msg column, one row per item. A null item
                // gives an empty string.
                foreach (object o in list) dt.Rows.Add(Convert.ToString(o));
            }
            return dt;
        }

        /// <summary>
        /// 로그DB의 작업이력 상세 (work_log_prod / work_log_order / work_log_cs 에서 작업 pid 로 읽는다)
        /// </summary>
        public static DataTable GetLogDetailTable(DataRow row, out string title)
        {
            title = "";
            // Log rows carry pid and work rows carry pk, so either kind of row can be passed in.
            string pid = row.Table.Columns.Contains("pid") ? Convert.ToString(row["pid"]) : Convert.ToString(row["pk"]);
            string name = row.Table.Columns.Contains("work_name") ? Convert.ToString(row["work_name"]) : "";
            title = string.Format("상세로그 - {0}", name);

            // The log connection is opened for this single query and disposed when it returns.
            using (BeatMysql m = new BeatMysql(AppData.User.UserConnLog, AppData.ShowServerError))
            {
                DataTable dt = DBQuery.Select(m, GetLogDetailSQL(name), "@pid", pid);
                // Named "detail" to match the table that ResultToTable builds.
                dt.TableName = "detail";
                return dt;
            }
        }

        /// <summary>
        /// 작업 이름에 맞는 로그 테이블에서 그 작업(@pid)의 결과를 읽는 SQL (EMPLocalService.GetWorkDetail 과 같이 고른다)
        /// </summary>
        public static string GetLogDetailSQL(string name)
        {
            string table = AppData.TB_WorkLogProd;
            // && binds before ||, so product means "contains 상품 but not 상품평" or "contains 갤러리",
            // and it is tested first. For example, "상품평 수집" fails the first test and falls through
            // to CS, while "상품 주문" stays product. A name with no keyword, including an empty one,
            // also gets the product table.
            if (name.Contains("상품") && !name.Contains("상품평") || name.Contains("갤러리"))
                table = AppData.TB_WorkLogProd;
            else if (name.Contains("주문") || name.Contains("송장") || name.Contains("발주"))
                table = AppData.TB_WorkLogOrder;
            else if (name.Contains("상품평") || name.Contains("긴급") || name.Contains("문의"))
                table = AppData.TB_WorkLogCS;
            // Only the table name is formatted into the SQL. The job id stays a @pid parameter.
            return string.Format("select * from {0} where pid=@pid order by no", table);
        }

        #endregion
    }
}
