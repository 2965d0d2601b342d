/*
 * Applies the same RabbitMQ work messages as ChattingProcessForWork to the grid under
 * Program.wf.tabWorkWin1. ChattingProcessForWork calls these handlers only when Program.wf exists
 * and is not disposed, and each handler with a body checks that again before reading the window.
 * Rows are found through this class's own ParseWSMsg from the "pk" header. The body is converted
 * and written to the same columns as in the main grid, without the progress, detail or background
 * steps.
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
    /// Program.wf.tabWorkWin1.
    /// </summary>
    class ChattingProcessForWorkDoing
    {
        /// <summary>
        /// 이벤트 헤더의 pk로 작업 창 그리드의 행을 찾음, 창이 없거나 BasicProperties.Headers가 null이거나 행이 없으면 null 반환
        /// </summary>
        public static DataRow ParseWSMsg(BasicDeliverEventArgs ev)
        {
            // This check runs outside the try, so a missing or disposed window returns null
            // without touching its controls.
            if (Program.wf == null || Program.wf.IsDisposed)
            {
                return null;
            }
            try
            {
                if (ev.BasicProperties.Headers != null)
                {
                    if (Program.wf.tabWorkWin1 == null)
                    {
                        return null;
                    }
                    // The header bytes hold the pk as text, so the bytes of "42" give 42. A
                    // missing header, bad text or a pk with no row throws and ends in the null
                    // below.
                    int wpk = Convert.ToInt32(System.Text.Encoding.UTF8.GetString((byte[])ev.BasicProperties.Headers["pk"]));
                    return Program.wf.tabWorkWin1.WorkGrid._data.AsEnumerable().First(o => Convert.ToInt32(o["pk"]) == wpk);
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        public static void WS_StateChanged(BasicDeliverEventArgs ev)
        {
            if (Program.wf == null || Program.wf.IsDisposed)
            {
                return;
            }
            var dr = ParseWSMsg(ev);
            if (dr != null)
            {
                // Only the state at index 0 of the body's object array is used; the start time at
                // index 1 is not written to this grid.
                var st = (CommonData.ProcessState)((object[])ObjectByteArrayConverter.ByteArrayToObject(ev.Body.ToArray()))[0];
                // A repeated state leaves the row untouched.
                if (dr["state"].ToString() == st.ToString())
                {
                    return;
                }
                dr["state"] = st.ToString();
            }
        }
        public static void WS_StateMsgChanged(BasicDeliverEventArgs ev)
        {
            if (Program.wf == null || Program.wf.IsDisposed)
            {
                return;
            }
            var dr = ParseWSMsg(ev);
            if (dr != null)
            {
                // The body is a plain string that replaces state_msg; it is not copied into any
                // detail row here.
                var state_msg = (string)ObjectByteArrayConverter.ByteArrayToObject(ev.Body.ToArray());
                dr["state_msg"] = state_msg;
            }
        }
        public static void WS_WorkTimeChanged(BasicDeliverEventArgs ev)
        {
            if (Program.wf == null || Program.wf.IsDisposed)
            {
                return;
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
            if (Program.wf == null || Program.wf.IsDisposed)
            {
                return;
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
            if (Program.wf == null || Program.wf.IsDisposed)
            {
                return;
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
            if (Program.wf == null || Program.wf.IsDisposed)
            {
                return;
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
            if (Program.wf == null || Program.wf.IsDisposed)
            {
                return;
            }
            try
            {
                if (ev.BasicProperties.Headers != null)
                {
                    if (Program.wf.tabWorkWin1 == null)
                    {
                        return;
                    }
                    var obj = (CommonData.DWorkProcess)ObjectByteArrayConverter.ByteArrayToObject(ev.Body.ToArray());
                    // A work whose pk is already in the window grid is skipped, so a repeated add
                    // message creates no second row.
                    if (Program.wf.tabWorkWin1.WorkGrid._data.AsEnumerable().Any(o => Convert.ToInt32(o["pk"]) == obj.pk))
                    {
                        return;
                    }
                    // BeginLoadData turns off notifications, index upkeep and constraints for the
                    // insert, and EndLoadData turns them back on.
                    Program.wf.tabWorkWin1.WorkGrid._data.BeginLoadData();
                    var row = Program.wf.tabWorkWin1.WorkGrid._data.NewRow();
                    obj.ToDataRow(ref row);
                    Program.wf.tabWorkWin1.WorkGrid._data.Rows.Add(row);
                    Program.wf.tabWorkWin1.WorkGrid._data.EndLoadData();
                }
            }
            catch (Exception ex)
            {
            }
        }
        public static void WS_NewWorkAddedMulti(BasicDeliverEventArgs ev)
        {
            if (Program.wf == null || Program.wf.IsDisposed)
            {
                return;
            }
            try
            {
                if (ev.BasicProperties.Headers != null)
                {
                    if (Program.wf.tabWorkWin1 == null)
                    {
                        return;
                    }
                    ((CommonData.DWorkProcess[])ObjectByteArrayConverter.ByteArrayToObject(ev.Body.ToArray())).ToList()
                        .ForEach(dd =>
                        {
                            // The array path adds every element without the pk lookup done for a
                            // single add. Each element gets its own load block, and rows added
                            // before a failure stay.
                            Program.wf.tabWorkWin1.WorkGrid._data.BeginLoadData();
                            var row = Program.wf.tabWorkWin1.WorkGrid._data.NewRow();
                            dd.ToDataRow(ref row);
                            Program.wf.tabWorkWin1.WorkGrid._data.Rows.Add(row);
                            Program.wf.tabWorkWin1.WorkGrid._data.EndLoadData();
                        });
                }
            }
            catch (Exception ex)
            {
            }
        }
        public static void WS_PartStateChanged(BasicDeliverEventArgs ev)
        {
        }

        public static void WS_ProgressChanged(BasicDeliverEventArgs ev)
        {
            try
            {
                if (Program.wf == null || Program.wf.IsDisposed)
                {
                    return;
                }
                var dr = ParseWSMsg(ev);
                if (dr != null)
                {
                    // The body is an object array holding the current count and the total, both as
                    // ints.
                    var arr = (object[])ObjectByteArrayConverter.ByteArrayToObject(ev.Body.ToArray());
                    dr["ProgressCurrent"] = (int)arr[0];
                    dr["ProgressTotal"] = (int)arr[1];
                    // percent is set to -1 every time a progress pair arrives, matching the main
                    // grid.
                    dr["percent"] = -1;
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
