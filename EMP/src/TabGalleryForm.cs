/*
 * Loads one site's gallery settings into the three input panels, lets the user edit them, and
 * writes them back. The Shown event hooks the item-count handler and calls LoadUserData, which
 * keeps the ribbon and lower panes disabled until the async callback has filled every control from
 * the decoded userData dictionary. Saving first checks the priority list for duplicates, then
 * SaveDo copies the controls back into that same dictionary, sends it, offers a sync and reloads.
 * The skin and icon dialogs are given this form, and the public Set methods update the preview
 * images and their Tags, which SaveDo reads.
 */
using C1.Win.C1Ribbon;
using CommonData;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.Drawing;


namespace EMP {
	public partial class TabGalleryForm : Form, IGuideOpen {

		/// <summary>
		/// Null until the first load callback runs. SaveDo overwrites only the keys it handles, so
		/// other loaded keys such as skinIMG and skintitle go back unchanged.
		/// </summary>
		Dictionary<string, string> userData;

		public string _siteRealCode { get; set; }
		public string _siteCode { get; set; }
		public string _siteID { get; set; }
		public string _siteName { get; set; }
		/// <summary>
		/// Read only by SourceBT_Click, where empty or "0" becomes "975".
		/// </summary>
		public string _galleryHeight { get; set; }
		/// <summary>
		/// True while no guide window is open. It is cleared when one is shown and restored through
		/// SetRollBackGuideOpen.
		/// </summary>
		public bool guide_open = true;

		public TabGalleryForm() {
			InitializeComponent();
			
		}

		private void TabGalleryForm_Shown(object sender, EventArgs e) {
			// Attached before LoadUserData so the handler also fires when loading sets the stored
			// count; firstLoad limits what it does then.
			print_prod_max.SelectedIndexChanged += print_prod_max_SelectedIndexChanged;
			LoadUserData();
		}

		/// <summary>
		/// True only around the programmatic selection of the stored item count, so loading keeps
		/// the saved height unless that height is "0".
		/// </summary>
		private bool firstLoad {
			get;
			set;
		}

