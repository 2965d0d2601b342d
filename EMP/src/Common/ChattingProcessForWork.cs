/*
 * Applies work messages that arrive as RabbitMQ deliveries to the rows of the work grid under
 * Program.mf.tabWork1. Each WS_ handler first passes the same event to the matching handler in
 * ChattingProcessForWorkDoing when Program.wf exists and is not disposed. It then finds its own
 * row through ParseWSMsg, using the "pk" header, converts the body to the type it expects and
 * writes one or more columns. State and part-state messages also refresh the selected row's
 * progress or detail view, and a finished part owned by the current user starts follow-up calls on
 * a background thread. Many steps swallow exceptions, so a bad message leaves the grid as it was.
 */
using CommonData;
using EMPServer;
using RabbitMQ.Client.Events;
using System;
using System.Data;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace EMP.Common
{
    /// <summary>
    /// Holds only static handlers and no fields of its own; every read and write goes through
    /// Program.mf.tabWork1 and AppData.
    /// </summary>
    class ChattingProcessForWork
    {
        /// <summary>
        /// 이벤트 헤더의 pk로 작업 그리드의 행을 찾음, BasicProperties.Headers가 null이거나 행이 없으면 null 반환
        /// </summary>
        public static DataRow ParseWSMsg(BasicDeliverEventArgs ev)
        {
            try
            {
                if (ev.BasicProperties.Headers != null)
                {
                    if (Program.mf.tabWork1 == null)
                    {
                        return null;
                    }
                    // The header value is raw bytes holding the pk as text: the bytes of "42"
                    // decode to "42" and convert to 42. A missing key or non-numeric text throws,
                    // and the catch turns that into null.
                    int wpk = Convert.ToInt32(System.Text.Encoding.UTF8.GetString((byte[])ev.BasicProperties.Headers["pk"]));
                    // First throws when no row has that pk, so the empty catch is what makes "not
                    // found" come back as null; callers only need a null check.
                    return Program.mf.tabWork1.WorkGrid._data.AsEnumerable().First(o => Convert.ToInt32(o["pk"]) == wpk);
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        public static void WS_StateChanged(BasicDeliverEventArgs ev)
        {
            #region 다이얼로그 처리
            // The window grid is updated first and on its own; its handler returns early when it
            // has no matching row, whatever happens to the main grid.
            if (Program.wf != null && !Program.wf.IsDisposed)
            {
                ChattingProcessForWorkDoing.WS_StateChanged(ev);
            }
            #endregion
            #region 그리드 처리
            var dr = ParseWSMsg(ev);
            if (dr != null)
            {
                // The body is an object array: the ProcessState at index 0 and the start time at
                // index 1.
                var objs = (object[])ObjectByteArrayConverter.ByteArrayToObject(ev.Body.ToArray());

                var st = (CommonData.ProcessState)objs[0];

                #region 시작시간 처리
                // sdate is written for every non-WAITING message, and before the repeat check
                // below, so a repeated state still refreshes the start time.
                if (st != CommonData.ProcessState.WAITING)
                {
                    dr["sdate"] = AppUtils.DateNull((DateTime)objs[1]);
                }

                #endregion

                // States are stored as enum names, so a string comparison detects a repeat; a
                // repeat skips the progress and detail refresh below.
                if (dr["state"].ToString() == st.ToString())
                {
                    return;
                }

                dr["state"] = st.ToString();
                try
                {
                    // Only the row selected in tabWork1 triggers a refresh, matched by pk. Any
                    // exception here is ignored, and the state column written above stays.
                    if (Program.mf.tabWork1.CurrentRow != null)
                    {
                        if (Convert.ToInt32(dr["pk"])
                            .Equals(Convert.ToInt32(Program.mf.tabWork1.CurrentRow["pk"])))
                        {
                            // WAITING, and any state not listed here, changes the column but does
                            // not refresh progress or the detail view.
                            if (st == CommonData.ProcessState.CANCEL ||
                                st == CommonData.ProcessState.COMPLETE ||
                                st == CommonData.ProcessState.PAUSE ||
                                st == CommonData.ProcessState.WARNING ||
                                st == CommonData.ProcessState.ING ||
                                st == CommonData.ProcessState.WORKING)
                            {
                                Program.mf.SetWorkProgress();
                                if (Program.mf.tabWork1.Visible)
                                {
                                    // Calling the selection handler with null arguments reloads
                                    // the detail view for the current row; this is done only while
                                    // the tab is visible.
                                    Program.mf.tabWork1.tabWorkGrid1_AfterSelectGrid(null, null);
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            #endregion
        }
        public static void WS_StateMsgChanged(BasicDeliverEventArgs ev)
        {
            if (Program.wf != null && !Program.wf.IsDisposed)
            {
                ChattingProcessForWorkDoing.WS_StateMsgChanged(ev);
            }
            var dr = ParseWSMsg(ev);
            if (dr != null)
            {
                // The body is a plain string that replaces state_msg.
                var state_msg = (string)ObjectByteArrayConverter.ByteArrayToObject(ev.Body.ToArray());
                dr["state_msg"] = state_msg;
                try
                {
                    // The text is copied into LastDetailRow, the detail row that
                    // WS_PartStateChanged last touched. This happens only when the message row is
                    // the selected one and its state text equals the literal here. A failure, such
                    // as a null CurrentRow, is ignored and leaves state_msg written.
                    if (Program.mf.tabWork1.LastDetailRow != null && 
                        Convert.ToInt32(Program.mf.tabWork1.CurrentRow["pk"]) == Convert.ToInt32(dr["pk"]) && Convert.ToString(dr["state"]) == "진행중")
                    {
                        Program.mf.tabWork1.LastDetailRow["msg"] = dr["state_msg"];
                    }
                }
                catch
                {
                }

            }
        }
        public static void WS_WorkTimeChanged(BasicDeliverEventArgs ev)
        {
            if (Program.wf != null && !Program.wf.IsDisposed)
            {
                ChattingProcessForWorkDoing.WS_WorkTimeChanged(ev);
            }
            var dr = ParseWSMsg(ev);
            if (dr != null)
            {
                // The body is the working time as a string, stored as is.
                var working_time = (string)ObjectByteArrayConverter.ByteArrayToObject(ev.Body.ToArray());
                dr["working_time"] = working_time;
            }
        }
        public static void WS_StartTimeChanged(BasicDeliverEventArgs ev)
        {
            if (Program.wf != null && !Program.wf.IsDisposed)
            {
                ChattingProcessForWorkDoing.WS_StartTimeChanged(ev);
            }
            var dr = ParseWSMsg(ev);
            if (dr != null)
            {
                // The body is a DateTime, passed through AppUtils.DateNull before it is stored in
                // sdate.
                var sdate = (DateTime)ObjectByteArrayConverter.ByteArrayToObject(ev.Body.ToArray());
                dr["sdate"] = AppUtils.DateNull(sdate);
            }
        }
        public static void WS_EndTimeChanged(BasicDeliverEventArgs ev)
        {
            if (Program.wf != null && !Program.wf.IsDisposed)
            {
                ChattingProcessForWorkDoing.WS_EndTimeChanged(ev);
            }
            var dr = ParseWSMsg(ev);
            if (dr != null)
            {
                // The body is a DateTime, passed through AppUtils.DateNull before it is stored in
                // edate.
                var edate = (DateTime)ObjectByteArrayConverter.ByteArrayToObject(ev.Body.ToArray());
                dr["edate"] = AppUtils.DateNull(edate);
            }
        }
        public static void WS_PercentChanged(BasicDeliverEventArgs ev)
        {
            if (Program.wf != null && !Program.wf.IsDisposed)
            {
                ChattingProcessForWorkDoing.WS_PercentChanged(ev);
            }
            var dr = ParseWSMsg(ev);
            if (dr != null)
            {
                // The body must be a boxed int; any other type throws an invalid cast, and nothing
                // in this method catches it.
                dr["percent"] = (int)ObjectByteArrayConverter.ByteArrayToObject(ev.Body.ToArray());
            }
        }

        public static void WS_NewWorkAdded(BasicDeliverEventArgs ev)
        {
            #region 다이얼로그 처리
            if (Program.wf != null && !Program.wf.IsDisposed)
            {
                ChattingProcessForWorkDoing.WS_NewWorkAdded(ev);
            }
            #endregion
            try
            {
                // The row comes from the body, so the pk header is not read; the headers are only
                // tested for null.
                if (ev.BasicProperties.Headers != null)
                {
                    if (Program.mf.tabWork1 == null)
                    {
                        return;
                    }
                    // Adds one row for a single DWorkProcess without looking for an existing row
                    // with the same pk.
                    var obj = (CommonData.DWorkProcess)ObjectByteArrayConverter.ByteArrayToObject(ev.Body.ToArray());
                    // BeginLoadData turns off notifications, index upkeep and constraints while
                    // the row goes in, and EndLoadData turns them back on.
                    Program.mf.tabWork1.WorkGrid._data.BeginLoadData();
                    var row = Program.mf.tabWork1.WorkGrid._data.NewRow();
                    // ToDataRow fills the new row's columns from the object. The row comes from
                    // NewRow on the same table, so Rows.Add accepts it.
                    obj.ToDataRow(ref row);
                    Program.mf.tabWork1.WorkGrid._data.Rows.Add(row);
                    Program.mf.tabWork1.WorkGrid._data.EndLoadData();
                    // Progress is recomputed after the row is in the table, so the new work is
                    // counted.
                    Program.mf.SetWorkProgress();
                }
            }
            catch (Exception ex)
            {
            }
        }
        public static void WS_NewWorkAddedMulti(BasicDeliverEventArgs ev)
        {
            #region 다이얼로그 처리
            if (Program.wf != null && !Program.wf.IsDisposed)
            {
                ChattingProcessForWorkDoing.WS_NewWorkAddedMulti(ev);
            }
            #endregion
            try
            {
                if (ev.BasicProperties.Headers != null)
                {
                    if (Program.mf.tabWork1 == null)
                    {
                        return;
                    }
                    ((CommonData.DWorkProcess[])ObjectByteArrayConverter.ByteArrayToObject(ev.Body.ToArray())).ToList()
                        .ForEach(dd =>
                        {
                            Program.mf.tabWork1.WorkGrid._data.BeginLoadData();
                            var row = Program.mf.tabWork1.WorkGrid._data.NewRow();
                            dd.ToDataRow(ref row);
                            Program.mf.tabWork1.WorkGrid._data.Rows.Add(row);
                            Program.mf.tabWork1.WorkGrid._data.EndLoadData();
                        });

                    // Progress is recomputed once, after all rows are added. If an element throws
                    // partway, the rows already added stay, and this call is skipped.
                    Program.mf.SetWorkProgress();
                }
            }
            catch (Exception ex)
            {
            }
        }
        public static void WS_PartStateChanged(BasicDeliverEventArgs ev)
        {
            #region 다이얼로그 처리
            if (Program.wf != null && !Program.wf.IsDisposed)
            {
                ChattingProcessForWorkDoing.WS_PartStateChanged(ev);
            }
            #endregion
            var dr = ParseWSMsg(ev);
            if (dr != null)
            {
                try
                {
                    // The body layout is: the index of the detail row, the result data, and
                    // optionally the user id of the work's owner.
                    var objs = (object[])ObjectByteArrayConverter.ByteArrayToObject(ev.Body.ToArray());
                    var IdxOfResult = (int)objs[0];
                    // IsCurWork is true only when the message row is the selected one, because the
                    // detail table holds only the selected work's parts.
                    var IsCurWork = Program.mf.tabWork1.CurrentRow != null &&
                        Convert.ToInt32(Program.mf.tabWork1.CurrentRow["pk"]) == Convert.ToInt32(dr["pk"]);
                    var result_data = objs[1];
                    // A plain object array replaces the values of the detail row at IdxOfResult,
                    // column by column.
                    if (result_data is object[])
                    {
                        if (IsCurWork && Program.mf.tabWork1._DetailTable != null && Program.mf.tabWork1.CurrentRow != null)
                        {
                            Program.mf.tabWork1._DetailTable.Rows[IdxOfResult].ItemArray = (object[])result_data;
                        }
                    }
                    else if (result_data is CommonData.DProdWorkingCompleteData)
                    {
                        var result = (CommonData.DProdWorkingCompleteData)result_data;
                        if (IsCurWork && Program.mf.tabWork1._DetailTable != null && Program.mf.tabWork1.CurrentRow != null)
                        {
                            var row = Program.mf.tabWork1._DetailTable.Rows[IdxOfResult];
                            row["state"] = result.state;
                            row["msg"] = result.msg;
                        }
                        // Without a third element, the owner defaults to the current user. For
                        // example, body {2, result} with state COMPLETE starts the completion
                        // thread, while {2, result, another id} only updates the detail row.
                        var umswork_userid = objs.Length > 2 ? (string)objs[2] : AppData.User.UserID;
                        if (umswork_userid == AppData.User.UserID)
                        {
                            if (result.state == DProdWorkingCompleteState.COMPLETE ||
                                result.state == DProdWorkingCompleteState.NOT_COMPLETE)
                            {
                                // The two calls run in order on a new thread, so this handler does
                                // not wait for them. Their failures are ignored, and the detail
                                // row keeps the state already written.
                                var T = new System.Threading.Thread(() =>
                                {
                                    try
                                    {
                                        WorkBackGround.DoCompleteWorkingPart(Convert.ToInt32(dr["pk"]), result);
                                        AppData.EMPServer.SetResultObjectPart(Convert.ToInt32(dr["pk"]), IdxOfResult, result);
                                    }
                                    catch
                                    { }
                                });
                                // The apartment state has to be set before Start; Program.DefState
                                // supplies it.
                                T.SetApartmentState(Program.DefState);
                                T.Start();
                            }
                        }
                    }
                    else if (result_data is CommonData.DProdSyncWorkingCompleteData)
                    {
                        // This branch repeats the complete-data handling for the sync variant of
                        // the result type.
                        var result = (CommonData.DProdSyncWorkingCompleteData)result_data;
                        if (IsCurWork && Program.mf.tabWork1._DetailTable != null && Program.mf.tabWork1.CurrentRow != null)
                        {
                            var row = Program.mf.tabWork1._DetailTable.Rows[IdxOfResult];
                            row["state"] = result.state;
                            row["msg"] = result.msg;
                        }
                        var umswork_userid = objs.Length > 2 ? (string)objs[2] : AppData.User.UserID;
                        if (umswork_userid == AppData.User.UserID)
                        {
                            if (result.state == DProdWorkingCompleteState.COMPLETE ||
                                result.state == DProdWorkingCompleteState.NOT_COMPLETE)
                            {
                                var T = new System.Threading.Thread(() =>
                                {
                                    try
                                    {
                                        WorkBackGround.DoCompleteWorkingPart(Convert.ToInt32(dr["pk"]), result);
                                        AppData.EMPServer.SetResultObjectPart(Convert.ToInt32(dr["pk"]), IdxOfResult, result);
                                    }
                                    catch
                                    { }
                                });
                                T.SetApartmentState(Program.DefState);
                                T.Start();
                            }
                        }
                    }
                    // LastDetailRow moves to the touched detail row whatever the result type, so
                    // the next WS_StateMsgChanged for this work writes its msg there. An
                    // IdxOfResult outside the table throws and is swallowed by the catch below.
                    if (Program.mf.tabWork1._DetailTable != null && Program.mf.tabWork1.CurrentRow != null)
                    {
                        Program.mf.tabWork1.LastDetailRow = Program.mf.tabWork1._DetailTable.Rows[IdxOfResult];
                    } 
                }
                catch (Exception ex)
                {
                }
            }
        }

        public static void WS_ProgressChanged(BasicDeliverEventArgs ev)
        {
            try
            {
                #region 다이얼로그 처리
                if (Program.wf != null && !Program.wf.IsDisposed)
                {
                    ChattingProcessForWorkDoing.WS_ProgressChanged(ev);
                }
                #endregion

                var dr = ParseWSMsg(ev);
                if (dr != null)
                {
                    // The body is an object array holding the current count and the total, both as
                    // ints.
                    var arr = (object[])ObjectByteArrayConverter.ByteArrayToObject(ev.Body.ToArray());
                    dr["ProgressCurrent"] = (int)arr[0];
                    dr["ProgressTotal"] = (int)arr[1];
                    // percent is set to -1 every time a progress pair arrives.
                    dr["percent"] = -1;
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
