/*
 * Shows a result dialog once an Excel upload has finished, provided the result file exists.
 * Depending on the button the user picks, it either opens the file with its associated program or
 * files a 1:1 inquiry with the file attached, then offers to open the inquiry board. It also
 * declares a progress callback delegate and two enums for the upload source and the sheet layout.
 */
using CommonData;
using CommonLib;
using Microsoft.Office.Interop.Excel;
using Renci.SshNet.Messages;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Windows.Forms;
using EMP.VelnoVel.Etc;

namespace EMP.VelnoVel.Excel
{
    public partial class ProdUploadProcess : IDisposable
    {
        /// <summary>
        /// Excel 업로드 종료후 결과창 띄우기 처리
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="totalCount"></param>
        /// <param name="failedCount"></param>
        /// <param name="excelFilePath"></param>
        public static void OpenResultExcelDialog(Form parent, int totalCount, int failedCount, string excelFilePath, DateTime uploadStartTime)
        {
            // Any exception from the dialogs, from starting the process or from registering the
            // inquiry is caught and discarded, so the caller never sees an error.
            try
            {
                // When the file is missing, no dialog appears at all.
                if (System.IO.File.Exists(excelFilePath))
                {
                    using (TabProdResultExcelForm frm = new TabProdResultExcelForm())
                    {
                        frm.ShowDialog();
                        // OK opens the file and Yes starts an inquiry; any other result closes the
                        // dialog with no further action.
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            Process ph = new Process();
                            // With shell execution the file is handed to the program the OS
                            // associates with its extension, rather than being started as an
                            // executable.
                            ph.StartInfo.UseShellExecute = true;
                            ph.StartInfo.FileName = excelFilePath;
                            ph.Start();
                        }
                        else if (frm.DialogResult == DialogResult.Yes)
                        {
                            //1:1 문의저장
                            string qnaTitle = $"{Program.a.ss} 엑셀 업로드 문의({totalCount}건 완료 / {failedCount}건 실패)";
                            // The title carries both counts, for example "(95건 완료 / 5건 실패)". The
                            // content is prefilled with version details and the upload start time,
                            // and the user can edit it before sending.
                            string qnaContent = $"{Program.a.ss} 엑셀 업로드 문의 (파일첨부)\r\n\r\n\r\n버전정보 : {AppData.User.ProgramLabel}\r\n설치버전 : {AppData.Version}\r\n업로드 시간 : {Convert.ToString(uploadStartTime)}";
                            using (AddQnAForm frm1 = new AddQnAForm())
                            {
                                frm1.SetContent(qnaContent);

                                frm1.ShowDialog(parent);
                                if (frm1.DialogResult == DialogResult.OK)
                                {
                                    // The returned string is read three ways. Text beginning with
                                    // the failure prefix is shown as it is. A value that parses to
                                    // 0, such as "0", is treated as a failure. Any other number,
                                    // such as "123", counts as a successful registration.
                                    string err = AppData.AddSystemQnaFile(qnaTitle, frm1.Content, excelFilePath);
                                    if (err.StartsWith("문의글 등록에 실패"))
                                    {
                                        MessageBox.Show(err);
                                        return;
                                    }
                                    else if (AppUtils.getInt(err) == 0)
                                    {
                                        MessageBox.Show("문의글 등록에 실패했습니다.");
                                        return;
                                    }
                                    else //등록완료
                                    {
                                        // Navigation to the inquiry board happens only if the user
                                        // presses OK; Cancel just ends the flow.
                                        if (MessageBox.Show("작업파일을 첨부하여 문의글 등록이 완료되었습니다.\r\n\r\n1:1문의게시판으로 이동하여 확인하시겠습니까?", "1:1문의로 이동", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                                        {
                                            Program.mf.tabHome2.ChangeHomeWeb("7-1", "");
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Reports progress as a percentage, with an optional state object that defaults to null.
        /// </summary>
        public delegate void OnProgressHandler(int percentProgress, object userState = null);

        /// <summary>
        /// Selects whether products come from an XML source (0) or an Excel workbook (1).
        /// </summary>
        public enum ProdUpoadByEXCELorXMLMode
        {
            XML = 0,
            EXCEL = 1
        }
        /// <summary>
        /// Identifies which sheet layout is being uploaded; each value has a fixed integer from 0
        /// to 9.
        /// </summary>
        public enum ProdUpoadType
        {
            /// <summary>
            /// 그룹마스터형식
            /// </summary>
            MASTER = 0,
            /// <summary>
            /// 그룹슬레이브형식
            /// </summary>
            SLAVE = 1,
            /// <summary>
            /// 상품옵션
            /// </summary>
            OPT = 2,
            /// <summary>
            /// 옵션이미지
            /// </summary>
            OPTIMAGE = 3,
            /// <summary>
            /// 웹본문
            /// </summary>
            CONTENT = 4,
            /// <summary>
            /// 상품정보목록
            /// </summary>
            INFO = 5,
            /// <summary>
            /// 큐텐
            /// </summary>
            QOO10MASTER = 6,
            /// <summary>
            /// 엔소고
            /// </summary>
            ENSOGO = 7,
            /// <summary>
            /// 쿠팡(상품전용)
            /// </summary>
            COUPANG = 8,
            /// <summary>
            /// 단일형식
            /// </summary>
            SINGLE = 9
        }
    }
}
