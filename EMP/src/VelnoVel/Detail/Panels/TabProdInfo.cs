/*
 * Edits up to five product-notice entries, each stored as a JSON object with an infoCode and an
 * infoDetail map from item to text, using one shared code combo and one shared grid. The five tabs
 * only choose which slot of siilData is on screen. Before a tab switch, the changing handler
 * writes the screen back into the current slot. After the switch, setSiilData loads the new slot.
 * The loading flag stops the changing handler from saving while LoadData is rewriting the
 * controls, and siilDataOrg is padded alongside siilData so both lists index the same slots.
 */
using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Command;
using Newtonsoft.Json.Linq;

namespace EMP.VelnoVel.Detail.Panels
{
    /// <summary>
    /// 상품정보제공고시(품목정보) 편집 패널. 품목정보는 5개까지(탭), 각각 {"infoCode":품목코드,"infoDetail":{항목:내용}} JSON.
    /// </summary>
    public partial class TabProdInfo : UserControl
    {
        public BeatMysql m { get; set; }
        public string CurrentCode { get; set; }

        /// <summary>
        /// 탭별 품목정보 JSON (편집중 값)
        /// </summary>
        public List<string> siilData = new List<string>();
        /// <summary>
        /// 불러온 그대로의 품목정보 JSON (변경 확인용)
        /// </summary>
        public List<string> siilDataOrg = new List<string>();

        public C1DockingTab tabSiilData;
        ComboBox infoCode;
        DataGridView detailGrid;
        int currentIndex = 0;
        bool loading = false;

        /// <summary>
        /// 품목코드 (01~38, 20A~20C)
        /// </summary>
        public static string[] InfoCodes
        {
            get
            {
                var list = Enumerable.Range(1, 38).Select(i => i.ToString("00")).ToList();
                // Inserts the lettered codes right after "20", so the sequence runs "19", "20",
                // "20A", "20B", "20C", "21" and ends at "38", giving 41 codes; a new array is
                // built on every read.
                list.InsertRange(list.IndexOf("20") + 1, new[] { "20A", "20B", "20C" });
                return list.ToArray();
            }
        }

        public TabProdInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// index 번째 품목정보를 화면에 보여준다
        /// </summary>
        public void setSiilData(int index, string code, bool isInsertMode)
        {
            // Both lists are padded with empty strings so that index is valid; for example, index
            // 3 on empty lists yields four "" slots.
            CurrentCode = code;
            while (siilData.Count <= index) siilData.Add("");
            while (siilDataOrg.Count <= index) siilDataOrg.Add("");
            currentIndex = index;
            LoadData(siilData[index]);
        }

        /// <summary>
        /// 품목정보 JSON 한 개를 현재 탭에 채운다 (템플릿 불러오기에서도 씀)
        /// </summary>
        public void LoadData(string data)
        {
            loading = true;
            try
            {
                detailGrid.Rows.Clear();
                infoCode.SelectedIndex = -1;
                // An empty slot leaves the controls cleared; the finally block still resets
                // loading.
                if (string.IsNullOrEmpty(data)) return;

                // Malformed JSON throws here, and the catch leaves the cleared controls as they
                // are.
                JObject jo = JObject.Parse(data);
                string code = Convert.ToString(jo["infoCode"]);
                // A code not in InfoCodes leaves no selection, so GetData will return "" for this
                // slot.
                infoCode.SelectedItem = InfoCodes.Contains(code) ? code : null;
                var detail = jo["infoDetail"] as JObject;
                if (detail != null)
                {
                    foreach (var p in detail.Properties())
                        detailGrid.Rows.Add(p.Name, Convert.ToString(p.Value));
                }
            }
            catch { }
            finally
            {
                loading = false;
            }
        }

