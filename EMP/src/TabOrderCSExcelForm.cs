#region [app] 사용 네임스페이스 목록 - Using Namespace List
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using System.Linq;
using C1.Win.C1FlexGrid;

using CommonLib;
using CommonData;

using EMP.Ext;

#endregion

namespace EMP {
  #region [TabOrderCSExcelForm] 주문CS Excel 다운
  /// <summary>
  /// 주문CS Excel로 다운로드
  /// </summary>
  public partial class TabOrderCSExcelForm : Form{
    #region [0. 객체 선언]
    // 부모 Form
    private Control parent;
    // 작업자
    BackgroundWorker bg1;
    // C1Tooltip
    C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
    // mysql 객체
    BeatMysql _m;
    // mysql DB Connection 객체
    private BeatMysql m {
      get {
        try {
          // The connection is created on first access. Any exception is swallowed and the getter
          // returns null.
          if(_m == null) {
            _m = new BeatMysql(
              AppData.User.UserConn,
              new BeatMysql.MysqlErrorAlert(AppData.ShowServerError)
              );
          }
          return _m;
        }
        catch {
        }
        return null;
      }
    }

    /// <summary>
    /// 저장될 경로 및 파일 이름
    /// </summary>
    public string SaveFileName { get; set; }

    // Form 설정 DB 테이블 명
    //  - &Ext.AppData.TB_ExcelForm  
    string FormTableName = AppData.TB_ExcelForm;
    #endregion

    #region [1. 초기 설정]
    #region ♣ TabOrderCSExcelForm(Control parent)
    /// <summary>
    /// 초기화
    /// </summary>
    /// <param name="parent"></param>
    public TabOrderCSExcelForm(Control parent) {
      // The parent is kept for DoWork, which builds the SQL from it.
      this.parent = parent;
      InitializeComponent();
      this.progressBar1.Visible = false;
    }
    #endregion
    #endregion

    #region [2. DataGrid를 엑셀로 다운로드]
    // Excel 다운로드 클릭
    private void Download_Click(object sender, EventArgs e) {
      string file_ext = "xls";
      string tableName = "주문CS";

      // Placeholder order is date, {3}, table name, extension, giving a name of the form
      // yyyy-MM-dd_{3}_주문CS.xls.
      SaveFileName = string.Format("{0}_{3}_{1}.{2}", DateTime.Now.ToString("yyyy-MM-dd"), tableName, file_ext, Program.a.ss);
      // Spaces and slashes are replaced so the suggested name holds no path separator.
      SaveFileName = SaveFileName.Replace(' ', '_');
      SaveFileName = SaveFileName.Replace('/', '_');

      // file_ext is never empty at this point, so it always stays "xls".
      file_ext = (file_ext != "") ? file_ext : "xls";
      using(SaveFileDialog saveFileDialog1 = new SaveFileDialog()) {
        saveFileDialog1.ShowHelp = false;
        saveFileDialog1.AddExtension = true;
        saveFileDialog1.Filter = string.Format("*.{0}|*.{0}", file_ext);
        try {
          saveFileDialog1.FileName = SaveFileName;
        }
        catch(Exception) {
          // If the suggested name is rejected, a fixed fallback name with the same date and
          // extension is used.
          saveFileDialog1.FileName = string.Format("{0}_OMP(주문CS).{1}", DateTime.Now.ToString("yyyy-MM-dd"), file_ext);
        }
        // If the user cancels the dialog, the UI is left untouched and the worker is never
        // started.
        if(saveFileDialog1.ShowDialog(this) != DialogResult.OK) return;
        SaveFileName = saveFileDialog1.FileName;
      }
      ReadyStart();
      this.bg1.RunWorkerAsync(new object[] { tableName });
    }

    #region ◈ DoWork
    /// <summary>
    /// 조회 자료를 C1FlexGrid에 적재하여 엑셀파일로 다운로드 받는다.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void bg1_DoWork(object sender, DoWorkEventArgs e) {
      // The parent must implement IPrintable, or this cast throws. Any exception raised in DoWork
      // reaches bg1_RunWorkerCompleted as e.Error and is shown there.
      string sql = ((IPrintable)this.parent).GetSQLByGrid(this.RDSel1.Checked);

