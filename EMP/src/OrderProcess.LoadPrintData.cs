/*
 * Turns a list of keys into grouped print rows: each key is expanded by
 * EMP_PZ_PaperGroup.GetQooCutPrint into one group of rows, and every row is then stamped with
 * group numbering, page fields and totals taken across all groups. The groups are returned, or the
 * integer 0 after a notification when there are none, so callers of the dynamic result must handle
 * both shapes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Data;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Diagnostics.Eventing.Reader;
using System.Data.SqlClient;
using System.Dynamic;
using System.Timers;
using C1.Win.C1FlexGrid;
using System.Linq.Expressions;
using System.Collections.Concurrent;
using Newtonsoft.Json;
using C1.Win.C1Input;
using static EMP.FormEMPPrintOrderV2;
using Yogesh.Extensions;
using MoreLinq;

namespace EMP
{
    public partial class OrderProcess
    {

        public enum ChangeStateTypeList
        {
            normal = 0,
            Delivno = 1,
            ErpOrder = 2,
            ErpSale = 3,
            sendWMS = 4
        }


        #region === LoadPrintData
        public dynamic LoadPrintData(List<string> ls, EMP_PZ_PaperGroup fen)
        {


            var idxQoo10 = 0;
            var idxQoo102 = 0;
            // grr2 is built once, so Count(), SelectMany and ForEach below all work on the same
            // rows that are returned.
            var grr2 = ls.Select((o, n) =>
            {
                return EMP_PZ_PaperGroup.GetQooCutPrint(o, ls.Count(), fen);
            }).ToList();

            // Empty only when ls is empty, because each key yields one group.
            if (grr2.Count() == 0)
            {
                DM.ShowNotification("다시 시도해 바랍니다 (" + ls.Count() + ")", isSuccess: false);
                return 0;
            }

            // A lazy flat view over every row of every group, so the sums below cover the whole
            // print job, not just the current group.
            var grr = grr2.SelectMany(o => o);

            var idx = 0;
            var idxQoo103 = 0;
            grr2.ForEach(o =>
            {
                idx++;
                idxQoo103++;
                o.ForEach(o2 =>
                {

                    if (Convert.ToString(fen.FormInfo["paper_name"]).Contains("C1Q"))
                    {
                        //Count 8이면.. 그룹을 하나 더 만들어줌. ㅋㅋㅋ

                        if (idxQoo102 % 8 == 0) idxQoo10++;
                        o2["group_number"] = string.Format("{0}_{1}", o2["group_number"], idxQoo10);
                        idxQoo102++;

                    }
                    else if (fen.UseMultiPagePrint)
                    {
                        // The suffix is the 1-based group index, so each group prints as its own
                        // page.
                        o2["group_number"] = string.Format("{0}_{1}", o2["group_number"], idx);
                        
                    }

                    o2["record_per_page"] = fen.MaxPerGroup;
                    o2["record_page_total"] = grr2.Count();
                    o2["record_page"] = idx;

                    if (grr.ToArray().First()["PRICE"].ToString() == "비공개" && AppData.User.UserID == "sampleuser")
                    {
                        grr.ToArray().First()["PRICE"] = 0;
                    }
                    else
                    {
                        o2["sum_price_total"] = grr.Sum((ox) => Convert.ToDouble(ox["price"]));
                    }
                    o2["sum_qty_total"] = grr.Sum((ox) => Convert.ToInt32(ox["count"]));
                    o2["sum_items_total"] = grr.Count();
                    o2["sum_pname_full"] = string.Join("\r\n", grr.Select((ox) => Convert.ToString(ox["pname_full"])).ToArray());
                    o2["sum_popt"] = string.Join("\r\n", grr.Select((ox) => Convert.ToString(ox["popt"])).ToArray());

                    // The item count covers all groups, but the quantity sums only the current
                    // group o.
                    o2["TotalSumStr"] = string.Format("Toatl Order : {0}/Total Qty : {1}", o2["sum_items_total"],
                        o.Sum((ox) => Convert.ToInt32(ox["count"])));

                    // idxQoo10 only advances on C1Q paper, so other papers show page 0; a 10-row
                    // group gives ceil(10/8) = 2 pages.
                    o2["PagingStr"] = string.Format("Page {0} of {1}", idxQoo10, Math.Ceiling(o.Count() / 8.00));
                    // For example, the third group gets today's yyMMdd followed by "-0003".
                    o2["DeliveryNo"] = DateTime.Now.ToString("yyMMdd") + "-" + idxQoo103.ToString("0000");
                    o2["numSeq"] = idxQoo102;

                });
            });

            return grr2;
        }
        #endregion

    }
}
