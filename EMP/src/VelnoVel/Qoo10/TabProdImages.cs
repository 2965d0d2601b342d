/*
 * Holds ten TabProdImageControl tiles that InitializeComponent creates and binds to the fields
 * img1..img10 by reflection. LoadImageAll fills or clears the tiles from a product row.
 * GetChangeImage and SetImageData read each tile's isDeleted and isEdited flags back out, as
 * change text and as save data.
 */
using CommonData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EMP.VelnoVel.Qoo10
{
    /// <summary>
    /// 상품 이미지 1~10 칸 (각 칸은 TabProdImageControl: 변경/삭제는 칸이 직접 처리)
    /// </summary>
    public partial class TabProdImages : UserControl
    {
        /// <summary>
        /// Every loop runs over this count, and the reflection in SetImageData and
        /// InitializeComponent expects the fields img1..img10 to exist.
        /// </summary>
        public const int ImageCount = 10;
        public TabProdImageControl img1, img2, img3, img4, img5, img6, img7, img8, img9, img10;
        FlowLayoutPanel flow;

        public TabProdImages()
        {
            InitializeComponent();
        }

        public TabProdImageControl[] Images
        {
            // A new array is built on each call. Its entries are null until InitializeComponent
            // has run.
            get { return new[] { img1, img2, img3, img4, img5, img6, img7, img8, img9, img10 }; }
        }

        /// <summary>
        /// 상품 행(img1..img10)으로 칸을 채운다. 등록모드면 모두 비운다.
        /// </summary>
        public void LoadImageAll(DataRow row, bool isInsertMode)
        {
            for (int i = 1; i <= ImageCount; i++)
            {
                var tile = Images[i - 1];
                // A tile is cleared in insert mode, when the row is null, or when the row lacks
                // column "img"+i. For example, a row with only img1..img5 leaves tiles 6 to 10
                // empty.
                if (isInsertMode || row == null || !row.Table.Columns.Contains("img" + i))
                {
                    tile.ServerFileName = "";
                    tile.ImageFileName = "";
                    tile.isEdited = false;
                    tile.isDeleted = false;
                }
                else
                {
                    tile.SetProdImage(row, i);
                }
            }
        }

        public void LoadImage(DataRow row)
        {
            LoadImageAll(row, false);
        }

        /// <summary>
        /// 바뀐 칸 설명을 changed 에 더한다
        /// </summary>
        public void GetChangeImage(List<string> changed)
        {
            for (int i = 1; i <= ImageCount; i++)
            {
                var tile = Images[i - 1];
                // When a tile is both deleted and edited, it is reported only as a deletion.
                if (tile.isDeleted)
                    changed.Add(string.Format("이미지{0} 삭제", i));
                else if (tile.isEdited)
                    changed.Add(string.Format("이미지{0} 변경", i));
            }
        }

        /// <summary>
        /// 상품 저장 자료에 이미지 칸 값을 넣는다 (새 파일은 img{n}_new, 지운 칸은 빈 값)
        /// </summary>
        public void SetImageData(DProdData prod)
        {
            var t = typeof(DProdData);
            foreach (var kv in SetImageData())
            {
                // DProdData must have public fields img1..img10 and img1_new..img10_new. Otherwise
                // GetField returns null and SetValue throws.
                t.GetField(kv.Key).SetValue(prod, kv.Value["img"]);
                t.GetField(kv.Key + "_new").SetValue(prod, kv.Value["image_new"]);
            }
        }

        /// <summary>
        /// 칸별 자료: img{n} → { img: 서버파일(지우면 ""), image_new: 새 로컬파일, imgNum: n }
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> SetImageData()
        {
            var result = new Dictionary<string, Dictionary<string, string>>();
            for (int i = 1; i <= ImageCount; i++)
            {
                var tile = Images[i - 1];
                var d = new Dictionary<string, string>();
                d["imgNum"] = i.ToString();
                // img is empty only for a tile that is deleted and not edited. A deleted tile
                // given a new file keeps its server name and also sets image_new.
                d["img"] = tile.isDeleted && !tile.isEdited ? "" : tile.ServerFileName;
                d["image_new"] = tile.isEdited ? Convert.ToString(tile.ImageFileName) : "";
                result["img" + i] = d;
            }
            return result;
        }

        /// <summary>
        /// Each tile is assigned to the public field "img"+i by reflection, so renaming those
        /// fields breaks loading. Tile 1 is labeled 대표이미지, tile 2 추가이미지1, and so on.
        /// </summary>
        private void InitializeComponent()
        {
            this.flow = new FlowLayoutPanel();
            this.SuspendLayout();
            this.flow.Dock = DockStyle.Fill;
            this.flow.AutoScroll = true;
            this.flow.WrapContents = true;
            for (int i = 1; i <= ImageCount; i++)
            {
                var tile = new TabProdImageControl();
                tile.Name = "img" + i;
                tile.Size = new System.Drawing.Size(150, 150);
                tile.LabelText = i == 1 ? "대표이미지" : string.Format("추가이미지{0}", i - 1);
                this.flow.Controls.Add(tile);
                typeof(TabProdImages).GetField("img" + i).SetValue(this, tile);
            }
            this.Controls.Add(this.flow);
            this.Name = "TabProdImages";
            this.Size = new System.Drawing.Size(1012, 320);
            this.ResumeLayout(false);
        }
    }
}
