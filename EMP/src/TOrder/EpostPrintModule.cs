/*
 * Queues postal parcel waybills as field arrays and prints them through a PrintDocument. Callers
 * add records one at a time with GetPutdata. Each Exec method calls Run, which takes a snapshot
 * and empties the queue under the lock, then draws perPage labels per page with DrawLabel. Because
 * of the snapshot, records added while a job runs go to the next job.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace EMP.Data
{
    /// <summary>
    /// 우체국택배 송장 출력 모듈. GetPutdata 로 송장 한 장씩(칸은 " \u001E " 로 나뉨) 모았다가
    /// ExecPreview(미리보기) / ExecPrint(라벨 한 장에 한 건) / ExecPrint3P(A4 한 장에 세 건) 로 찍고 비운다.
    /// 칸 순서는 TabOrderDHForm.setEpostDatas 가 만드는 대로: 0 보내는분, 1 전화, 3 우편번호, 4~5 주소, 6 받는분,
    /// 7 전화, 8 휴대폰, 9 우편번호, 11 주소, 12 무게, 13 부피, 14 금액, 15 거래조건, 16 송장번호, 17 내용($ 로 나뉨), 19 배송메세지.
    /// </summary>
    public static class EpostPrintModule
    {
        private static readonly List<string[]> records = new List<string[]>();
        private static readonly object locker = new object();

        public static int Count { get { lock (locker) return records.Count; } }

        /// <summary>
        /// 송장 한 건을 더한다
        /// </summary>
        public static void GetPutdata(string record)
        {
            if (string.IsNullOrEmpty(record)) return;
            lock (locker)
            {
                // Each field is trimmed. A null or empty record is dropped, but a short record is
                // kept and its missing fields print as empty.
                records.Add(record.Split(new[] { "\u001E" }, StringSplitOptions.None).Select(o => o.Trim()).ToArray());
            }
        }

        public static void ExecPreview()
        {
            Run(1, true);
        }

        public static void ExecPrint()
        {
            Run(1, false);
        }

        /// <summary>
        /// A4 한 장에 세 건씩. copies 는 각 장의 부수.
        /// </summary>
        public static void ExecPrint3P(int copies)
        {
            Run(3, false, Math.Max(1, copies));
        }

        /// <summary>
        /// Indexes past the end read as empty, so short records do not throw here.
        /// </summary>
        private static string F(string[] r, int i)
        {
            return i < r.Length ? r[i] : "";
        }

        private static void Run(int perPage, bool preview, int copies = 1)
        {
            List<string[]> list;
            lock (locker)
            {
                // The queue is cleared before printing, so a cancelled preview or failed print
                // does not restore the records.
                list = records.ToList();
                records.Clear();
            }
            if (list.Count == 0) return;

            int index = 0;
            using (var doc = new PrintDocument())
            {
                doc.DocumentName = "우체국택배 송장";
                if (perPage == 1)
                {
                    // 400 x 600 hundredths of an inch is a 4 x 6 inch label. The three-per-page
                    // layout keeps the printer's default paper.
                    doc.DefaultPageSettings.PaperSize = new PaperSize("epost", 400, 600);
                }
                // ExecPrint3P passes at least 1, and the other two Exec methods pass 1.
                doc.PrinterSettings.Copies = (short)copies;
                // Restarting at BeginPrint lets the preview window print again from the first
                // record.
                doc.BeginPrint += (s, e) => index = 0;
                doc.PrintPage += (s, e) =>
                {
                    var area = e.MarginBounds;
                    // Example: a printable height of 1000 with three labels per page gives 333 per
                    // slot. Each box is 323 high, leaving a 10-unit gap.
                    int h = area.Height / perPage;
                    for (int i = 0; i < perPage && index < list.Count; i++, index++)
                    {
                        DrawLabel(e.Graphics, new Rectangle(area.Left, area.Top + i * h, area.Width, h - 10), list[index]);
                    }
                    // The last page may hold fewer than perPage labels, because the loop stops
                    // when index reaches the end of the list.
                    e.HasMorePages = index < list.Count;
                };

                if (preview)
                {
                    using (var dlg = new PrintPreviewDialog() { Document = doc, Width = 700, Height = 800 })
                    {
                        dlg.ShowDialog();
                    }
                }
                else
                {
                    doc.Print();
                }
            }
        }

        private static void DrawLabel(Graphics g, Rectangle r, string[] rec)
        {
            using (var f = new Font("돋움", 8F))
            using (var b = new Font("돋움", 10F, FontStyle.Bold))
            using (var pen = new Pen(Color.Black, 1))
            {
                g.DrawRectangle(pen, r);
                float y = r.Top + 4;
                float lh = f.GetHeight(g) + 2;
                Action<string, Font> line = (t, font) =>
                {
                    g.DrawString(t, font, Brushes.Black, new RectangleF(r.Left + 6, y, r.Width - 12, font.GetHeight(g) * 2));
                    // Bold lines advance by the bold height plus 4 and regular lines by the
                    // regular height plus 2. Each string is clipped to two lines of its font.
                    y += font == b ? b.GetHeight(g) + 4 : lh;
                };
                line(string.Format("송장번호 {0}", F(rec, 16)), b);
                line(string.Format("받는 분 : {0}  {1} / {2}", F(rec, 6), F(rec, 7), F(rec, 8)), b);
                line(string.Format("({0}) {1}", F(rec, 9), F(rec, 11)), f);
                y += 4;
                line(string.Format("보내는 분 : {0}  {1}", F(rec, 0), F(rec, 1)), f);
                line(string.Format("({0}) {1} {2}", F(rec, 3), F(rec, 4), F(rec, 5)), f);
                // When field 15 equals "16", " (착불)" is added after the amount.
                line(string.Format("무게 {0}  부피 {1}  금액 {2}{3}", F(rec, 12), F(rec, 13), F(rec, 14), F(rec, 15) == "16" ? " (착불)" : ""), f);
                foreach (var item in F(rec, 17).Split('$').Where(o => !string.IsNullOrEmpty(o)))
                {
                    // Content items stop once less than two regular lines of space remain, and the
                    // rest are not printed.
                    if (y > r.Bottom - lh * 2) break;
                    line("· " + item, f);
                }
                if (!string.IsNullOrEmpty(F(rec, 19))) line("배송메세지 : " + F(rec, 19), f);
            }
        }
    }
}
