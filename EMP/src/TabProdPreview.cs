/*
 * Builds a read-only preview from a key/value product dictionary. The title takes the code, and
 * the left picture box loads img1_url asynchronously. The list shows a fixed sequence of fields,
 * in that order, labelled through TableDefine.GetProdName, and skips keys the dictionary lacks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 상품 미리보기 창: 대표 이미지와 주요 항목(상품명, 가격, 재고, 배송...)을 보여준다.
    /// </summary>
    public class TabProdPreview : Form
    {
        public TabProdPreview(Dictionary<string, string> prod)
        {
            Text = string.Format("상품 미리보기 - {0}", prod.ContainsKey("code") ? prod["code"] : "");
            ClientSize = new Size(720, 480);
            var pic = new PictureBox { Dock = DockStyle.Left, Width = 300, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };
            string img = prod.ContainsKey("img1_url") ? prod["img1_url"] : "";
            // Loading starts only for a non-empty URL. An exception while starting it is ignored
            // and the picture box stays empty.
            if (!string.IsNullOrEmpty(img)) { try { pic.LoadAsync(img); } catch { } }
            var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            list.Columns.Add("항목", 140);
            list.Columns.Add("내용", 260);
            foreach (var key in new[] { "code", "name", "name2", "model", "brand", "maker", "madein", "nprice", "sprice", "stock", "deliv", "deliv_fee", "opt_type", "wdate", "edate" })
            {
                if (!prod.ContainsKey(key)) continue;
                var item = new ListViewItem(EMP.Ext.TableDefine.GetProdName(key));
                item.SubItems.Add(prod[key]);
                list.Items.Add(item);
            }
            // The list is added before the picture, so the left-docked picture claims its edge and
            // the list fills the remaining space.
            Controls.Add(list);
            Controls.Add(pic);
        }
    }
}