		private void LoadUserData() {
			try {
			string galleryType = _siteCode;

			// A leading digit is swapped for 'A' so numbered site codes share one gallery type,
			// e.g. "1006" becomes "A006"; an empty code stays empty.
			if (galleryType.Length > 0) {
				if(AppData.IsDigit(galleryType[0])) {
					galleryType = galleryType.Remove(0, 1);
					galleryType = galleryType.Insert(0, "A");
					}
				}

			esmLabel.Visibility = galleryType.Equals("A001") || galleryType.Equals("A006") ? C1.Win.C1InputPanel.Visibility.Visible : C1.Win.C1InputPanel.Visibility.Hidden;
			
			// Both stay disabled if the callback throws, because its catch swallows the error
			// before the re-enable lines run.
			c1Ribbon1.Enabled = false;
			splitContainer2.Enabled = false;
			
				GalleryProcess.GetUserDataAsync(_siteCode, _siteID,
					data => {
                    try
                    {
                        userData = AppUtils.JsonDecode(data);
                        tabTitle.Text = String.Format("{0} ( {1} )", _siteName, _siteID);
                        if (userData["use_mode"] == "N")
                        {
                            use_mode0.Checked = true;
                        }
                        else {
                            use_mode1.Checked = true;
                        }

                        galley_height.Text = userData["galley_height"];

                        print_prod_max.Items.Clear();

                        int maxCount = GalleryProcess.GetSiteMaxCount(galleryType);

                        // Counts go in steps of four up to the site maximum, e.g. a maximum of 20
                        // gives 4, 8, 12, 16 and 20; a maximum below 4 adds no options.
                        for (int i = 4; i <= maxCount; i += 4) {
                            print_prod_max.Items.Add(new C1.Win.C1InputPanel.InputOption() { Text = String.Format("{0} 개", i), Tag = i, Name = i.ToString() });
                        }

                        firstLoad = true;
                        print_prod_max.SelectedIndex = print_prod_max.Items.IndexOf(userData["print_prod_max"]);
                        firstLoad = false;

                        print_order.Items.Clear();
                        GalleryProcess.GetPrintOrders(galleryType).ToList().ForEach(o => print_order.Items.Add(new C1.Win.C1InputPanel.InputOption() { Text = o.Value, Tag = o.Key, Name = o.Value }));
                        // For A077 a stored "최근등록순" order is shown and later saved as "인기도순".
                        if (galleryType.Equals("A077") && userData["print_order"] == "최근등록순")
                        {
                            userData["print_order"] = "인기도순";
                        }
                        print_order.SelectedIndex = print_order.Items.IndexOf(userData["print_order"]);

                        if (userData["g_made"] == "on") g_made.Checked = true;
                        if (userData["g_brand"] == "on") g_brand.Checked = true;
                        if (userData["g_model"] == "on") g_model.Checked = true;
                        if (userData["g_origin"] == "on") g_origin.Checked = true;
                        if (userData["front_str_c"] == "on") front_str_c.Checked = true;
                        front_str.Text = front_str_c.Checked ? userData["front_str"] : "";
                        if (userData["rear_str_c"] == "on") rear_str_c.Checked = true;
                        rear_str.Text = rear_str_c.Checked ? userData["rear_str"] : "";
                        // When the box stays unchecked no CheckedChanged fires, so the handler is
                        // called directly to disable the list and the search button; it casts
                        // sender, so the checkbox is passed.
                        if (userData["prodtopview_c"] == "on") prodtopview_c.Checked = true; else prodtopview_c_CheckedChanged(prodtopview_c, null);
                        prodtopview.Text = prodtopview_c.Checked ? userData["prodtopview"] : "";

                        skinIMG.ImageLocation = userData["skinIMG"];
                        skinIMG.Tag = userData["skin_no"];
                        skintitle.Text = userData["skintitle"];

                        if (userData["top_html_c"] == "on") top_html_c.Checked = true;
                        tophtml.Text = top_html_c.Checked ? userData["tophtml"] : "";
                        if (userData["bottom_html_c"] == "on") bottom_html_c.Checked = true;
                        bottomhtml.Text = bottom_html_c.Checked ? userData["bottomhtml"] : "";
                        // FromHtml throws on text it can't parse, such as an empty colour, so a
                        // bad stored value leaves the swatch as it was.
                        try {
                            bottomhtml_ChangeCommitted(null, null);
                        } catch { }
                        // With the icon off, the preview falls back to the designer's default
                        // image and icon number "3", and that number is what SaveDo stores.
                        if (userData["freedelivicon_c"] == "on") {
                            freedelivicon_c.Checked = true;

                            freedeliviconIMG.ImageLocation = userData["freedeliviconIMG"];
                            freedeliviconIMG.Tag = userData["freedelivicon_no"];
                        }
                        else {
                            freedeliviconIMG.ImageLocation = "http://srcfile.example/_icons/freedeliv/icon_01.gif";
                            freedeliviconIMG.Tag = "3";
                        }

                        c1Ribbon1.Enabled = true;
                        splitContainer2.Enabled = true;
                    } catch (Exception) { }
				});
			}
			catch { }
		}

		private void CloseBT_Click(object sender, EventArgs e) {
			Close();
		}

		private void colorDialogBT_Click(object sender, EventArgs e) {
			if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				bottomhtmlIMG.BackColor = colorDialog1.Color;
				bottomhtml.Text = ColorTranslator.ToHtml(colorDialog1.Color);
			}
		}

		private void mySkinBT_Click(object sender, EventArgs e) {
			try
            {
				using (TabGallerySkinWindow twin = new TabGallerySkinWindow(this)) {
					twin.StartPosition = FormStartPosition.CenterParent;
					twin.ShowDialog(this);
				}
			}
			catch (Exception) {

			}
		}

		public void SetMySkinText(string _no, string _title) {
			skinIMG.Tag = _no;
			skintitle.Text = _title;
		}

