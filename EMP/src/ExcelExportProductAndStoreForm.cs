using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using CommonLib;
using CommonData;
using EMP.Ext;
using System.IO;
using System.Reflection;
using EMP.TOrder;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

namespace EMP
{
    class ExcelExportProductAndStoreForm : MakeExcelForm
    {
        /// <summary>
        /// Holds one exported row as key/value pairs. The key order fixes the Excel column order:
        /// entry 0 goes to column B, entry 15 to column Q.
        /// </summary>
        public class ProductAndStore
        {
            public List<KeyVal<string,string>> productAndStore;
            public ProductAndStore()
            {
                productAndStore = new List<KeyVal<string, string>>()
                {
                  new KeyVal<string, string>("master_code","")
                 ,new KeyVal<string, string>("pname","")
                 ,new KeyVal<string, string>("site_code","")
                 ,new KeyVal<string, string>("site_id","")
                 ,new KeyVal<string, string>("ocnt","")
                 ,new KeyVal<string, string>("scnt","")
                 ,new KeyVal<string, string>("sprice","")
                 ,new KeyVal<string, string>("rcnt","")
                 ,new KeyVal<string, string>("rprice","")
                 ,new KeyVal<string, string>("ccnt","")
                 ,new KeyVal<string, string>("cprice","")
                 ,new KeyVal<string, string>("wprice1","")
                 ,new KeyVal<string, string>("wprice","")
                 ,new KeyVal<string, string>("real_price1","")
                 ,new KeyVal<string, string>("mscnt","")
                 ,new KeyVal<string, string>("pcustomer","")
                };
            }


            /// <summary>
            /// Returns null for a key not in the list, so callers that assign .val on the result
            /// throw NullReferenceException for any unknown token.
            /// </summary>
            public KeyVal<string, string> findToken(string token)
            {
                return productAndStore.Find(o => o.key == token);
            }

            public int Count()
            {
                return productAndStore.Count();
            }
        }
        public class ProductInformation
        {
            private TabStatsGrid mRefTabStatsgrid;
            public List<Prodeuct> mProducts;
            public ProductInformation(TabStatsGrid othGrid)
            {
                mProducts = new List<Prodeuct>();
                mRefTabStatsgrid = othGrid;
            }

            /// <summary>
            /// Builds the grand-total entry from the grid's last row. Every token must be one of
            /// the ProductAndStore keys.
            /// </summary>
            public void addGridRowToTotalData(Row othGrid, List<String> Tokens)
            {
                Prodeuct ele = new Prodeuct();
                var master_code = othGrid["master_code"].ToString();
                foreach (var token in Tokens)
                {
                    ele.productSarmary.findToken(token).val = othGrid[token].ToString();
                }
                mProducts.Add(ele);
            }

            /// <summary>
            /// Adds one product: summary values from the grid row, then one detail row per sales
            /// site from a separate query per product.
            /// </summary>
            public void addGridRowToData(Row othGrid, List<String> mainTokens, List<String> subTokens)
            {
                Prodeuct ele = new Prodeuct();
                var master_code = othGrid["master_code"].ToString();

                foreach (var token in mainTokens)
                {
                    ele.productSarmary.findToken(token).val = othGrid[token].ToString();
                }
                // An empty customer is shown as "자체".
                if(ele.productSarmary.findToken("pcustomer").val == "")
                {
                    ele.productSarmary.findToken("pcustomer").val = "자체";
                }

                // One database round trip per product row, so export time grows with the number of
                // grid rows.
                string sql = mRefTabStatsgrid.GetStatsSQLProdQuery(StatsType.상품판매처별, master_code);
                foreach (DataRow row in getDataTableMysqlQueryExcute(sql).Rows)
                {
                    ProductAndStore storeEle = new ProductAndStore();
                    foreach (var token in subTokens)
                    {
                        // Tokens from "newOrder" onward are never copied, so list the wanted
                        // columns before it in mSubTokens.
                        if(token=="newOrder")
                        {
                            break;
                        }
                        // site_code is stored as the site's display name, not the raw code.
                        var val = token == "site_code" ? AppData.GetSiteName(row[token].ToString()) : row[token].ToString();
                        storeEle.findToken(token).val = val;
                    }
                    ele.productDetail.Add(storeEle);
                }
                mProducts.Add(ele);
            }


            /// <summary>
            /// The DataSet outlives the connection, which is disposed before the first table is
            /// returned.
            /// </summary>
            private DataTable getDataTableMysqlQueryExcute(string sql)
            {
                DataSet ds;
                using (BeatMysql mysqlLocal = new BeatMysql(AppData.User.UserConn, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError)))
                {
                    ds = mysqlLocal.GetDataSet(sql, AppData.TB_Order);
                }
                ds.AcceptChanges();
                return ds.Tables[0];
            }

        }

        public class Prodeuct
        {
            public ProductAndStore productSarmary;
            public List<ProductAndStore> productDetail;
            public Prodeuct()
            {
                productSarmary = new ProductAndStore();
                productDetail = new List<ProductAndStore>();
            }
        }

        public ProductInformation productImformation;
        public List<string> mMainTokens;
        public List<String> mSubTokens;

        public ExcelExportProductAndStoreForm(TabStatsGrid othTab)
        {
            productImformation = new ProductInformation(othTab);
        }

