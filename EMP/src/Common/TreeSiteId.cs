/*
 * A user control that shows the user's mall sites as a two-level tree and reports which site the
 * user picked. RefreshData builds an XML document with one parent row per site code and one child
 * row per account, filters it by treeViewType, and loads it into beatTreeView1. Selection handlers
 * turn the chosen rows' fullcode values into SiteIdData entries kept in CurSiteIdData and
 * CurSiteIdDataList. Each XML load resets them to a single All entry and raises AfterDataChange.
 * AddMallsChangedEvent ties reloading to AppData.User.MallsChanged, and the designer's Dispose
 * removes that handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using C1.Win.C1FlexGrid;
using CommonData;
using System.Data;

namespace EMP.Common
{
    public partial class TreeSiteId : UserControl
    {
        /// <summary>
        /// Raised from beatTreeView1_SelectionChanged with the tree as sender in Row mode, or from
        /// flex_MouseUp and flex_KeyUp with this control as sender in ListBox mode.
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// Raised only after SetSiteIDMode has parsed the new row, so handlers already see the new
        /// CurSiteIdData.
        /// </summary>
        public event EventHandler SelectionChanging;

        /// <summary>
        /// Raised after every XML load, once SetDefaultVar has set the selection to All.
        /// </summary>
        public event EventHandler AfterDataChange;

        /// <summary>
        /// SetSiteIDMode changes this object in place, while SetSiteIDMode2 and SetDefaultVar
        /// replace it. After either of those two runs, it is the same object as the last entry of
        /// CurSiteIdDataList, so an in-place change also shows up in the list.
        /// </summary>
        public SiteIdData CurSiteIdData;
        /// <summary>
        /// One entry per selected row, in the order the grid lists them. After a load it holds one
        /// All entry.
        /// </summary>
        public List<SiteIdData> CurSiteIdDataList;

        private TreeViewType _treeViewType;
        /// <summary>
        /// The view type picks which mall list is used, how it is filtered, the root caption and
        /// whether the counter column is shown.
        /// </summary>
        public TreeViewType treeViewType
        {
            get { return _treeViewType; }
            set
            {
                _treeViewType = value;
                // Only the multi-select types reload here, after switching the tree to
                // multi-select. For other types the tree stays as it is until RefreshData runs.
                if (((_treeViewType == TreeViewType.MultiSelectALL) ||
                     (_treeViewType == TreeViewType.MultiSelectProd) ||
                     (_treeViewType == TreeViewType.MultiSelectOrder) ||
                     (_treeViewType == TreeViewType.MultiSelectCS) ||
                     (_treeViewType == TreeViewType.MultiSelectBeldaro)))
                {
                    this.beatTreeView1.useMultiSelect = true;
                    RefreshData();
                }
            }
        }

        /// <summary>
        /// Any exception during setup is swallowed, which leaves the control partly set up.
        /// </summary>
        public TreeSiteId()
        {
            try
            {
                // DoubleBuffered is read from a program-wide setting before the child controls are
                // created.
                this.DoubleBuffered = global::EMP.Program.UseDoubleBuffered;
                InitializeComponent();
                CurSiteIdData = new SiteIdData();
                CurSiteIdDataList = new List<SiteIdData>();
                this.beatTreeView1.SetToolbar(false);
                this.beatTreeView1.useDragMoveNode = false;
                this.beatTreeView1.useDrop = false;
                this.beatTreeView1.SetEditing(false);
                // This overrides the designer's useColumnHeader value of true.
                this.beatTreeView1.useColumnHeader = false;
                this.beatTreeView1.useCounterColumn = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each call adds one more MallsChanged handler, while Dispose removes one. Two calls would
        /// make every mall change reload the tree twice.
        /// </summary>
        public void AddMallsChangedEvent()
        {
            try
            {
                AppData.User.MallsChanged += new System.EventHandler(MallsChanged);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads the tree whenever the user's mall list changes, using the current treeViewType.
        /// </summary>
        private void MallsChanged(object sender, System.EventArgs e)
        {
            try
            {
                RefreshData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads treeViewType, so it should run after that property is set. Content, TMContent and
        /// HSShopProd hide the counter column and every other type keeps it.
        /// </summary>
        public void SetInit()
        {
            try
            {
                //treeView 상품,주문,CS는 Count 필요
                if ((this.treeViewType == TreeViewType.Content) || 
                    (this.treeViewType == TreeViewType.TMContent) ||
                    (this.treeViewType == TreeViewType.HSShopProd))
                    this.beatTreeView1.useCounterColumn = false;
                this.beatTreeView1.SetInit();
                // Rebuilds the selection list from whatever rows are selected after the tree's own
                // initialisation.
                SetSiteIDMode2();
            }
            catch
            {
            }
        }

        /// <summary>
        /// flex.Row is the grid's current row index. Any exception from the lookup yields null.
        /// </summary>
        public Row GetCurrentRow()
        {
            try
            {
                return this.beatTreeView1.flex.Rows[this.beatTreeView1.flex.Row];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Parses one row's fullcode into CurSiteIdData but leaves CurSiteIdDataList alone. For
        /// example, "A004/test" gives Site mode with code A004 and id test. "A004" gives Code mode
        /// with an empty id. An empty value or "풀코드" gives All.
        /// </summary>
        public void SetSiteIDMode(int rowIndex)
        {
            try
            {
                string fc = Convert.ToString(this.beatTreeView1.flex.Rows[rowIndex]["fullcode"]);
                if (string.IsNullOrEmpty(fc) || fc.Equals("풀코드"))
                {
                    CurSiteIdData.mode = SiteIdMode.All;
                    CurSiteIdData.site_code = "";
                    CurSiteIdData.site_id = "";
                    return;
                }
                if (fc.Contains("/"))
                {
                    CurSiteIdData.mode = SiteIdMode.Site;
                    // Only the first two segments are used, so "A/B/C" keeps site_id "B".
                    CurSiteIdData.site_code = fc.Split('/')[0];
                    CurSiteIdData.site_id = fc.Split('/')[1];

                }
                else
                {
                    CurSiteIdData.mode = SiteIdMode.Code;
                    CurSiteIdData.site_code = fc;
                    CurSiteIdData.site_id = "";
                }
            }
            catch
            {
                // A bad row index or a missing fullcode column falls back to All.
                CurSiteIdData.mode = SiteIdMode.All;
                CurSiteIdData.site_code = "";
                CurSiteIdData.site_id = "";
            }

        }

        /// <summary>
        /// Exceptions are swallowed, so a failed build leaves the previously loaded tree on screen.
        /// </summary>
        public void RefreshData()
        {
            try
            {
                // Beldaro views list beldaroMalls and every other view lists Malls. ToList copies
                // the sequence so the Order additions below do not touch the user's collection.
                var malls = (_treeViewType == TreeViewType.Beldaro || _treeViewType == TreeViewType.MultiSelectBeldaro) ? AppData.User.beldaroMalls.ToList() : AppData.User.Malls.ToList();
                // Only the Order view adds the A999 malls, as fresh DMall copies, and then one
                // manual-entry site whose flags are all "0". The Order view is never filtered
                // below, so that manual site always appears.
                if (this._treeViewType == TreeViewType.Order)
                {
                    if (AppData.User.A999Malls != null)
                    {
                        AppData.User.A999Malls.ForEach(o =>
                        {
                            malls.Add(new DMall()
                            {
                                Name = o.Name,
                                Code = o.Code,
                                ID = o.ID,
                                ID2 = o.ID2,
                                NickName = o.NickName,
                                AutoOrder = o.AutoOrder,
                                AutoOrderHalf = o.AutoOrderHalf,
                                AutoProd = o.AutoProd,
                                AutoCs = o.AutoCs,
                                AutoGallery = o.AutoGallery,
                                AutoPay = o.AutoPay,
                                AutoPayHalf = o.AutoPayHalf,
                                isErp = o.isErp
                            });
                        });
                    }
                    malls.Add(new DMall()
                    {
                        Name = AppData.ManualSiteName,
                        Code = AppData.ManualSiteCode,
                        ID = AppData.ManualSiteID,
                        ID2 = AppData.ManualSiteID,
                        NickName = AppData.ManualSiteName,
                        AutoOrder = "0",
                        AutoOrderHalf = "0",
                        AutoProd = "0",
                        AutoCs = "0",
                        AutoGallery = "0",
                        AutoPay = "0",
                        AutoPayHalf = "0",
                        isErp = false
                    });
                }
                
                // The query is lazy and runs when the filters or the root element enumerate it.
                // Each group's parent row copies its attributes from the group's first mall.
                // Children are named "NickName(ID2)" with fullcode "Code/ID". For example, two
                // A004 malls with IDs x and y give a parent with fullcode "A004" and children
                // "A004/x" and "A004/y". Groups appear in the order their code first occurs. A
                // null name, code or flag makes XAttribute throw during enumeration.
                var list = from el in malls
                           group el by el.Code into gr
                           select new XElement("row",
                                new XAttribute("name", gr.ToList()[0].Name),
                                new XAttribute("code", gr.ToList()[0].Code),
                                new XAttribute("fullcode", gr.ToList()[0].Code),
                                new XAttribute("autoOrder", gr.ToList()[0].AutoOrder),
                                new XAttribute("autoOrderHalf", gr.ToList()[0].AutoOrderHalf),
                                new XAttribute("autoProd", gr.ToList()[0].AutoProd),
                                new XAttribute("autoCs", gr.ToList()[0].AutoCs),
                                new XAttribute("autoGallery", gr.ToList()[0].AutoGallery),
                                new XAttribute("autoPay", gr.ToList()[0].AutoPay),
                                new XAttribute("autoPayHalf", gr.ToList()[0].AutoPayHalf),
                                from el2 in gr
                                select new XElement("row",
                                    new XAttribute("name", string.Format("{0}({1})", el2.NickName, el2.ID2)),
                                    new XAttribute("code", el2.ID),
                                    new XAttribute("fullcode", string.Format("{0}/{1}", el2.Code, el2.ID))
                                    ));
                // Each branch keeps parent groups whose flag is "1". Any type not named in this
                // chain keeps every group.
                if ((this._treeViewType == TreeViewType.Prod) ||
                    (this._treeViewType == TreeViewType.MultiSelectProd) ||
                    (this._treeViewType == TreeViewType.Content))
                {
                    list = list.Cast<XElement>().Where(o => o.Attribute("autoProd").Value == "1");
                }
                else if (this._treeViewType == TreeViewType.TMContent)
                {
                    // TMContent shows only the B851 group.
                    list = list.Cast<XElement>().Where(o => o.Attribute("code").Value == "B851");
                }
                else if (this._treeViewType == TreeViewType.MultiSelectOrder)
                {
                    list = list.Cast<XElement>().Where(o => o.Attribute("autoOrder").Value == "1");
                }
                else if ((this._treeViewType == TreeViewType.Cs) ||
                    (this._treeViewType == TreeViewType.MultiSelectCS))
                {
                    list = list.Cast<XElement>().Where(o => o.Attribute("autoCs").Value == "1");
                }
                else if (this._treeViewType == TreeViewType.PayBack)
                {
                    // PayBack keeps a group if either the full or the half payment flag is "1".
                    list = list.Cast<XElement>().Where(o => o.Attribute("autoPay").Value == "1" ||
                        o.Attribute("autoPayHalf").Value == "1");
                }
                else if (this._treeViewType == TreeViewType.HSShopProd)
                {
                    // The result must hold both sites, A004 and A112. The first group keeps only
                    // the accounts coded "test" or "beldaro01", and the last group is kept whole.
                    // With only one match, First and Last are the same element, and with none,
                    // First throws and the tree is not reloaded.
                    list = list.Cast<XElement>().Where(o => o.Attribute("code").Value == "A004" || o.Attribute("code").Value == "A112").ToList();
                    var el = list.First();
                    el.Elements().Where(o => o.Attribute("code").Value != "test" && o.Attribute("code").Value != "beldaro01").ToList().ForEach(o => o.Remove());
                    var el2 = list.Last();
                    // XElement equality is by reference, so when both picks are the same group,
                    // Distinct leaves a single copy.
                    list = new XElement[] { el, el2 }.Distinct();
                }

                // The root's empty fullcode makes a root selection parse as All mode. Only the
                // caption depends on the view type.
                var root = new XElement("root",
                    new XAttribute("name", (treeViewType == TreeViewType.Content || treeViewType==TreeViewType.TMContent) ? "기본(공통상세설명)" :  "전체사이트"),
                    new XAttribute("fullcode", ""),
                    list);

                XDocument doc = new XDocument(root);
                doc.Declaration = new XDeclaration("1.0", "UTF-8", "true");
                StringBuilder sb = new StringBuilder();
                // The document is written into the StringBuilder, and that text is what the tree
                // loads.
                doc.Save(new System.IO.StringWriter(sb));
                doc.Document.ToString();
                this.beatTreeView1.LoadDataXmlFromString(sb.ToString(), 2);
            }
            catch
            {
            }
        }

        /// <summary>
        /// In ListBox mode this is skipped, because flex_MouseUp and flex_KeyUp raise
        /// SelectionChanged after rebuilding the whole selection list.
        /// </summary>
        private void beatTreeView1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (beatTreeView1.SelectionMode == SelectionModeEnum.ListBox)
                {
                    return;
                }
                else
                {
                    if (this.SelectionChanged != null)
                    {
                        this.SelectionChanged(sender, EventArgs.Empty);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// In ListBox mode the list is rebuilt on mouse and key release instead, so this handler
        /// does nothing.
        /// </summary>
        private void beatTreeView1_SelectionChanging(object sender, EventArgs e)
        {
            try
            {
                if (beatTreeView1.SelectionMode == SelectionModeEnum.ListBox)
                {
                    return;
                }

                // r1 is the top row of the new range. If e is not a RangeEventArgs, rng is null
                // and the exception is swallowed before SelectionChanging is raised.
                var rng = e as RangeEventArgs;
                this.SetSiteIDMode(rng.NewRange.r1);
                if (this.SelectionChanging != null)
                {
                    this.SelectionChanging(sender, e);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes the table and the two field names straight to the tree. Any failure is ignored.
        /// </summary>
        public void SetCount(DataTable tb, string field, string field2)
        {
            try
            {
                this.beatTreeView1.SetCount(tb, field, field2);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Wired in the designer. Whatever row the tree selects after loading, the state here
        /// becomes a single All entry before subscribers hear AfterDataChange.
        /// </summary>
        private void beatTreeView1_AfterLoadXml(object sender, System.EventArgs e)
        {
            try
            {
                this.SetDefaultVar();

                if (this.AfterDataChange != null)
                {
                    this.AfterDataChange(this, EventArgs.Empty);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// true turns on ListBox multi-row selection and adds the mouse-up and key-up handlers on
        /// each call. false only restores Row mode.
        /// </summary>
        public void SetSelectionMode(bool change)
        {
            try
            {
                if (change)
                {
                    this.beatTreeView1.SelectionMode = SelectionModeEnum.ListBox;
                    this.beatTreeView1.flex.MouseUp += new MouseEventHandler(this.flex_MouseUp);
                    this.beatTreeView1.flex.KeyUp += new KeyEventHandler(this.flex_KeyUp);
                }
                else
                {
                    this.beatTreeView1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the Up and Down arrows rebuild the selection. Other keys leave CurSiteIdDataList as
        /// it was.
        /// </summary>
        private void flex_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Up))
                {
                    this.SetSiteIDMode2();
                    if (this.SelectionChanged != null)
                        this.SelectionChanged(this, EventArgs.Empty);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any mouse button release rebuilds the selection from the grid's selected rows.
        /// </summary>
        private void flex_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.SetSiteIDMode2();
                if (this.SelectionChanged != null)
                    this.SelectionChanged(this, EventArgs.Empty);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds one SiteIdData per selected row, so CurSiteIdData ends as the last selected row's
        /// entry. With no rows selected, the list is empty and CurSiteIdData keeps its old value.
        /// Only an empty fullcode maps to All here.
        /// </summary>
        private void SetSiteIDMode2()
        {
            try
            {
                this.CurSiteIdDataList = new List<SiteIdData>();
                this.beatTreeView1.flex.Rows.Selected.Cast<Row>().ToList().ForEach(o =>
                {
                    CurSiteIdData = new SiteIdData();
                    string fc = Convert.ToString(o["fullcode"]);
                    if (string.IsNullOrEmpty(fc))
                    {
                        CurSiteIdData.mode = SiteIdMode.All;
                        CurSiteIdData.site_code = "";
                        CurSiteIdData.site_id = "";
                        this.CurSiteIdDataList.Add(CurSiteIdData);
                        // This return leaves only the lambda, so the loop carries on with the next
                        // selected row.
                        return;
                    }
                    if (fc.Contains("/"))
                    {
                        CurSiteIdData.mode = SiteIdMode.Site;
                        CurSiteIdData.site_code = fc.Split('/')[0];
                        CurSiteIdData.site_id = fc.Split('/')[1];

                    }
                    else
                    {
                        CurSiteIdData.mode = SiteIdMode.Code;
                        CurSiteIdData.site_code = fc;
                        CurSiteIdData.site_id = "";
                    }
                    this.CurSiteIdDataList.Add(CurSiteIdData);
                });
            }
            catch
            {
                // Any failure during the rebuild falls back to the single All entry.
                this.SetDefaultVar();
            }
        }

        /// <summary>
        /// After this runs, CurSiteIdData and the list's only entry are the same object.
        /// </summary>
        private void SetDefaultVar()
        {
            try
            {
                this.CurSiteIdDataList = new List<SiteIdData>();
                CurSiteIdData = new SiteIdData();
                CurSiteIdData.mode = SiteIdMode.All;
                CurSiteIdData.site_code = "";
                CurSiteIdData.site_id = "";
                this.CurSiteIdDataList.Add(CurSiteIdData);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Unlike most members here, this has no try block, so exceptions from the tree reach the
        /// caller.
        /// </summary>
        public string[] GetAllChecked()
        {
            return this.beatTreeView1.GetAllChecked();
        }

        /// <summary>
        /// Like GetAllChecked, this lets any exception from the tree reach the caller.
        /// </summary>
        public void SetAllChecked(string[] codes)
        {
            this.beatTreeView1.SetAllChecked(codes);
        }
    }
}
