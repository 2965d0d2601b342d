/*
 * Loads a product's catalog or model code and name for four marketplaces into eight text boxes and
 * tracks whether they were edited. The query aliases each column to a box Name (esm_id, esm_etc
 * and so on), so one loop fills every box by name. After filling, ResetChanges snapshots the
 * trimmed texts, and HasChanges compares the boxes against that snapshot.
 */
using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace EMP.VelnoVel.Detail
{
    /// <summary>
    /// 카탈로그/모델 매칭 패널: ESM 카탈로그, 샵N 모델, 11번가 카탈로그의 코드(id)와 이름(etc).
    /// 각 입력칸의 Tag 가 저장할 값이다.
    /// </summary>
    public partial class TabProdCatalog : UserControl
    {
        public BeatMysql m { get; set; }
        public string CurrentCode { get; set; }
        public DataSet ds { get; set; }

        public TextBox esm_id, esm_etc, shopn_id, shopn_etc, tmall_id, tmall_etc, inpark_id, inpark_etc;
        Dictionary<string, string> loaded = new Dictionary<string, string>();

        public TabProdCatalog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the boxes in a fixed id/etc order per marketplace; a new array is built on each
        /// read.
        /// </summary>
        TextBox[] Boxes { get { return new[] { esm_id, esm_etc, shopn_id, shopn_etc, tmall_id, tmall_etc, inpark_id, inpark_etc }; } }

        /// <summary>
        /// 상품의 카탈로그 정보를 읽는다
        /// </summary>
        public void LoadData(string code)
        {
            CurrentCode = code;
            ds = new DataSet();
            // With no code or no m, the query is skipped, row stays null and every box is blanked.
            if (!string.IsNullOrEmpty(code) && m != null)
            {
                // The left join still returns the id columns when the detail row is missing; the
                // etc columns are then DBNull, which Convert.ToString turns into "".
                DBQuery.FillDataSet(m, string.Format("select a.catalog_id as esm_id, b.catalog_etc as esm_etc, a.model_id as shopn_id, b.model_etc as shopn_etc, a.tmall_catalog_id as tmall_id, b.tmall_catalog_etc as tmall_etc, a.inpark_catalog_id as inpark_id, b.inpark_catalog_etc as inpark_etc from {0} a left join {1} b on a.code=b.code where a.code=@code",
                    AppData.TB_Shop, AppData.TB_ShopDetail), "catalog", ds, "@code", code);
            }
            DataRow row = ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0] : null;
            this.InvokeAsync(c =>
            {
                foreach (var box in Boxes)
                    box.Text = row == null ? "" : Convert.ToString(row[box.Name]);
                // Snapshots the values after filling so that freshly loaded values count as
                // unchanged.
                ResetChanges();
            });
        }

        public bool HasChanges()
        {
            // Compares trimmed text: a loaded "123" against a box showing " 123 " counts as no
            // change; a name missing from the snapshot compares as "".
            return Boxes.Any(o => !string.Equals(o.Text.Trim(), loaded.ContainsKey(o.Name) ? loaded[o.Name] : ""));
        }

        /// <summary>
        /// 지금 값을 불러온 값으로 (저장 뒤)
        /// </summary>
        public void ResetChanges()
        {
            loaded = Boxes.ToDictionary(o => o.Name, o => o.Text.Trim());
        }

        /// <summary>
        /// Assigns the public fields by reflection using keys[i] + "_id" and keys[i] + "_etc", so
        /// renaming a field makes GetField return null and construction fail; a box's Tag holds
        /// trimmed text only once its TextChanged has fired.
        /// </summary>
        private void InitializeComponent()
        {
            var table = new TableLayoutPanel();
            table.ColumnCount = 3;
            table.Dock = DockStyle.Top;
            table.AutoSize = true;
            table.Padding = new Padding(10);
            string[] titles = { "ESM(지마켓/옥션) 카탈로그", "샵N(스마트스토어) 모델", "11번가 카탈로그", "인터파크 카탈로그" };
            string[] keys = { "esm", "shopn", "tmall", "inpark" };
            for (int i = 0; i < 4; i++)
            {
                var id = new TextBox { Name = keys[i] + "_id", Width = 160 };
                var etc = new TextBox { Name = keys[i] + "_etc", Width = 400 };
                id.TextChanged += (s, e) => { ((TextBox)s).Tag = ((TextBox)s).Text.Trim(); };
                etc.TextChanged += (s, e) => { ((TextBox)s).Tag = ((TextBox)s).Text.Trim(); };
                table.Controls.Add(new Label { Text = titles[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                table.Controls.Add(id, 1, i);
                table.Controls.Add(etc, 2, i);
                GetType().GetField(keys[i] + "_id").SetValue(this, id);
                GetType().GetField(keys[i] + "_etc").SetValue(this, etc);
            }
            this.Controls.Add(table);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabProdCatalog";
            this.Size = new System.Drawing.Size(1078, 485);
        }
    }
}