        /// <summary>
        /// 현재 화면의 품목정보를 JSON 으로 (품목코드가 없으면 "")
        /// </summary>
        public string GetData()
        {
            // Without a selected code, any grid rows are discarded and the slot becomes empty.
            if (infoCode.SelectedItem == null) return "";
            var detail = new JObject();
            foreach (DataGridViewRow r in detailGrid.Rows)
            {
                if (r.IsNewRow) continue;
                string key = Convert.ToString(r.Cells[0].Value).Trim();
                if (string.IsNullOrEmpty(key)) continue;
                // A blank key is dropped, and a repeated key overwrites the earlier one, so the
                // last row wins.
                detail[key] = Convert.ToString(r.Cells[1].Value);
            }
            var jo = new JObject();
            jo["infoCode"] = Convert.ToString(infoCode.SelectedItem);
            jo["infoDetail"] = detail;
            return jo.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// 탭을 옮기기 전(또는 저장 전) 현재 화면 값을 siilData 에 담는다
        /// </summary>
        public void tabSiilData_SelectedIndexChanging(object sender, SelectedIndexChangingEventArgs e)
        {
            if (loading) return;
            while (siilData.Count <= currentIndex) siilData.Add("");
            // Compares against the normalized stored value so that a slot the user did not edit
            // keeps its original string and still matches siilDataOrg; for example, a stored value
            // with extra spaces compacts to the same text that GetData produces.
            string now = GetData();
            // 화면에서 고치지 않은 값은 원래 문자열 그대로 둔다
            if (!string.Equals(Normalize(siilData[currentIndex]), now))
                siilData[currentIndex] = now;
        }

        static string Normalize(string json)
        {
            try
            {
                if (string.IsNullOrEmpty(json)) return "";
                // Compact re-serialization removes whitespace differences, so only content changes
                // compare unequal; unparsable input is returned unchanged, never equals GetData's
                // output and gets overwritten.
                return JObject.Parse(json).ToString(Newtonsoft.Json.Formatting.None);
            }
            catch { return json; }
        }

        private void tabSiilData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selected index of -1 is treated as the first tab.
            setSiilData(tabSiilData.SelectedIndex < 0 ? 0 : tabSiilData.SelectedIndex, CurrentCode, false);
        }

        private void InitializeComponent()
        {
            this.tabSiilData = new C1DockingTab();
            this.infoCode = new ComboBox();
            this.detailGrid = new DataGridView();
            var top = new Panel();
            var label = new Label();
            this.SuspendLayout();

            for (int i = 1; i <= 5; i++)
            {
                var page = new C1DockingTabPage();
                page.Name = "siilTab" + i;
                page.Text = string.Format("품목정보{0}", i);
                this.tabSiilData.TabPages.Add(page);
            }
            this.tabSiilData.Dock = DockStyle.Top;
            this.tabSiilData.Height = 26;
            this.tabSiilData.Name = "tabSiilData";
            this.tabSiilData.SelectedIndexChanging += new SelectedIndexChangingEventHandler(this.tabSiilData_SelectedIndexChanging);
            this.tabSiilData.SelectedIndexChanged += new EventHandler(this.tabSiilData_SelectedIndexChanged);

            label.Text = "상품군(품목코드)";
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(6, 9);
            this.infoCode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.infoCode.Items.AddRange(InfoCodes);
            this.infoCode.Location = new System.Drawing.Point(120, 5);
            this.infoCode.Width = 120;
            this.infoCode.Name = "infoCode";
            top.Controls.Add(label);
            top.Controls.Add(this.infoCode);
            top.Dock = DockStyle.Top;
            top.Height = 32;

            this.detailGrid.Dock = DockStyle.Fill;
            this.detailGrid.Name = "detailGrid";
            this.detailGrid.AllowUserToAddRows = true;
            this.detailGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.detailGrid.Columns.Add("item", "항목");
            this.detailGrid.Columns.Add("value", "내용");

            this.Controls.Add(this.detailGrid);
            this.Controls.Add(top);
            this.Controls.Add(this.tabSiilData);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabProdInfo";
            this.Size = new System.Drawing.Size(1078, 485);
            this.ResumeLayout(false);
        }
    }
}
