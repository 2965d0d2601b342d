/*
 * Reads a product upload file (Excel, or XML, fetched first when the path is an http or https
 * address) into a C1FlexGrid. It renames the grid columns to database field names through
 * TableDefine and adds an "error" result column beside "code". ProdUpoadByEXCELorXML then sizes
 * the per-slot buffers, works out how many more products may be stored, and runs one save routine
 * chosen by upload type. SaveProdGrid writes the grid, with its results, to a temporary xls file.
 * The grid, the lazily opened connection and the per-slot arrays are shared by all these steps,
 * and Dispose releases them. SpinLock is a plain Monitor-based section lock.
 */
using CommonData;
using CommonLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using C1.Win.C1FlexGrid;
using EMP.Ext;

namespace EMP.VelnoVel.Excel
{
    /// <summary>
    /// 상품 엑셀/XML 업로드 작업 (마스터, 슬레이브, 옵션, 옵션이미지, 본문, 품목정보, 큐텐, 엔소고, 쿠팡, 단일형식)
    /// 파일을 그리드로 읽고 형식별 저장 루틴을 실행한 뒤 결과 엑셀(error 컬럼)을 남긴다.
    /// </summary>
    public partial class ProdUploadProcess : IDisposable
    {
        BeatMysql _m = null;
        /// <summary>
        /// The connection opens on first use of m, using the user's product connection. Dispose
        /// releases it only if it was ever created, because it checks _m and not m.
        /// </summary>
        BeatMysql m { get { return _m ?? (_m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError)); } }

        ProdUpoadByEXCELorXMLMode mode;
        ProdUpoadType type;
        C1FlexGrid grid;
        BackgroundWorker worker;

        public string SrcFileName { get; private set; }
        public string ResultFileName { get; set; }
        public int TotalCount { get; set; }
        public int FailedCount { get; set; }
        /// <summary>
        /// 추가로 저장 가능한 상품 DB 건수
        /// </summary>
        public int UserProdDBCnt { get; set; }
        /// <summary>
        /// A public list of per-item results that callers can read after the run.
        /// </summary>
        public List<BRISANIX.ResultDetail> ResultData = new List<BRISANIX.ResultDetail>();

        bool UseEditOnlyMode;
        bool UseNoEditSlave;
        bool UseForceImgCateError;
        bool UseStopError;
        bool UseAddOnlyMode;
        bool isStopError = false;
        // 슬레이브 업로드: 지금 상품코드 묶음에서 바뀐 것이 있는지
        bool[] update = new bool[] { false };

        public event OnProgressHandler OnProgress;

        /// <summary>
        /// 작업창(BackgroundWorker)에서 취소를 요청했는지 여부
        /// </summary>
        public bool CancellationPending { get { return worker != null && worker.CancellationPending; } }

        DataSet CategoryDataSet = null;
        DataSet ESMMatchDataSet = null;
        /// <summary>
        /// Opt_Bak, slaveCateBak and uploadProdCodes each hold one entry per worker slot. They stay
        /// null until ProdUpoadByEXCELorXML allocates them, so every save routine must run after
        /// that allocation.
        /// </summary>
        DataSet[] Opt_Bak;
        DataSet[] slaveCateBak;
        List<string>[] uploadProdCodes;
        Dictionary<int, int> Thread_Match_Index = new Dictionary<int, int>();
        /// <summary>
        /// A single MD5 instance for the whole run; Dispose releases it.
        /// </summary>
        MD5 _md5 = MD5.Create();

        // 저장시 제거하는 제어문자 코드 (탭, 줄바꿈 제외)
        string[] blockword = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "11", "12", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31" };

        // 신규 등록시 비어있으면 안되는 필드
        Dictionary<string, string> reqList = new Dictionary<string, string>();

        // 품목정보 인증항목 (품목코드)
        List<string> certifyList = new List<string>();

        // 쿠팡 업로드용
        Coupang coupang;
        DataRow coupangRow;
        /// <summary>
        /// Field names handled as a set by the mall-specific upload; their order is the array
        /// order.
        /// </summary>
        string[] coupangArr = new string[] { "tax", "parallel_import", "overseas_purchase", "adult", "free_ship_over", "outbound_code", "return_code", "return_charge", "delivery_company" };
        /// <summary>
        /// These are instance fields, not locals, so every method of this class reads and writes
        /// the same values.
        /// </summary>
        string str, sub_misc, sub_opt;
        string infocode, use_cert, cert, use_barcode, barcode;
        /// <summary>
        /// A one-element array: any code holding the array reference sees changes to its single
        /// slot.
        /// </summary>
        int[] lastCertNumber = new int[] { 0 };

