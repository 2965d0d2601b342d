using CommonData;
using CommonLib;
using EMP.Common.Detail;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using LORROLIN;

namespace EMP.VelnoVel.Qoo10
{
    public partial class TabProdOptGlobalMain : UserControl
    {
        string CurrentCode;

        public bool isInsertMode { set { } }

        public enum LoadType : int
        {
            kor,
            eng
        }

        public TabProdOptGlobalMain()
        {
            InitializeComponent();
            // This runs after InitializeComponent so the handler can collapse the option fields
            // and hide the site grids before the site panels are configured.
            opt_type1.Checked = true;
            isInsertMode = true;

            // A site panel is configured only when the user's globalList holds its site code: C003
            // for SG, C010 for JP.
            if (AppData.User.globalList.Contains("C003"))
            {
                tabProdOptQoo10_SG.countryViewType = "SG";
                tabProdOptQoo10_SG.currencyViewType = "SGD";
                tabProdOptQoo10_SG.currencyNameViewType = "싱가폴달러";
                tabProdOptQoo10_SG.setDisplay();
                tabProdOptQoo10_SG.site_code = "C003";
                tabProdOptQoo10_SG.Show += new EventHandler(TabProdOptQoo101_Show);
                tabProdOptQoo10_SG.Hide += new EventHandler(TabProdOptQoo101_Hide);
            }

            if (AppData.User.globalList.Contains("C010"))
            {
                tabProdOptQoo10_JP.countryViewType = "JP";
                tabProdOptQoo10_JP.currencyViewType = "JPY";
                tabProdOptQoo10_JP.currencyNameViewType = "엔화";
                tabProdOptQoo10_JP.setDisplay();
                tabProdOptQoo10_JP.site_code = "C010";
                tabProdOptQoo10_JP.Hide += new EventHandler(TabProdOptQoo101_Hide);
                tabProdOptQoo10_JP.Show += new EventHandler(TabProdOptQoo101_Show);
            }

            componentViewType();
        }

        private void componentViewType()
        {
            // With neither site, the second line runs last and leaves SizeRatio at 100.
            if (!AppData.User.globalList.Contains("C003")) { tabProdOptQoo10_SG.Visible = false; c1SplitterPanel1.SizeRatio = 0; }
            if (!AppData.User.globalList.Contains("C010")) { tabProdOptQoo10_JP.Visible = false; c1SplitterPanel1.SizeRatio = 100; }
        }

        private void TabProdOptQoo101_Hide(object sender, EventArgs e)
        {
            if ((sender as TabProdOptQoo10).Name.Equals("tabProdOptQoo101"))
            {
                c1SplitterPanel1.Height = 34;
            }
            else if ((sender as TabProdOptQoo10).Name.Equals("tabProdOptQoo102"))
            {
                c1SplitterPanel2.Height = 34;
            }
        }

        private void TabProdOptQoo101_Show(object sender, EventArgs e)
        {
            if ((sender as TabProdOptQoo10).Name.Equals("tabProdOptQoo101"))
            {
                c1SplitterPanel1.SizeRatio = 50;
            }
        }

        /// <summary>
        /// The Dictionary indexer throws KeyNotFoundException if any of the six keys is absent.
        /// </summary>
        public void setKorOpt(Dictionary<string, string> data)
        {
            optName1.Text = Convert.ToString(data["optName1"]);
            optName2.Text = Convert.ToString(data["optName2"]);
            optName3.Text = Convert.ToString(data["optName3"]);
            optContent1.Text = Convert.ToString(data["optContent1"]);
            optContent2.Text = Convert.ToString(data["optContent2"]);
            optContent3.Text = Convert.ToString(data["optContent3"]);
        }
        /// <summary>
        /// Both radio buttons share this handler, so it runs twice per switch. It reads
        /// opt_type5.Checked rather than the sender, so the last call leaves the layout matching
        /// the final selection.
        /// </summary>
        private void opt_type1_CheckedChanged(object sender, EventArgs e)
        {
            // These items are never toggled here: the headers, the radio buttons themselves, and
            // the third type/name pair, which stays collapsed as set in the designer.
            List<string> list = new List<string>() { "inputGroupHeader1", "inputLabel1", "opt_type_master", "opt_type1", "opt_type5", "Qoo10OptContent3", "Qoo10OptName3" };

            if (opt_type5.Checked)
            {
                foreach (C1.Win.C1InputPanel.InputComponent ctl in c1InputPanel2.Items)
                {
                    if (!list.Contains(ctl.Name))
                    {
                        ctl.Visibility = C1.Win.C1InputPanel.Visibility.Visible;
                    }
                }

                // Every control other than c1InputPanel2, including both site split containers, is
                // shown only while opt_type5 is checked.
                foreach (Control ctl in Controls)
                {
                    if (ctl.Name != c1InputPanel2.Name) { ctl.Visible = true; }
                }
            }
            else
            {
                foreach (C1.Win.C1InputPanel.InputComponent ctl in c1InputPanel2.Items)
                {
                    if (!list.Contains(ctl.Name))
                    {
                        ctl.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
                    }
                }

                foreach (Control ctl in Controls)
                {
                    if (ctl.Name != c1InputPanel2.Name) { ctl.Visible = false; }
                }
            }
        }

