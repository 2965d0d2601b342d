/*
 * Edits a product's option settings: an option type from four radio buttons, a combined (SM) or
 * independent (SS) select layout, three name/value text-box pairs, and three child grids.
 * SetLoaded records the loaded type, select kind and serialized name/value data in the loaded*
 * fields, which HasChanges compares against. SaveData saves the grid for the chosen type and then
 * moves the loaded* fields to the current state. ShowPanels switches panel visibility whenever a
 * radio button changes. makeBt_Click expands the comma lists into every combination and appends
 * them as rows to the current select grid.
 */
using CommonData;
using CommonLib;
using EMP.Common.Detail;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EMP.VelnoVel.Detail.Panels
{
    /// <summary>
    /// 기본(국내) 옵션 패널. 옵션타입 NONE(사용안함) / SELECT(선택형) / INPUT(입력형) / MIX(선택형+입력형).
    /// 선택형은 조합형(SM, TabProdOpt1) 또는 독립형(SS, TabProdOpt4), 입력형은 TabProdOpt2 로 편집한다.
    /// opt_data 는 옵션구분명/옵션값 입력칸(optName1~3, optContent1~3)을 직렬화한 값이다.
    /// </summary>
    public partial class TabProdDefaultOpt : UserControl
    {
        BeatMysql _m;
        public BeatMysql m { get { return _m; } set { _m = value; } }
        public Control ParentControl { get; set; }
        public string CurrentCode { get; set; }

        TabOPTGridMode _gridMode = TabOPTGridMode.일반용;
        /// <summary>
        /// Setting the mode passes it to all three child grids.
        /// </summary>
        public TabOPTGridMode tabOPTGridMode
        {
            get { return _gridMode; }
            set
            {
                _gridMode = value;
                opt1.SetGridMode(value);
                opt4.SetGridMode(value);
                opt2.SetGridMode(value);
            }
        }

        bool _isInsertMode = true;
        /// <summary>
        /// Setting this also copies the value to opt4; opt1 and opt2 are not updated.
        /// </summary>
        public bool isInsertMode { get { return _isInsertMode; } set { _isInsertMode = value; opt4.isInsertMode = value; } }

        /// <summary>
        /// These snapshot fields come from the last load or save.
        /// </summary>
        string loadedType = "NONE";
        string loadedSelect = "";
        string loadedData = "";

        RadioButton typeNone, typeSelect, typeInput, typeMix, selSM, selSS;
        TextBox optName1, optName2, optName3, optContent1, optContent2, optContent3;
        TabProdOpt1 opt1;
        TabProdOpt4 opt4;
        TabProdOpt2 opt2;
        Panel selectPanel;

        public TabProdDefaultOpt()
        {
            InitializeComponent();
            // Before any load, the type is NONE and the layout is SM, so ShowPanels hides every
            // grid panel.
            typeNone.Checked = true;
            selSM.Checked = true;
            ShowPanels();
        }

        /// <summary>
        /// A new array is built on each access; index 0–2 maps to optName1–3 (and optContent1–3
        /// below).
        /// </summary>
        TextBox[] NameBoxes { get { return new[] { optName1, optName2, optName3 }; } }
        TextBox[] ContentBoxes { get { return new[] { optContent1, optContent2, optContent3 }; } }

        /// <summary>
        /// 옵션 불러오기 (siteIdData: 판매처별 옵션일 때)
        /// </summary>
        public void LoadData(string code, string opt_type, string opt_data, string opt_type_select, SiteIdData siteIdData)
        {
            // Both load methods first set the radios and text boxes through SetLoaded, then have
            // the child grids read their tables.
            SetLoaded(code, opt_type, opt_data, opt_type_select);
            opt1.LoadData(code, siteIdData);
            opt4.LoadData(code, siteIdData);
            opt2.LoadData(code, siteIdData);
        }

        /// <summary>
        /// 옵션 불러오기 (옵션 표를 다른 경로(LoadData2)로 읽는 경우)
        /// </summary>
        public void LoadOptData2(string opt_type, string code, string opt_data, string opt_type_select)
        {
            SetLoaded(code, opt_type, opt_data, opt_type_select);
            opt1.LoadData2(code);
            opt4.LoadData2(code);
            // opt2 uses its ordinary LoadData on this path as well.
            opt2.LoadData(code);
        }

        void SetLoaded(string code, string opt_type, string opt_data, string opt_type_select)
        {
            CurrentCode = code;
            // A null or empty type is treated as NONE.
            loadedType = string.IsNullOrEmpty(opt_type) ? "NONE" : opt_type;
            loadedSelect = opt_type_select ?? "";
            loadedData = opt_data ?? "";

            typeNone.Checked = loadedType == "NONE";
            typeSelect.Checked = loadedType == "SELECT";
            typeInput.Checked = loadedType == "INPUT";
            typeMix.Checked = loadedType == "MIX";
            selSS.Checked = loadedSelect == "SS";
            // Any select value other than "SS", including "", checks selSM.
            selSM.Checked = loadedSelect != "SS";

            // A key missing from the parsed data leaves its box empty.
            var data = ParseOptData(loadedData);
            for (int i = 0; i < 3; i++)
            {
                NameBoxes[i].Text = data.ContainsKey("optName" + (i + 1)) ? data["optName" + (i + 1)] : "";
                ContentBoxes[i].Text = data.ContainsKey("optContent" + (i + 1)) ? data["optContent" + (i + 1)] : "";
            }
            // Changing Checked already triggers ShowPanels. This call covers loads where no radio
            // button actually changed.
            ShowPanels();
        }

        static Dictionary<string, string> ParseOptData(string opt_data)
        {
            var result = new Dictionary<string, string>();
            // Empty input gives an empty dictionary. A deserialize failure or a non-Hashtable
            // result also ends in the catch and gives an empty one.
            if (string.IsNullOrEmpty(opt_data)) return result;
            try
            {
                var table = (Hashtable)new Serializer().Deserialize(opt_data);
                foreach (DictionaryEntry kv in table)
                    result[Convert.ToString(kv.Key)] = Convert.ToString(kv.Value);
            }
            catch { }
            return result;
        }

        public string selectOptType()
        {
            if (typeSelect.Checked) return "SELECT";
            if (typeInput.Checked) return "INPUT";
            if (typeMix.Checked) return "MIX";
            // Falls back to NONE when none of the other three radios is checked.
            return "NONE";
        }

        public string opt_type_select()
        {
            // "SS" or "SM" is returned only for SELECT or MIX; any other type gives "".
            return typeSelect.Checked || typeMix.Checked ? (selSS.Checked ? "SS" : "SM") : "";
        }

        public bool isChecked(string opt_type)
        {
            return selectOptType() == opt_type;
        }

        /// <summary>
        /// 옵션구분명/옵션값 입력칸
        /// </summary>
        public Dictionary<string, string> getOptDataTitle()
        {
            var d = new Dictionary<string, string>();
            for (int i = 0; i < 3; i++)
            {
                // Keys are optName1–3 and optContent1–3 with trimmed text, the same keys
                // ParseOptData reads back.
                d["optName" + (i + 1)] = NameBoxes[i].Text.Trim();
                d["optContent" + (i + 1)] = ContentBoxes[i].Text.Trim();
            }
            return d;
        }

        public string selectOptData()
        {
            // Values are boxed to object before serialization.
            var newData = getOptDataTitle().ToDictionary(o => o.Key, o => (object)o.Value);
            return new Serializer().Serialize(newData);
        }

        /// <summary>
        /// 조합형 옵션 행 (opt1~3, price, stock ...)
        /// </summary>
        public List<Dictionary<string, string>> getOptData()
        {
            var list = new List<Dictionary<string, string>>();
            // The grid is chosen by the current SM/SS radio, not by option type. Deleted rows are
            // skipped, and every column value becomes a string.
            var table = selSS.Checked ? opt4.ds : opt1.ds;
            if (table == null || table.Tables.Count == 0) return list;
            foreach (DataRow r in table.Tables[0].Rows)
            {
                if (r.RowState == DataRowState.Deleted) continue;
                list.Add(table.Tables[0].Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => Convert.ToString(r[c])));
            }
            return list;
        }

        /// <summary>
        /// 구분별 변경 여부. opt_type: NONE / SELECT / OPTIMAGE / INPUT, select_sm: SM / SS
        /// </summary>
        public bool HasChanges(string opt_type, string select_sm)
        {
            switch (opt_type)
            {
                case "NONE":
                    // Changed if the type radio differs from the loaded type, or if a type is
                    // chosen and the serialized name/value data differs from loadedData. Nothing
                    // loaded with all boxes blank does not count as a change.
                    return !isChecked(loadedType) || (selectOptType() != "NONE" && selectOptData() != loadedData && !(string.IsNullOrEmpty(loadedData) && getOptDataTitle().Values.All(string.IsNullOrEmpty)));
                case "SELECT":
                    {
                        // Changed if the grid picked by select_sm has pending DataSet changes or
                        // is in edit mode, or if the select kind differs from the loaded one.
                        var opt = select_sm == "SS" ? (UserControl)opt4 : opt1;
                        var ds = select_sm == "SS" ? opt4.ds : opt1.ds;
                        return (ds != null && ds.HasChanges()) || (select_sm == "SS" ? opt4.Editing : opt1.Editing) || loadedSelect != opt_type_select();
                    }
                case "OPTIMAGE":
                    // For OPTIMAGE, only the Editing state of the chosen grid counts.
                    return select_sm == "SS" ? opt4.Editing : opt1.Editing;
                case "INPUT":
                    // For INPUT, changed if opt2's DataSet has pending changes or opt2.GetChanged
                    // reports true.
                    return (opt2.ds != null && opt2.ds.HasChanges()) || opt2.GetChanged();
            }
            // An unrecognised opt_type always reports no change.
            return false;
        }

        public void SaveData(string code)
        {
            // Saves without seller-specific data.
            SaveData(code, null);
        }

        /// <summary>
        /// 고른 옵션타입의 표를 저장한다 (선택형: 조합형 또는 독립형, 입력형)
        /// </summary>
        public void SaveData(string code, SiteIdData siteIdData)
        {
            CurrentCode = code;
            string type = selectOptType();
            // MIX saves both a select grid and the input grid. Only the currently checked SM or SS
            // grid is saved, and NONE saves no grid.
            if (type == "SELECT" || type == "MIX")
            {
                if (selSS.Checked) opt4.SaveData(code, siteIdData);
                else opt1.SaveData(code, siteIdData);
            }
            if (type == "INPUT" || type == "MIX")
            {
                opt2.SaveData(code, true);
            }
            // The snapshot is updated after saving, so HasChanges compares against what was just
            // saved.
            loadedType = type;
            loadedSelect = opt_type_select();
            loadedData = selectOptData();
        }

        void ShowPanels()
        {
            // MIX shows both the select section and the input grid.
            bool sel = typeSelect.Checked || typeMix.Checked;
            bool inp = typeInput.Checked || typeMix.Checked;
            selectPanel.Visible = sel;
            opt1.Visible = sel && selSM.Checked;
            opt4.Visible = sel && selSS.Checked;
            opt2.Visible = inp;
        }

        /// <summary>
        /// 옵션구분명/옵션값으로 조합 행을 만든다 (옵션값은 , 로 구분)
        /// </summary>
        private void makeBt_Click(object sender, EventArgs e)
        {
            var names = NameBoxes.Select(o => o.Text.Trim()).ToArray();
            // Values are split on commas, trimmed, and blanks dropped; "S, M,,L" gives S, M, L.
            var values = ContentBoxes.Select(o => o.Text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(v => v.Trim()).Where(v => v != "").ToArray()).ToArray();
            // Refuses only when every name is empty or every value list is empty.
            if (names.All(string.IsNullOrEmpty) || values.All(v => v.Length == 0))
            {
                MessageBox.Show("최소한 1개이상의 옵션을 입력해 주셔야 조합이 가능 합니다.");
                return;
            }
            // An empty list becomes a single "" so the nested loops still run. Two colours and
            // three sizes with no third option give 6 rows, each with c "". Rows are appended and
            // existing rows are kept.
            var lists = Enumerable.Range(0, 3).Select(i => values[i].Length == 0 ? new[] { "" } : values[i]).ToArray();
            foreach (var a in lists[0])
                foreach (var b in lists[1])
                    foreach (var c in lists[2])
                    {
                        // Rows go to opt4 when SS is checked, otherwise to opt1.
                        if (selSS.Checked) opt4.AddOpt1Row(a, b, c, 0, 0);
                        else opt1.AddOpt1Row(a, b, c, 0, 0);
                    }
        }

        /// <summary>
        /// Only selSM has a CheckedChanged handler. Because selSM and selSS share the selBox
        /// container, choosing selSS unchecks selSM and still runs ShowPanels.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            var typePanel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 28 };
            typeNone = new RadioButton { Text = "옵션사용안함", Tag = "NONE", AutoSize = true };
            typeSelect = new RadioButton { Text = "선택형", Tag = "SELECT", AutoSize = true };
            typeInput = new RadioButton { Text = "입력형", Tag = "INPUT", AutoSize = true };
            typeMix = new RadioButton { Text = "선택형+입력형", Tag = "MIX", AutoSize = true };
            foreach (var r in new[] { typeNone, typeSelect, typeInput, typeMix })
            {
                r.CheckedChanged += (s, e) => ShowPanels();
                typePanel.Controls.Add(r);
            }

            selectPanel = new Panel { Dock = DockStyle.Top, Height = 110 };
            var selBox = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 26 };
            selSM = new RadioButton { Text = "조합형", AutoSize = true };
            selSS = new RadioButton { Text = "독립형", AutoSize = true };
            selSM.CheckedChanged += (s, e) => ShowPanels();
            selBox.Controls.Add(selSM);
            selBox.Controls.Add(selSS);
            var names = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            var boxes = new List<TextBox>();
            for (int i = 1; i <= 3; i++)
            {
                var n = new TextBox { Name = "optName" + i, Width = 150 };
                var c = new TextBox { Name = "optContent" + i, Width = 500 };
                names.Controls.Add(new Label { Text = string.Format("옵션구분{0} / 옵션값(,로 구분)", i), AutoSize = true, Anchor = AnchorStyles.Left }, 0, i - 1);
                names.Controls.Add(n, 1, i - 1);
                names.Controls.Add(c, 2, i - 1);
                boxes.Add(n);
                boxes.Add(c);
            }
            optName1 = boxes[0]; optContent1 = boxes[1]; optName2 = boxes[2]; optContent2 = boxes[3]; optName3 = boxes[4]; optContent3 = boxes[5];
            var makeBt = new Button { Text = "옵션조합", Dock = DockStyle.Right, Width = 80 };
            makeBt.Click += new EventHandler(makeBt_Click);
            selectPanel.Controls.Add(names);
            selectPanel.Controls.Add(makeBt);
            selectPanel.Controls.Add(selBox);

            opt1 = new TabProdOpt1 { Dock = DockStyle.Fill, Name = "tabProdOpt11" };
            opt4 = new TabProdOpt4 { Dock = DockStyle.Fill, Name = "tabProdOpt41" };
            opt2 = new TabProdOpt2 { Dock = DockStyle.Bottom, Height = 120, Name = "tabProdOpt21" };
            opt1.parent = this;

            this.Controls.Add(opt1);
            this.Controls.Add(opt4);
            this.Controls.Add(opt2);
            this.Controls.Add(selectPanel);
            this.Controls.Add(typePanel);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabProdDefaultOpt";
            this.Size = new System.Drawing.Size(1006, 416);
            this.ResumeLayout(false);
        }
    }
}
