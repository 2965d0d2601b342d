using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace EMP.Common.Detail
{
    /// <summary>
    /// 두 값 묶음 (값이 같으면 같은 묶음; 옵션 중복 찾기의 GroupBy 열쇠)
    /// </summary>
    public sealed class ab<T1, T2> : IEquatable<ab<T1, T2>>
    {
        public T1 a { get; private set; }
        public T2 b { get; private set; }

        public ab(T1 a, T2 b)
        {
            this.a = a;
            this.b = b;
        }

        public bool Equals(ab<T1, T2> other)
        {
            return other != null && EqualityComparer<T1>.Default.Equals(a, other.a) && EqualityComparer<T2>.Default.Equals(b, other.b);
        }

        public override bool Equals(object obj) { return Equals(obj as ab<T1, T2>); }

        public override int GetHashCode()
        {
            return EqualityComparer<T1>.Default.GetHashCode(a) * -1521134295 + EqualityComparer<T2>.Default.GetHashCode(b);
        }

        public override string ToString() { return string.Format("{{ a = {0}, b = {1} }}", a, b); }
    }

    /// <summary>
    /// 옵션 이미지: 옵션값(group 칸, 기본 opt1)마다 이미지를 골라 상품의 옵션이미지 폴더에 올린다 (파일 이름은 옵션값의 MD5)
    /// </summary>
    public class TabProdOptImage : Form
    {
        public List<DataRow> dsRows = new List<DataRow>();
        public string group = "opt1";
        public bool Editing { get; private set; }

        BeatMysql _m;
        BeatMysql m { get { return _m ?? (_m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError)); } }
        string code;
        int number;
        FlowLayoutPanel flow;
        readonly Dictionary<string, string> newFiles = new Dictionary<string, string>();

        public TabProdOptImage()
        {
            Text = "옵션 이미지";
            ClientSize = new Size(760, 480);
            StartPosition = FormStartPosition.CenterParent;
            flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft };
            var close = new Button { Text = "닫기", DialogResult = DialogResult.Cancel };
            var save = new Button { Text = "저장" };
            save.Click += (s, e) => SaveData();
            bottom.Controls.Add(close);
            bottom.Controls.Add(save);
            Controls.Add(flow);
            Controls.Add(bottom);
        }

        public static string OptKey(string value)
        {
            using (var md5 = MD5.Create())
                return string.Join("", md5.ComputeHash(Encoding.UTF8.GetBytes(value)).Select(o => o.ToString("X2")).ToArray());
        }

        /// <summary>
        /// 상품의 옵션값마다 칸을 만들고 올라가 있는 이미지를 보여준다
        /// </summary>
        public void setData(string code)
        {
            this.code = code;
            DataRow prod = ProdProcess.GetProdDataMaster(m, code);
            number = prod == null ? 0 : Convert.ToInt32(prod["number"]);
            foreach (var value in dsRows.Select(o => Convert.ToString(o[group]).Trim()).Where(o => o != "").Distinct())
            {
                var box = new Panel { Width = 170, Height = 200, BorderStyle = BorderStyle.FixedSingle };
                var pic = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Tag = value };
                var label = new Label { Text = value, Dock = DockStyle.Top, Height = 18 };
                var bt = new Button { Text = "이미지 선택", Dock = DockStyle.Bottom };
                bt.Click += (s, e) =>
                {
                    using (var dlg = new OpenFileDialog { Filter = "이미지|*.jpg;*.jpeg;*.gif;*.png;*.bmp" })
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            newFiles[value] = dlg.FileName;
                            pic.ImageLocation = dlg.FileName;
                        }
                };
                if (number > 0) { try { pic.LoadAsync(ProdProcess.getOptImageUrl(number, OptKey(value) + ".jpg")); } catch { } }
                box.Controls.Add(pic);
                box.Controls.Add(label);
                box.Controls.Add(bt);
                flow.Controls.Add(box);
            }
        }

        void SaveData()
        {
            if (number <= 0)
            {
                MessageBox.Show("상품 저장 후 옵션 이미지를 등록할 수 있습니다.");
                return;
            }
            string path = ProdProcess.getOptImagePath(number);
            foreach (var kv in newFiles)
                ProdProcess.SaveImage(kv.Value, OptKey(kv.Key), path, 400, true);
            if (newFiles.Count > 0)
            {
                DBQuery.Run(m, string.Format("update {0} set use_optImg=1 where number=@number", AppData.TB_Shop), "@number", number);
                ProdProcess.AddProdLog(m, code, string.Format("옵션 이미지 {0}건 등록", newFiles.Count), false);
                Editing = true;
            }
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _m != null) _m.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 추가구매옵션 미리보기: 판매처 화면처럼 옵션명별 선택 목록으로 보여준다
    /// </summary>
    public class TabProdOptPlusPreview : Form
    {
        TreeView tree;

        public TabProdOptPlusPreview()
        {
            Text = "추가구매옵션 미리보기";
            ClientSize = new Size(420, 420);
            StartPosition = FormStartPosition.CenterParent;
            tree = new TreeView { Dock = DockStyle.Fill };
            Controls.Add(tree);
        }

        public void setData(DataSet ds)
        {
            tree.Nodes.Clear();
            if (ds == null || ds.Tables.Count == 0) return;
            var t = ds.Tables[0];
            string nameCol = t.Columns.Contains("misc1") ? "misc1" : (t.Columns.Contains("Selname1") ? "Selname1" : t.Columns[0].ColumnName);
            string optCol = t.Columns.Contains("opt1") ? "opt1" : (t.Columns.Contains("Selname2") ? "Selname2" : nameCol);
            string priceCol = t.Columns.Contains("price") ? "price" : (t.Columns.Contains("Price") ? "Price" : null);
            foreach (var g in t.AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).GroupBy(o => Convert.ToString(o[nameCol])))
            {
                var node = tree.Nodes.Add(string.IsNullOrEmpty(g.Key) ? "(옵션명 없음)" : g.Key);
                foreach (var r in g)
                    node.Nodes.Add(priceCol == null ? Convert.ToString(r[optCol]) : string.Format("{0} (+{1:N0})", r[optCol], AppUtils(r[priceCol])));
            }
            tree.ExpandAll();
        }

        static decimal AppUtils(object v)
        {
            decimal d;
            return decimal.TryParse(Convert.ToString(v), out d) ? d : 0;
        }
    }
}