		public void SetMySkinImg(string _img) {
			skinIMG.ImageLocation = _img;
		}

		private void freedeliviconBT_Click(object sender, EventArgs e) {
			try
            {
				using (TabGalleryIconWindow twin = new TabGalleryIconWindow(this)) {
					twin.StartPosition = FormStartPosition.CenterParent;
					twin.ShowDialog(this);
				}
			}
			catch (Exception) {

			}
		}

		public void SetFreeDelivIcon(string _icon, string _iconNo) {
			freedeliviconIMG.ImageLocation = _icon;
			freedeliviconIMG.Tag = _iconNo;
		}

		private void SourceBT_Click(object sender, EventArgs e) {
			using (TabGallerySource form = new TabGallerySource()) {
				string galleryHeight = String.IsNullOrEmpty(_galleryHeight) || _galleryHeight == "0" ? "975" : _galleryHeight;
				string galleryType = _siteCode;
				string siteCode = "";

				// siteCode is filled only for numbered codes, so lettered codes pass an empty site
				// code to the source mapping.
				if (galleryType.Length > 0) {
					if (AppData.IsDigit(galleryType[0])) {
						siteCode = _siteCode;
						galleryType = galleryType.Remove(0, 1);
						galleryType = galleryType.Insert(0, "A");
					}
				}

				form.viewSource = CommonLib.BaseShop.MappingGallerySource(AppData.User.ProgramCode, galleryType, _siteID, galleryHeight, "", siteCode);

				// A006 also gets a second source built with "new", so the dialog shows the extra
				// label and button and is made taller.
				if (galleryType.Equals("A006"))
                {
					form.showLabelAndButton(true);
					form.viewSourceNew = CommonLib.BaseShop.MappingGallerySource(AppData.User.ProgramCode, galleryType, _siteID, galleryHeight, "new", siteCode);
					form.Height = 700;
				}
				else
                {
					form.showLabelAndButton(false);
					form.Height = 350;
				}
					form.ShowDialog();
			}
		}

		private void ViewBT_Click(object sender, EventArgs e) {
			using (TabGalleryView form = new TabGalleryView()) {
				form.SiteCode = _siteCode;
				form.SiteID = _siteID;
				form.ShowDialog();
			}
		}

		/// <summary>
		/// The list is split on commas without trimming, so "12,34,12" is rejected (3 entries, 2
		/// distinct) while "12, 12" is accepted.
		/// </summary>
		private void SaveBT_Click(object sender, EventArgs e) {
			if (prodtopview_c.Checked) {
				var tempCount = prodtopview.Text.Split(',');

				if(tempCount.Length != tempCount.Distinct().Count()) {
					MessageBox.Show("우선 출력 상품 설정에 중복된 상품코드가 존재합니다.\r\n중복된 상품코드를 제거 후 저장하여 주시기 바랍니다.");
					return;
                }
            }
			SaveDo();
			// The sync form opens non-modally with the mall matching this site's code and ID
			// pre-checked; the reload below runs whether or not the user accepts.
			if (AppData.DoConfirm("저장이 완료되었습니다.\r\n\r\n수정사항을 반영하려면 갤러리를 갱신해야 합니다.\r\n지금 갱신하시겠습니까?"))
            {
				new TabGallerySyncForm() { StartPosition = FormStartPosition.CenterParent, TopLevel = true,
					PreCheckedMalls = AppData.User.Malls.Where(o => o.Code.Equals(_siteCode) && o.ID.Equals(_siteID)).ToArray() }.Show(this);
			}
			LoadUserData();
		}