        /// <summary>
        /// Grid row 0 and the last row are skipped here. The last row is added separately, so the
        /// totals entry is always the final element of mProducts, and makeExcel depends on that.
        /// </summary>
        public override void bg1_DoWork(object sender, DoWorkEventArgs e)
        {
            bg1.ReportProgress(10);

            for (int i = 1; i < grid.Rows.Count-1; i++)
            {
                productImformation.addGridRowToData(grid.Rows[i], mMainTokens, mSubTokens);
            }
            bg1.ReportProgress(30);
            var summaryTokens = new string[] {"pname","ocnt","scnt","sprice","rcnt","rprice","ccnt","cprice","wprice1","wprice","real_price1" };
            List<String> products = summaryTokens.ToList();
            productImformation.addGridRowToTotalData(grid.Rows[grid.Rows.Count-1], products);
            bg1.ReportProgress(45);
            makeExcel();
            bg1.ReportProgress(90);
        }

        public static Color TOPLEFT_COLER = Color.FromArgb(221, 223, 226);
        public static Color BUTTIN_COLER = Color.FromArgb(204, 204, 255);

        static string alphaMapping = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// Sheet layout: row 1 is the header, column A holds sequence numbers, and data starts at
        /// column B. The Interop Cells indices are 1-based.
        /// </summary>
        private void makeExcel()
        {
            string savePath = AppUtils.GetTempFileName("xls");
            try
            {
                Excel.Application app = new Excel.ApplicationClass();
                Excel._Workbook workbook = app.Workbooks.Add(Missing.Value);
                Excel._Worksheet sheet = (Excel._Worksheet)workbook.ActiveSheet;

                app.Visible = false;
                app.UserControl = false;

                ProductAndStore products = new ProductAndStore();
                //column
                for (int index = 0; index < products.productAndStore.Count; index++)
                {
                    sheet.Cells[1, index + 2] = products.productAndStore[index].key.GetStatsProductAndStoreName();
                }
                int rowIndex = 2;
                // Stops before the last element, because that is the totals entry printed after
                // this loop.
                for (int pro_i = 0; pro_i < productImformation.mProducts.Count() - 1; pro_i++)
                {
                    sheet.Cells[rowIndex, 1] = (pro_i + 1).ToString();
                    ExcelDataPrint(sheet, productImformation.mProducts[pro_i].productSarmary.productAndStore, rowIndex);
                    rowIndex++;
                    for (int pro_sub_i = 0; pro_sub_i < productImformation.mProducts[pro_i].productDetail.Count; pro_sub_i++)
                    {
                        ExcelDataPrint(sheet, productImformation.mProducts[pro_i].productDetail[pro_sub_i].productAndStore, rowIndex);
                        rowIndex++;
                    }
                }
                // The totals row is numbered one past the last product. Three products give 1..3
                // and then 4.
                sheet.Cells[rowIndex, 1] = productImformation.mProducts.Count();

                //Exporting Summary
                var last_index = productImformation.mProducts.Count()-1;
                ExcelDataPrint(sheet, productImformation.mProducts[last_index].productSarmary.productAndStore, rowIndex);
                
                var rangeHeaderString1 = "A1";
                // Index 16 in alphaMapping is "Q", the last data column for 16 keys. More than 25
                // keys would index past "Z" and throw.
                var rangeHeaderString2 = AlphaNumberToAlpha(products.productAndStore.Count) + "1";
                ExcelRangeColerSet(sheet.get_Range(rangeHeaderString1, rangeHeaderString2), TOPLEFT_COLER);

                var rangeTopString1 = "A1";
                // Column A is shaded from the header down through the totals row.
                var rangeTopString2 = "A" + rowIndex;
                ExcelRangeColerSet(sheet.get_Range(rangeTopString1, rangeTopString2), TOPLEFT_COLER);

                // Shades only the totals row's data cells, B through the last data column.
                var rangeTopString3 = "B" + rowIndex;
                var rangeTopString4 = AlphaNumberToAlpha(products.productAndStore.Count) + rowIndex;
                ExcelRangeColerSet(sheet.get_Range(rangeTopString3, rangeTopString4), BUTTIN_COLER);


                sheet.Columns.AutoFit();
                sheet.UsedRange.Font.Size = 9;

                bg1.ReportProgress(80);
                // The workbook is first written to a temporary .xls file in Excel 95 format.
                workbook.SaveAs(savePath, Excel.XlFileFormat.xlExcel7, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // 엑셀프로그램 종료             
                workbook.Close(Type.Missing, Type.Missing, Type.Missing);
                app.Quit();
            }
            catch (Exception ex)
            {
                throw;
            }

            // File.Copy without overwrite throws if the target exists, so the old file is deleted
            // first. Delete does not throw when the file is absent.
            File.Delete(SaveFileName);
            File.Copy(savePath, SaveFileName);
            File.Delete(savePath);

        }

        void ExcelRangeColerSet(Excel.Range range,Color coler)
        {
            range.Interior.Color = ColorTranslator.ToOle(coler);
        }

        void ExcelDataPrint(Excel._Worksheet sheet, List<KeyVal<string, string>> other, int row)
        {
            for (int index = 0; index < other.Count(); index++)
            {
                sheet.Cells[row, index + 2] = other[index].val;
            }
        }

        /// <summary>
        /// Maps a 0-based index to a single column letter (0 → "A"). Only covers A..Z.
        /// </summary>
        private static string AlphaNumberToAlpha(int order)
        {
            return alphaMapping[order].ToString();
        }
    }
}