      #region [a. 쿼리 실행 및 그리드 조작]
      // This local connection is separate from the lazy m property. The using block disposes it
      // even when the query or the save throws.
      using (BeatMysql m = new BeatMysql(
              AppData.User.UserConn,
              new BeatMysql.MysqlErrorAlert(AppData.ShowServerError))) {
        string tableName = (string)((object[])e.Argument)[0];

        bg1.ReportProgress(10);

        #region [조회]
        DataSet ds = m.GetDataSet(sql, "OrderCS_EXCEL");
        bg1.ReportProgress(15);
        #endregion

        #region [ds 커밋]
        // ds 커밋
        ds.AcceptChanges();
        bg1.ReportProgress(30);
        #endregion

        #region [조회 물품명 정보 DataTable]
        DataTable orgTable = ds.Tables[0];
        bg1.ReportProgress(50);
        #endregion

        #region [c. Excel 다운로드를 위한 C1FlexGrid 설정의 모든 Columns 컬럼 길이 조정]
        C1.Win.C1FlexGrid.C1FlexGrid flexGridExcel = new C1.Win.C1FlexGrid.C1FlexGrid();

        // C1FlexGrid 모든 Column 설정
        flexGridExcel.Cols.Count = 0;
        // The grid starts with no columns and a single fixed row. Row 0 holds the captions and
        // data rows start at index 1.
        flexGridExcel.Cols.Fixed = 0;
        flexGridExcel.Rows.Count = 1;
        flexGridExcel.Rows.Fixed = 1;

        // DB table 컬럼명 Column Loop
        foreach (DataColumn dc in orgTable.Columns) {
          // 컬럼명 조회 Method의 return 타입이 다른 Type인지 판단
          // 조회 컬럼 코멘트
          string giveColComment = TableDefine.GetOrderCSName(dc.ColumnName);

          // 다른타입 return의 경우 건너뜀
          if (giveColComment.Equals(TableDefine.NoNameDefault)) continue;

          #region 엑셀 파일 col 생성(일정정리포멧)

          // C1FlexGrid ColumnCollection Count 증가
          flexGridExcel.Cols.Count = flexGridExcel.Cols.Count + 1;

          // C1FlexGrid에 등록된 컬럼의 위치 index 얻기
          int colIdx = flexGridExcel.Cols.Count - 1;

          // Column Grid 등록
          C1.Win.C1FlexGrid.Column colSelText = flexGridExcel.Cols[colIdx];

          // dt 컬럼명
          colSelText.Name = dc.ColumnName;

          // C1FlexGrid 컬럼 텍스트
          colSelText.Caption = giveColComment;

          // C1FlexGrid 컬럼 data타입
          colSelText.DataType = dc.DataType;

          // 컬럼 보이기
          colSelText.Visible = true;

          // 컬럼 기본 너비
          colSelText.Width = 100;

          // 첫번째 행에 컬럼명 타이틀 추가
          flexGridExcel[0, colIdx] = giveColComment;
          #endregion
        }
        // Grid Refresh 하지 않을 경우 일부 컬럼 생략된다.
        flexGridExcel.Refresh();
        bg1.ReportProgress(70);
        #endregion

        #region [d. 엑셀 다운로드를 위한 DataTable 자료 > C1Data 컬럼 row 반복 적재]
        // DataSet 순환
        foreach (DataRow dr in orgTable.Rows) {
          // When cancellation is requested, setting e.Cancel and then throwing ends the loop.
          // RunWorkerCompleted then sees e.Error, shows this message and skips CompleteDownload.
          if(bg1.CancellationPending) {
            e.Cancel = true;
            throw new Exception("작업이 사용자 취소로 인해 중단되었습니다.");
          }

          // 추가할 row 설정
          flexGridExcel.Rows.Count = flexGridExcel.Rows.Count + 1;

          // C1FlexGrid에 등록된 컬럼의 위치 index 얻기
          int rowIdx = flexGridExcel.Rows.Count - 1;

          // row 높이 20 조정
          flexGridExcel.Rows[rowIdx].HeightDisplay = 20;

          // Linq - Column Loop
          flexGridExcel.Cols.Cast<Column>().ToList().ForEach(
            o => {
              // Linq - dataGrid Column 순환하여 조회되는 DataSet의 컬럼과 매핑
              // dataGrid + DataSet 을 Grid에 Row Column 추가
              object val = dr[o.Name];

              // 특수 컬럼 값 변환 처리
              switch (o.Name) {
                // The value is compared with the string "0" only. Any other value, including a
                // boxed numeric 0 or DBNull, is exported as 완료.
                case "cs_ok": val = (val.Equals("0"))? "미완료": "완료"; break;
              }

              // Every grid column was created from an orgTable column name, so dr[o.Name] always
              // resolves. Columns mapped to NoNameDefault never reach this point.
              flexGridExcel[rowIdx, o.Index] = val;
            }
          );
        }
        // 최대 길이로 각 컬럼 길이 조정 처리
        flexGridExcel.AutoSizeCols();
        bg1.ReportProgress(80);
        #endregion

        #region [e. 파일 저장]

        #region [save file]
        // tmep 저장
        string tempFileName = AppUtils.GetTempFileName("xls");
        // The export is written to a temp file first, so the chosen file is replaced only after
        // SaveExcel succeeds. IncludeFixedCells keeps the caption row 0 in the sheet, and the
        // sheet is named after tableName.
        flexGridExcel.SaveExcel(tempFileName, tableName, FileFlags.IncludeFixedCells);

        // real 저장 
        File.Delete(this.SaveFileName);
        // File.Delete does not throw when the target is missing, so this works for both new and
        // existing files.
        File.Copy(tempFileName, this.SaveFileName);

        // temp 삭제
        File.Delete(tempFileName);
      
        bg1.ReportProgress(90);
        #endregion

        #endregion
      }
      #endregion
    }
    #endregion