        /// <summary>
        /// 알달릭스(B851) 판매처를 사용하는 경우 본문을 함께 저장
        /// </summary>
        bool B851 { get { return AppData.User.MasterMalls.Any(o => o.Code == "B851"); } }

        /// <summary>
        /// The constructor only stores its arguments and does no I/O. The progress handler is
        /// attached only when it is non-null, so OnProgress may stay empty.
        /// </summary>
        public ProdUploadProcess(string FileName, ProdUpoadByEXCELorXMLMode mode, ProdUpoadType type, bool UseEditOnlyMode, bool UseNoEditSlave, bool UseForceImgCateError, bool UseStopError, bool UseAddOnlyMode, BackgroundWorker worker, OnProgressHandler onProgress)
        {
            this.SrcFileName = FileName;
            this.mode = mode;
            this.type = type;
            this.UseEditOnlyMode = UseEditOnlyMode;
            this.UseNoEditSlave = UseNoEditSlave;
            this.UseForceImgCateError = UseForceImgCateError;
            this.UseStopError = UseStopError;
            this.UseAddOnlyMode = UseAddOnlyMode;
            this.worker = worker;
            if (onProgress != null) this.OnProgress += onProgress;

            // reqList maps a field name to the caption that the table definition for this upload
            // type shows. For example, "name" maps to the caption the user sees for that column.
            reqList["name"] = TableDefine.Instance.GetName(GetTableDefineName(type), "name");
            reqList["sprice"] = TableDefine.Instance.GetName(GetTableDefineName(type), "sprice");
        }

        /// <summary>
        /// 업로드 실행 (maxThreadCnt: 마스터 등록시 동시 작업수)
        /// </summary>
        public void ProdUpoadByEXCELorXML(int maxThreadCnt)
        {
            // A count below 1 becomes 1, so the arrays always have at least one slot; 0 or -3 both
            // give 1.
            if (maxThreadCnt < 1) maxThreadCnt = 1;
            Opt_Bak = new DataSet[maxThreadCnt];
            slaveCateBak = new DataSet[maxThreadCnt];
            uploadProdCodes = new List<string>[maxThreadCnt];
            for (int i = 0; i < maxThreadCnt; i++)
            {
                Opt_Bak[i] = new DataSet();
                slaveCateBak[i] = new DataSet();
                uploadProdCodes[i] = new List<string>();
            }

            // 사용 가능한 상품 DB 건수
            if (AppData.User.ProgramProdCountNoLimit)
                UserProdDBCnt = int.MaxValue;
            else
                UserProdDBCnt = AppData.User.ProgramDBCountMax - AppData.GetProdUsedCount(m);

            // UserProdDBCnt now holds the remaining quota: int.MaxValue when unlimited, otherwise
            // for example a maximum of 1000 with 940 used gives 60. MASTER, QOO10MASTER and ENSOGO
            // share the threaded path, split only by file mode. A type value that matches no case
            // does nothing.
            switch (type)
            {
                case ProdUpoadType.MASTER:
                case ProdUpoadType.QOO10MASTER:
                case ProdUpoadType.ENSOGO:
                    // Any mode other than EXCEL is treated as XML.
                    if (mode == ProdUpoadByEXCELorXMLMode.EXCEL)
                        SaveProdFromExcel(maxThreadCnt);
                    else
                        SaveProdFromXML(maxThreadCnt);
                    break;
                case ProdUpoadType.SLAVE:
                    SaveProdSlave();
                    break;
                case ProdUpoadType.OPT:
                    SaveProdOpt();
                    break;
                case ProdUpoadType.OPTIMAGE:
                    SaveProdOptImg();
                    break;
                case ProdUpoadType.CONTENT:
                    SaveProdContent();
                    break;
                case ProdUpoadType.INFO:
                    SaveProdInfo();
                    break;
                case ProdUpoadType.COUPANG:
                    SaveProdCoupang();
                    break;
                case ProdUpoadType.SINGLE:
                    SaveProdSingle();
                    break;
            }
        }