		private void SaveDo() {
			userData["use_mode"] = use_mode0.Checked ? "N" : "Y";
			// A selection index of -1 leaves the stored count unchanged.
			if (print_prod_max.SelectedIndex >= 0) userData["print_prod_max"] = print_prod_max.Items[print_prod_max.SelectedIndex].Name;
			userData["print_order"] = print_order.Items[print_order.SelectedIndex].Name;
			userData["galley_height"] = galley_height.Text;

			userData["g_made"] = g_made.Checked ? "on" : "";
			userData["g_brand"] = g_brand.Checked ? "on" : "";
			userData["g_model"] = g_model.Checked ? "on" : "";
			userData["g_origin"] = g_origin.Checked ? "on" : "";
			userData["front_str_c"] = front_str_c.Checked ? "on" : "";
			userData["front_str"] = front_str.Text;
			userData["rear_str_c"] = rear_str_c.Checked ? "on" : "";
			userData["rear_str"] = rear_str.Text;

			userData["prodtopview_c"] = prodtopview_c.Checked ? "on" : "";
			userData["prodtopview"] = prodtopview.Text;

			// The Tag holds the skin number from loading or SetMySkinText; a null Tag is saved as
			// an empty string.
			userData["skin_no"] = Convert.ToString(skinIMG.Tag);

			userData["top_html_c"] = top_html_c.Checked ? "on" : "";
			userData["tophtml"] = tophtml.Text;
			userData["bottom_html_c"] = bottom_html_c.Checked ? "on" : "";
			userData["bottomhtml"] = bottomhtml.Text;
			userData["freedelivicon_c"] = freedelivicon_c.Checked ? "on" : "";
			userData["freedelivicon_no"] = Convert.ToString(freedeliviconIMG.Tag);

			GalleryProcess.SetUserData(userData);
		}

		private void bottomhtml_ChangeCommitted(object sender, EventArgs e) {
			bottomhtmlIMG.BackColor = ColorTranslator.FromHtml(bottomhtml.Text);
		}

		private void inputButton1_Click(object sender, EventArgs e) {
			using (TabGallerySearchForm tb = new TabGallerySearchForm()) {
				tb.siteCode = _siteRealCode;
				tb.siteID = _siteID;
				tb.siteName = _siteName;

				if(tb.ShowDialog(this) == DialogResult.OK) {
					const string baseText = "{0},{1}";
					const string substractText = "{0}{1}";
					
					// New codes are joined with a single comma: "12,34" plus "56" gives
					// "12,34,56", "12," plus "56" gives "12,56", and an empty box takes "56" as
					// is.
					prodtopview.Text = String.IsNullOrEmpty(prodtopview.Text) ? tb._inputCodes : String.Format(prodtopview.Text.EndsWith(",") ? substractText : baseText, prodtopview.Text, tb._inputCodes);
				}
			}
		}

		private void print_prod_max_SelectedIndexChanged(object sender, EventArgs e) {
			// Runs on every user choice; during loading it runs only when the height is still "0".
			if(!firstLoad || galley_height.Text == "0") {
			int selected = Convert.ToInt32(print_prod_max.Items[print_prod_max.SelectedIndex].Name);

				// Height is 511 for four items plus 264 per further row of four, e.g. 8 items give
				// 775 and 20 items give 1567.
				galley_height.Text = Convert.ToString(511 + (((selected / 4) - 1) * 264));
			}
		}

        private void ribbonButton6_Click(object sender, EventArgs e)
        {
            Dialog.IeBoard iView = new Dialog.IeBoard();

		    // Only one guide window opens at a time; further clicks do nothing until
		    // SetRollBackGuideOpen sets the flag again.
		    if(guide_open) {
			    iView.title = "이용가이드";
		        iView.urlStr = Program.a.buHome + "/help/guide_003.html";
				iView.Width = 920;
		        iView.Height = 750;
		        iView.parent = this as IGuideOpen;
		        guide_open = false;
		        iView.Show();
		    }
        }

        private void prodtopview_c_CheckedChanged(object sender, EventArgs e) {
            // The priority text box and its search button are enabled together with the checkbox.
            inputButton1.Enabled = prodtopview.Enabled = (sender as C1.Win.C1InputPanel.InputCheckBox).Checked;
        }

		public void SetRollBackGuideOpen(bool Opened) {
			guide_open = Opened;
		}
	}
}