        public void LoadData(TabOPTMode TabOPTType, string CurrentCode, string opt_type, string opt_data, string opt_type_select)
        {
            this.CurrentCode = CurrentCode;
            // The serialized text is read only in Qoo10 mode. A missing key gives a null Hashtable
            // entry, and Convert.ToString turns that into an empty field.
            if (!string.IsNullOrEmpty(opt_data) && TabOPTType == TabOPTMode.Qoo10)
            {
                CommonData.Serializer serializer = new CommonData.Serializer();
                var calldata = (Hashtable)serializer.Deserialize(opt_data);

                if (string.IsNullOrEmpty(Convert.ToString(calldata["Qoo10OptName1"])))
                {
                    opt_data = "";
                }
                Qoo10OptName1.Text = Convert.ToString(calldata["Qoo10OptName1"]);
                Qoo10OptName2.Text = Convert.ToString(calldata["Qoo10OptName2"]);
                Qoo10OptName3.Text = Convert.ToString(calldata["Qoo10OptName3"]);

                Qoo10OptContent1.Text = Convert.ToString(calldata["Qoo10OptContent1"]);
                Qoo10OptContent2.Text = Convert.ToString(calldata["Qoo10OptContent2"]);
                Qoo10OptContent3.Text = Convert.ToString(calldata["Qoo10OptContent3"]);
            }

            if (AppData.User.globalList.Contains("C003"))
            {
                // Each callback picks the radio button after its site finishes loading. With both
                // sites, whichever callback runs last decides. opt_type5 is chosen only when
                // opt_type is neither "NONE" nor empty and that site's first table has rows.
                tabProdOptQoo10_SG.LoadDataAsync(CurrentCode, () =>
                {
                    if (opt_type != "NONE" && opt_type != "")
                    {
                        if (tabProdOptQoo10_SG.ds != null && tabProdOptQoo10_SG.ds.Tables[0].Rows.Count != 0) { opt_type5.Checked = true; }
                        else { opt_type1.Checked = true; }
                    }
                    else { opt_type1.Checked = true; }
                });
            }

            if (AppData.User.globalList.Contains("C010"))
            {
                tabProdOptQoo10_JP.LoadDataAsync(CurrentCode, () =>
                {
                    if (opt_type != "NONE" && opt_type != "")
                    {
                        if (tabProdOptQoo10_JP.ds != null && tabProdOptQoo10_JP.ds.Tables[0].Rows.Count != 0) { opt_type5.Checked = true; }
                        else { opt_type1.Checked = true; }
                    }
                    else { opt_type1.Checked = true; }
                });
            }
        }

        public void SaveData(string CurrentCode)
        {
            if (opt_type5.Checked)
            {
                if (AppData.User.globalList.Contains("C003")) { tabProdOptQoo10_SG.SaveData(CurrentCode); }
                if (AppData.User.globalList.Contains("C010")) { tabProdOptQoo10_JP.SaveData(CurrentCode); }
            }
        }

        /// <summary>
        /// These are the same "SELECT"/"NONE" strings that LoadData, HasChanges and isChecked
        /// compare against.
        /// </summary>
        public string selectOptType()
        {
            string type = "NONE";

            if (opt_type5.Checked) { type = "SELECT"; }

            return type;
        }

        /// <summary>
        /// With "SELECT", both panels' ds must be non-null, even for a site the user lacks.
        /// Otherwise the Editing flags decide.
        /// </summary>
        public bool HasChanges(string opt_type, string select_sm)
        {
            bool changed = false;

            if (opt_type == "SELECT")
            {
                if (tabProdOptQoo10_SG.ds.HasChanges() || tabProdOptQoo10_JP.ds.HasChanges())
                {
                    changed = true;
                }
                else { changed = false; }
            }
            else if (tabProdOptQoo10_SG.Editing || tabProdOptQoo10_JP.Editing)
            {
                changed = true;
            }
            else { changed = false; }

            return changed;
        }

        public bool isChecked(string opt_type)
        {
            bool isChecked = false;
            if (opt_type == "SELECT" && opt_type5.Checked) { isChecked = true; }

            return isChecked;
        }

        /// <summary>
        /// The keys match those LoadData reads. Values are trimmed, and empty fields are stored as
        /// empty strings.
        /// </summary>
        public string selectOptData()
        {
            CommonData.Serializer serializer = new CommonData.Serializer();
            Dictionary<string, object> newData = new Dictionary<string, object>();
            newData.Add("Qoo10OptName1", Qoo10OptName1.Text.Trim());
            newData.Add("Qoo10OptName2", Qoo10OptName2.Text.Trim());
            newData.Add("Qoo10OptName3", Qoo10OptName3.Text.Trim());
            newData.Add("Qoo10OptContent1", Qoo10OptContent1.Text.Trim());
            newData.Add("Qoo10OptContent2", Qoo10OptContent2.Text.Trim());
            newData.Add("Qoo10OptContent3", Qoo10OptContent3.Text.Trim());

            return serializer.Serialize(newData);
        }

