/*
 * Opens the main window's product tab and runs a code multi-search for the given product codes on
 * the main window through InvokeAsync.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 상품 탭 멀티검색 띄우기 (주문 새창 멀티검색의 상품 쪽)
    /// </summary>
    public sealed partial class AppData
    {
        /// <summary>
        /// 상품코드들로 상품 탭을 열어 멀티검색한다
        /// </summary>
        public static void ShowProdMultiSearchWindow(string[] codes)
        {
            // Nothing happens without codes or before the main window exists.
            if (codes == null || codes.Length == 0 || Program.mf == null) return;
            Program.mf.ShowTab("prod");
            Program.mf.InvokeAsync(c =>
            {
                try
                {
                    var tab = c.tabProd1;
                    if (tab == null) return;
                    tab.MultiSearchType = "code";
                    // Empty and repeated codes are removed, with one code per line. For example,
                    // ["A", "", "A", "B"] becomes "A\r\nB".
                    tab.MultiSearchTextBox.Text = string.Join("\r\n", codes.Where(o => !string.IsNullOrEmpty(o)).Distinct().ToArray());
                    tab.MultiSearch();
                    // The grid is refreshed after MultiSearch, so it shows the new search.
                    tab.RefreshGrid();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "상품 멀티검색", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
        }
    }
}