    #region ◈ bg1_RunWorkerCompleted : 작업 완료됐을 때 처리
    private void bg1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
      // On error, the controls keep the state set by ReadyStart and the open, folder and e-mail
      // buttons stay hidden.
      if(e.Error != null) {
        MessageBox.Show(e.Error.Message, "오류",
          MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      CompleteDownload();  // 작업 완료
    }
    #endregion

    #region ◈ bg1_ProgressChanged : 작업 중 경과 보고 처리
    /// <summary>
    /// 작업 중 경과 보고 처리
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void bg1_ProgressChanged(object sender, ProgressChangedEventArgs e) {
      // The reported values are 10 to 90 and the final 100 comes from CompleteDownload, all within
      // the bar's 0 to 100 range.
      this.progressBar1.Value = e.ProgressPercentage;
    }
    #endregion

    #region [CompleteDownload()] > bg1_RunWorkerCompleted 에서 호출
    /// <summary>
    /// 작업이 완료된 후 UI 처리
    /// </summary>
    void CompleteDownload() {
      // 모든 명령이 작업 완료. 최종 wait 시간
      this.progressBar1.Value = 100;
      this.progressBar1.Visible = false;
      // UI 제어
      this.FormPanel.Enabled = true;
      // Download stays disabled after success, so each dialog produces only one export.
      this.Download.Enabled = false;
      this.Cancel.Enabled = true;
      this.OpenFolder.Visible = true;
      this.OpenFile.Visible = true;
      this.EmailBT.Visible = true;
    }
    #endregion

    #region [ReadyStart()] > Download_Click()에서 호출
    /// <summary>
    /// 엑셀 다운로드(Download) 작업 직전 UI 처리
    /// </summary>
    void ReadyStart() {
      this.FormPanel.Enabled = false;
      this.Download.Enabled = false;
      this.OpenFolder.Visible = false;
      this.OpenFile.Visible = false;
      this.Cancel.Enabled = false;
      this.progressBar1.Value = 0;
      this.progressBar1.Visible = true;
      this.EmailBT.Visible = false;
    }
    #endregion
    #endregion

    #region [3. 저장된 폴더 및 파일 열기]
    // 저장된 폴더 열기 클릭
    private void OpenFolder_Click(object sender, EventArgs e) {
      try {
        // The folder path is quoted so Explorer receives it as one argument even when it contains
        // spaces.
        string folder = Directory.GetParent(SaveFileName).FullName;
        string dir = System.Environment.GetEnvironmentVariable("WINDIR");
        ProcessStartInfo psi = new ProcessStartInfo() {
          FileName = dir + @"\explorer.exe"
          ,
          Arguments = "\"" + folder + "\""
        };
        Process prc = new Process() { StartInfo = psi };
        prc.Start();
      }
      catch(Exception) {
      }
    }

    // 생성된 파일 열기 클릭
    private void OpenFile_Click(object sender, EventArgs e) {
      try {
        // UseShellExecute opens the file with the application associated with its extension.
        // Failures are silently ignored.
        ProcessStartInfo psi = new ProcessStartInfo() {
          UseShellExecute = true
          ,
          FileName = SaveFileName
        };
        Process prc = new Process() { StartInfo = psi };
        prc.Start();
      }
      catch(Exception) {
      }
    }
    #endregion

    #region ◈ 작업창 닫기 처리
    /// <summary>
    /// 다운로드 작업 중 닫을 경우 중단 여부 확인
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TabOSExcelForm_FormClosing(object sender, FormClosingEventArgs e) {
      if (bg1.IsBusy) {
        // If the user confirms, cancellation is requested and the close goes ahead. If the user
        // declines, e.Cancel keeps the dialog open while the worker runs.
        if (AppData.DoConfirm("EXCEL 다운로드 작업중 입니다.\r\n지금 강제로 중단하면 작업중인 내용이 손실 될 수 있습니다.\r\n\r\n중단 하시겠습니까?")) {
          bg1.CancelAsync();
          return;
        }
        e.Cancel = true;
      }
    }
    #endregion

    #region [파일 이메일 보내기]
    // 보내기 클릭
    private void EmailBT_Click(object sender, EventArgs e) {
      // Only the file name goes into the subject and body, while the full path is passed as the
      // attachment.
      string fn = Path.GetFileName(this.SaveFileName);
      using (SendEmailForm sendEmail = new SendEmailForm(null, string.Format("주문 메모 데이터 ({0})", fn), string.Format("주문 메모 데이터 보냅니다. - {0}", fn), this.SaveFileName, null)) {
        sendEmail.ShowDialog(this);
      }
    }
    #endregion

    #region - > 작업창 Dispose 처리
    /// <summary>
    /// 사용된 자원을 모두 반환한다.
    /// virtual Form Dispose(), Form Dispose() 포함
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing) {
      #region <Comment> m.Dispose() 처리
      /* ----------------------------------------------------------
       * m이 다룬 자원 (Connection) 을 Dispose() 처리
       * ----------------------------------------------------------*/
      #endregion
      if (m != null) m.Dispose();

      // Reading m at the top of Dispose creates the instance if it was never used before disposing
      // it.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
  }
  #endregion
}