        /// <summary>
        /// Returns true only when every check passes; the click handler proceeds only on true. The
        /// checks read untrimmed text, so a whitespace-only field counts as filled even though
        /// selectOptData later trims it to empty.
        /// </summary>
        private bool HasError()
        {
            if (string.IsNullOrEmpty(Qoo10OptName1.Text) && string.IsNullOrEmpty(Qoo10OptName2.Text) && string.IsNullOrEmpty(Qoo10OptName3.Text))
            {
                MessageBox.Show("최소한 1개이상의 옵션을 입력해 주셔야 조합이 가능 합니다.");
                return false;
            }
            // Each filled type needs a name in the same row.
            if (!string.IsNullOrEmpty(Qoo10OptName1.Text) && string.IsNullOrEmpty(Qoo10OptContent1.Text) ||
                !string.IsNullOrEmpty(Qoo10OptName2.Text) && string.IsNullOrEmpty(Qoo10OptContent2.Text) ||
                !string.IsNullOrEmpty(Qoo10OptName3.Text) && string.IsNullOrEmpty(Qoo10OptContent3.Text))
            {
                MessageBox.Show("옵션명을 입력해주세요.");
                return false;
            }
            // Each filled name needs a type in the same row.
            if (string.IsNullOrEmpty(Qoo10OptName1.Text) && !string.IsNullOrEmpty(Qoo10OptContent1.Text) ||
                string.IsNullOrEmpty(Qoo10OptName2.Text) && !string.IsNullOrEmpty(Qoo10OptContent2.Text) ||
                string.IsNullOrEmpty(Qoo10OptName3.Text) && !string.IsNullOrEmpty(Qoo10OptContent3.Text))
            {
                MessageBox.Show("옵션 타입을 입력해주세요.");
                return false;
            }
            // Types reject [, ], = and line feed. A lone carriage return is not matched.
            if (System.Text.RegularExpressions.Regex.IsMatch(Qoo10OptName1.Text, @"\[|\]|\n|=") ||
                System.Text.RegularExpressions.Regex.IsMatch(Qoo10OptName2.Text, @"\[|\]|\n|=") ||
                System.Text.RegularExpressions.Regex.IsMatch(Qoo10OptName3.Text, @"\[|\]|\n|="))
            {
                MessageBox.Show("옵션타입에는 다음의 기호는 사용이 불가능합니다.( [,],=,엔터 )");
                return false;
            }
            // Names reject only = and line feed, so brackets are allowed here.
            if (System.Text.RegularExpressions.Regex.IsMatch(Qoo10OptContent1.Text, @"\n|=") ||
                System.Text.RegularExpressions.Regex.IsMatch(Qoo10OptContent2.Text, @"\n|=") ||
                System.Text.RegularExpressions.Regex.IsMatch(Qoo10OptContent3.Text, @"\n|="))
            {
                MessageBox.Show("옵션명에는 다음의 기호는 사용이 불가능합니다.( =,엔터 )");
                return false;
            }
            return true;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=92");
        }

        /// <summary>
        /// Forces any in-progress Hangul composition to complete when the pointer reaches the
        /// button, so the click reads the full text.
        /// </summary>
        private void button5_MouseEnter(object sender, EventArgs e)
        {
            EMP.Ext.IMEClass.ForceCompleteHangul();
        }

        private void button1_MouseEnter(object sender, EventArgs e)
        {
            EMP.Ext.IMEClass.ForceCompleteHangul();
        }

        /// <summary>
        /// Only valid input is passed on. The six values go untrimmed to each site panel the user
        /// has.
        /// </summary>
        private void inputButton1_Click(object sender, EventArgs e)
        {
            if (HasError())
            {
                if (AppData.User.globalList.Contains("C003"))
                {
                    this.tabProdOptQoo10_SG.LoadData(Qoo10OptName1.Text, Qoo10OptName2.Text, Qoo10OptName3.Text,
                    Qoo10OptContent1.Text, Qoo10OptContent2.Text, Qoo10OptContent3.Text);
                }

                if (AppData.User.globalList.Contains("C010"))
                {
                    this.tabProdOptQoo10_JP.LoadData(Qoo10OptName1.Text, Qoo10OptName2.Text, Qoo10OptName3.Text,
                    Qoo10OptContent1.Text, Qoo10OptContent2.Text, Qoo10OptContent3.Text);
                }
            }
        }

        private void TabProdOptGlobalMain_Load(object sender, EventArgs e)
        {
           
        }
    }
}
