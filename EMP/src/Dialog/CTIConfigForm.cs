/*
 * Edits the single CTI settings row: Load copies the stored codes into the controls, and the save
 * button maps the chosen indexes back to codes, writes the row and saves it. The two dictionaries
 * supply both the combo texts and the stored codes, matched by position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP.Dialog
{
    /// <summary>
    /// CTI 환경설정 (사용자별, AMPDataSet.CTIConfig 한 줄): 수신 시 조회 방법(ViewType), 연결 시 바로 조회(ConnectType),
    /// 전화번호 검색 방식(SearchType 1~6), 조회 기간(Date M1/M3/M6/Y1/ALL). 저장은 AppData.SaveCTIConfigDataSet.
    /// </summary>
    public class CTIConfigForm : Form
    {
        public static readonly Dictionary<string, string> SearchTypes = new Dictionary<string, string>
        {
            { "1", "전체통합 (번호 뒤 5자리)" }, { "2", "수령인 (번호 앞 6자리)" }, { "3", "주문처통합 (번호 뒤 5자리)" },
            { "4", "송하인 통합 (번호 뒤 5자리)" }, { "5", "주문처 (번호 앞 6자리)" }, { "6", "송하인 (번호 앞 6자리)" },
        };

        public static readonly Dictionary<string, string> Dates = new Dictionary<string, string>
        {
            { "M1", "1개월" }, { "M3", "3개월" }, { "M6", "6개월" }, { "Y1", "1년" }, { "ALL", "전체" },
        };

        private ComboBox viewType;
        private CheckBox connectType;
        private ComboBox searchType;
        private ComboBox dateType;

        public CTIConfigForm()
        {
            InitializeComponent();
        }

        private static void Select(ComboBox cb, Dictionary<string, string> map, string key)
        {
            // The key's position among the dictionary keys equals the combo index, because the
            // items were added from Values, which enumerate in the same order as Keys. A stored
            // SearchType "4" selects index 3, and an unknown code selects the first entry.
            int i = map.Keys.ToList().IndexOf(key);
            cb.SelectedIndex = i < 0 ? 0 : i;
        }

        private void CTIConfigForm_Load(object sender, EventArgs e)
        {
            // With no settings row the exception is swallowed and the controls keep their empty
            // defaults.
            try
            {
                var row = AppData.AMPDataSet1.CTIConfig.Rows[0];
                // Any ViewType other than Default selects the popup entry.
                viewType.SelectedIndex = Convert.ToString(row["ViewType"]) == "Default" ? 0 : 1;
                connectType.Checked = Convert.ToString(row["ConnectType"]) == "1";
                Select(searchType, SearchTypes, Convert.ToString(row["SearchType"]));
                Select(dateType, Dates, Convert.ToString(row["Date"]));
            }
            catch { }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                var row = AppData.AMPDataSet1.CTIConfig.Rows[0];
                row["ViewType"] = viewType.SelectedIndex == 0 ? "Default" : "Popup";
                row["ConnectType"] = connectType.Checked ? "1" : "0";
                // An unselected combo (index -1) saves the first code.
                row["SearchType"] = SearchTypes.Keys.ElementAt(Math.Max(0, searchType.SelectedIndex));
                row["Date"] = Dates.Keys.ElementAt(Math.Max(0, dateType.SelectedIndex));
                AppData.SaveCTIConfigDataSet(false);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // On a save error the form stays open with its edits.
                MessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Lays the rows out with a running y offset. The label helper reads y at call time, so
        /// each label sits beside the combo built on the same line, and the form height follows the
        /// final y.
        /// </summary>
        private void InitializeComponent()
        {
            int y = 14;
            Func<string, Label> label = t => { var l = new Label { Text = t, AutoSize = true, Location = new Point(14, y + 4) }; return l; };
            Label l1 = label("수신 시 보기"); this.viewType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(130, y), Width = 220 };
            this.viewType.Items.AddRange(new object[] { "주문 목록에서 바로 조회", "알림창만 보기" }); y += 32;
            this.connectType = new CheckBox { Text = "통화 연결 시 발신자 주문을 바로 조회", AutoSize = true, Location = new Point(14, y) }; y += 30;
            Label l3 = label("번호 검색 방식"); this.searchType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(130, y), Width = 220 };
            this.searchType.Items.AddRange(SearchTypes.Values.Cast<object>().ToArray()); y += 32;
            Label l4 = label("조회 기간"); this.dateType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(130, y), Width = 220 };
            this.dateType.Items.AddRange(Dates.Values.Cast<object>().ToArray()); y += 40;
            Button ok = new Button { Text = "저장", Location = new Point(186, y), Size = new Size(80, 26) };
            Button cancel = new Button { Text = "취소", Location = new Point(270, y), Size = new Size(80, 26), DialogResult = DialogResult.Cancel };
            ok.Click += new EventHandler(this.okButton_Click);
            this.Controls.AddRange(new Control[] { l1, this.viewType, this.connectType, l3, this.searchType, l4, this.dateType, ok, cancel });
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            this.ClientSize = new Size(366, y + 38);
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CTI 환경설정";
            this.Name = "CTIConfigForm";
            this.Load += new EventHandler(this.CTIConfigForm_Load);
        }
    }
}