        /// <summary>
        /// 업로드 파일(엑셀 또는 XML)을 그리드로 읽고, 제목줄을 필드명으로 바꾼 뒤 데이터 행을 돌려준다.
        /// 파일을 읽을 수 없으면 예외, 데이터가 없으면 null.
        /// </summary>
        IEnumerable<Row> initProdGird()
        {
            string fileName = SrcFileName;
            // API 업로드는 http:// 주소로 파일을 받는다
            if (fileName.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || fileName.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                // The temporary file takes its extension from the URL path in Excel mode, so
                // "/files/list.xlsx" gives "xlsx". In XML mode the extension is always "xml".
                string local = AppUtils.GetTempFileName(mode == ProdUpoadByEXCELorXMLMode.EXCEL ? Path.GetExtension(new Uri(fileName).AbsolutePath).TrimStart('.') : "xml");
                using (var wc = new WebClient())
                    wc.DownloadFile(fileName, local);
                fileName = local;
            }

            string tableName = GetTableDefineName(type);
            // A new grid replaces any earlier one. With no fixed rows or columns, the header is an
            // ordinary row that is found below.
            grid = new C1FlexGrid();
            grid.Rows.Fixed = 0;
            grid.Cols.Fixed = 0;
            Row HeaderRow;

            if (mode == ProdUpoadByEXCELorXMLMode.EXCEL)
            {
                try
                {
                    // The default load is tried first. Any exception leads to one retry with
                    // NoVirtualData, and a second failure throws the format help message.
                    grid.LoadExcel(fileName, FileFlags.None);
                }
                catch (Exception)
                {
                    try
                    {
                        grid.LoadExcel(fileName, FileFlags.NoVirtualData);
                    }
                    catch (Exception)
                    {
                        throw new Exception(string.Format("엑셀파일을 인식할 수 없습니다.\r\n\r\n- Microsoft Excel 97/2003 호환양식 (*.xls) \r\n- Microsoft Excel 2007 양식 (*.xlsx) \r\n- 이상 2가지 포맷만 지원 가능 합니다.\r\n- {0} 에서 읽지 못하지만, EXCEL에서 해당 파일이 정상적으로 열리는 경우에는 \r\n  다른이름으로 저장 > Excel 97-2003 호환양식으로 다시 저장하여 업로드 하십시오.\r\n", Program.a.ss));
                    }
                }
                // An empty sheet yields null, not an exception.
                if (grid.Rows.Count == 0) return null;

                // 첫번째 셀에 데이타가 들어 있는 줄이 제목줄
                HeaderRow = grid.Rows.Cast<Row>().FirstOrDefault(o => !string.IsNullOrEmpty(Convert.ToString(o[0]).Trim()));
                if (HeaderRow == null) return null;

                for (int c = 0; c < grid.Cols.Count; c++)
                {
                    // Captions lose "*" and all spaces before lookup, so "* 상품 명" is looked up as
                    // "상품명".
                    string colName = Convert.ToString(grid[HeaderRow.Index, c]).Replace("*", "").Replace(" ", "").Trim();
                    // The caption is first mapped to a field name. If that fails, the text is
                    // accepted when it is itself a field name of the table.
                    string dbFN = TableDefine.Instance.GetNameR(tableName, colName, false);
                    if (string.IsNullOrEmpty(dbFN))
                    {
                        // 필드명으로 적은 제목도 허용
                        if (TableDefine.Instance.GetNames(tableName).ContainsKey(colName)) dbFN = colName;
                    }
                    // Unknown captions, and any field already used by a column to the left, get
                    // "__unknown{c}". For example, "code" columns at 3 and 7 leave column 3 named
                    // code and column 7 named __unknown7.
                    grid.Cols[c].Name = string.IsNullOrEmpty(dbFN) || grid.Cols.Contains(dbFN) ? string.Format("__unknown{0}", c) : dbFN;
                    // Every column is typed as string, so numbers and dates are read as text.
                    grid.Cols[c].DataType = typeof(string);
                }
            }
            else
            {
                var ds = new DataSet();
                try
                {
                    // Any ReadXml failure is rethrown with the parser's message appended.
                    ds.ReadXml(fileName);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("XML파일을 인식할 수 없습니다. ({0})", ex.Message));
                }
                // 필드 태그가 가장 많이 맞는 테이블이 상품 목록
                DataTable dt = ds.Tables.Cast<DataTable>()
                    .OrderByDescending(t => t.Columns.Cast<DataColumn>().Count(col => !string.IsNullOrEmpty(TableDefine.Instance.GetNameR(tableName, col.ColumnName, true))))
                    .FirstOrDefault();
                // The table with the most field-matching columns wins, and OrderByDescending keeps
                // the earlier table on a tie. No tables, or an empty winner, gives null.
                if (dt == null || dt.Rows.Count == 0) return null;

                grid.Cols.Count = dt.Columns.Count;
                // One extra row is added because row 0 holds the tag names as a header, matching
                // the Excel layout.
                grid.Rows.Count = dt.Rows.Count + 1;
                HeaderRow = grid.Rows[0];
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    string dbFN = TableDefine.Instance.GetNameR(tableName, dt.Columns[c].ColumnName, true);
                    grid[0, c] = dt.Columns[c].ColumnName;
                    grid.Cols[c].Name = string.IsNullOrEmpty(dbFN) || grid.Cols.Contains(dbFN) ? string.Format("__unknown{0}", c) : dbFN;
                    grid.Cols[c].DataType = typeof(string);
                    for (int r = 0; r < dt.Rows.Count; r++)
                        grid[r + 1, c] = Convert.ToString(dt.Rows[r][c]);
                }
            }

            // The upload cannot proceed without a column mapped to "code". The message names that
            // field's caption.
            if (!grid.Cols.Contains("code"))
                throw new Exception(string.Format("첫번째 줄의 제목 중에 \"{0}\" 필드가 존재하지 않습니다.", TableDefine.Instance.GetName(tableName, "code")));

            // 결과 컬럼
            if (!grid.Cols.Contains("error"))
            {
                // The result column is inserted at code's index, so it lands just left of code and
                // pushes code one place right. A file that already has an "error" column, such as
                // a saved result file, reuses it.
                Column resultCol = grid.Cols.Insert(grid.Cols["code"].Index);
                resultCol.Name = "error";
                resultCol.Caption = "결과";
                resultCol.DataType = typeof(string);
            }
            // The caption is written into the header row itself, so the saved result file shows
            // it.
            HeaderRow["error"] = "결과";

            // Only rows below the header with a non-blank code are returned. Blank-code rows stay
            // in the grid and in the result file, but are not processed.
            var rows = grid.Rows.Cast<Row>().Where(o => o.Index > HeaderRow.Index && !string.IsNullOrEmpty(Convert.ToString(o["code"]).Trim())).ToList();
            if (rows.Count == 0) return null;
            return rows;
        }

        /// <summary>
        /// 결과(그리드)를 임시 엑셀 파일로 저장하고 ResultFileName에 남긴다.
        /// </summary>
        void SaveProdGrid()
        {
            // Nothing is written before initProdGird has run or after Dispose.
            if (grid == null) return;
            string FName2 = AppUtils.GetTempFileName("xls");
            grid.SaveExcel(FName2, FileFlags.ColumnNames | FileFlags.UnFormatted);
            // ResultFileName is null if no file appeared at the temporary path.
            ResultFileName = File.Exists(FName2) ? FName2 : null;
        }

        public void Dispose()
        {
            // Any exception during cleanup is swallowed. The references are still nulled
            // afterward, so a second Dispose skips the grid, the data sets and the connection.
            try
            {
                if (grid != null) grid.Dispose();
                if (CategoryDataSet != null) CategoryDataSet.Dispose();
                if (ESMMatchDataSet != null) ESMMatchDataSet.Dispose();
                if (_m != null) _m.Dispose();
                _md5.Dispose();
            }
            catch { }
            grid = null;
            CategoryDataSet = null;
            ESMMatchDataSet = null;
            _m = null;
        }
    }

    /// <summary>
    /// 여러 작업 스레드가 같이 쓰는 카운터/목록 보호용 구간 잠금
    /// </summary>
    public class SpinLock
    {
        /// <summary>
        /// All callers share the lock through this private object.
        /// </summary>
        readonly object sync = new object();

        public void enterSection()
        {
            // This blocks until the lock is free. The same thread may enter again, and each enter
            // must be matched by leaveSection.
            System.Threading.Monitor.Enter(sync);
        }

        public void leaveSection()
        {
            // Monitor.Exit throws SynchronizationLockException if the calling thread does not hold
            // the lock, so leaveSection must run on the thread that entered.
            System.Threading.Monitor.Exit(sync);
        }
    }
}
