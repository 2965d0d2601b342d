/*
 * Handles input rules and language rows on the product detail form. It caps text fields at a byte
 * length, checks master, SKU and UPC codes for duplicates through AppData lookups that take m, and
 * shows or hides up to three extra name and keyword rows, each with its own language combobox.
 * SetLanguageCombobox fills those comboboxes so that getDefaultInputpanelName and
 * getDefaultInputpanelKeyword can find the row set to a given language key and return its text. A
 * guide_open flag keeps a second help dialog from opening, and Dispose releases m along with the
 * designer components.
 */
using DALROZA;
using C1.Win.C1Ribbon;
using C1.Win.C1InputPanel;
using CommonData;
using CommonLib;
using EMP;
using System.Data;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using EMP.Common.Detail;
using EMP.VelnoVel.Qoo10;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace EMP.Common
{
    public partial class TabProdDetailWindow : C1RibbonForm, IPrintable, IGuideOpen
    {
        /// <summary>
        /// Works out which field raised the event and enforces that field's byte limit: name,
        /// name_1, name_2 and name_3 allow 200, name_short 100, name2 80, and code and bonus 40.
        /// The check runs inside InvokeExt.InvokeAsync because it reads and writes control text.
        /// </summary>
        public void CheckStringByte(System.Object sender)
        {
			InvokeExt.InvokeAsync(this, c =>
			{
                string senderName = "";

                // InputTextBox is matched by its type name and BeatTextBoxHost by its type. Any
                // other sender, including a plain string, goes through Convert.ToString, so a
                // caller can pass a field name such as "name" to run that field's check directly.
                if(sender.GetType().Name == "InputTextBox")
                {
                    senderName = ((InputTextBox)sender).Name;
                }
                else if(sender.GetType() == typeof(BeatTextBoxHost))
                {
                    senderName = ((BeatTextBoxHost)sender).Name;
                }
                else
                {
                    senderName = Convert.ToString(sender);
                }
                
                // A name with no matching case does nothing. Each case works the same way: it
                // counts bytes in Encoding.Default, which is the system code page, so the count
                // per character depends on the machine.
                switch(senderName)
                {
                    case "name":
                        // For example, a 201-byte name goes over 200. A message box is shown, the
                        // text is replaced with the result of AppUtils.StringBtyeCheck(text, 200),
                        // and the counter label is not updated in that branch.
                        byte[] nameBytes = System.Text.Encoding.Default.GetBytes(name.Text);

                        if (nameBytes.Length > 200)
                        {
                            MessageBox.Show("입력하신 문자열이 200 Byte 를 넘었습니다.");
                            name.Text = AppUtils.StringBtyeCheck(name.Text, 200);
                        }
                        else
                        {
                            // Only the within-limit branch writes the "n/200 Byte" counter next to
                            // the field.
                            nameByteChk.Text = Convert.ToString(nameBytes.Length) + "/200 Byte";
                        }
                        break;
                    case "name2":
                        byte[] name2Bytes = System.Text.Encoding.Default.GetBytes(name2.Text);
                        if (name2Bytes.Length > 80)
                        {
                            MessageBox.Show("입력하신 문자열이 80 Byte 를 넘었습니다.");
                            name2.Text = AppUtils.StringBtyeCheck(name2.Text, 80);
                        }
                        else
                        {
                            name2ByteChk.Text = Convert.ToString(name2Bytes.Length) + "/80 Byte";
                        }
                        break;
                    case "code":
                        byte[] codeBytes = System.Text.Encoding.Default.GetBytes(code.Text);
                        if (codeBytes.Length > 40)
                        {
                            MessageBox.Show("입력하신 문자열이 40 Byte 를 넘었습니다.");
                            code.Text = AppUtils.StringBtyeCheck(code.Text, 40);
                        }
                        else
                        {
                            codeByteChk.Text = Convert.ToString(codeBytes.Length) + "/40 Byte";
                        }
                        break;
                    case "bonus":
                        byte[] bonusBytes = System.Text.Encoding.Default.GetBytes(bonus.Text);
                        if (bonusBytes.Length > 40)
                        {
                            MessageBox.Show("입력하신 문자열이 40 Byte 를 넘었습니다.");
                            bonus.Text = AppUtils.StringBtyeCheck(bonus.Text, 40);
                        }
                        else
                        {
                            // The bonus counter also shows the 20-character figure next to the
                            // 40-byte limit.
                            bonusByteChk.Text = Convert.ToString(bonusBytes.Length) + "/40 Byte(20자)";
                        }
                        break;
                    case "name_short":
                        byte[] name_shortBytes = System.Text.Encoding.Default.GetBytes(name_short.Text);

                        if (name_shortBytes.Length > 100)
                        {
                            MessageBox.Show("입력하신 문자열이 100 Byte 를 넘었습니다.");
                            name_short.Text = AppUtils.StringBtyeCheck(name_short.Text, 100);
                        }
                        else
                        {
                            name_shortByteChk.Text = Convert.ToString(name_shortBytes.Length) + "/100 Byte";
                        }
                        break;
                    case "name_1":
                        byte[] name_1Bytes = System.Text.Encoding.Default.GetBytes(name_1.Text);

                        if (name_1Bytes.Length > 200)
                        {
                            MessageBox.Show("입력하신 문자열이 200 Byte 를 넘었습니다.");
                            name_1.Text = AppUtils.StringBtyeCheck(name_1.Text, 200);
                        }
                        else
                        {
                            name_1ByteChk.Text = Convert.ToString(name_1Bytes.Length) + "/200 Byte";
                        }
                        break;
                    case "name_2":
                        byte[] name_2Bytes = System.Text.Encoding.Default.GetBytes(name_2.Text);

                        if (name_2Bytes.Length > 200)
                        {
                            MessageBox.Show("입력하신 문자열이 200 Byte 를 넘었습니다.");
                            name_2.Text = AppUtils.StringBtyeCheck(name_2.Text, 200);
                        }
                        else
                        {
                            name_2ByteChk.Text = Convert.ToString(name_2Bytes.Length) + "/200 Byte";
                        }
                        break;
                    case "name_3":
                        byte[] name_3Bytes = System.Text.Encoding.Default.GetBytes(name_3.Text);

                        if (name_3Bytes.Length > 200)
                        {
                            MessageBox.Show("입력하신 문자열이 200 Byte 를 넘었습니다.");
                            name_3.Text = AppUtils.StringBtyeCheck(name_3.Text, 200);
                        }
                        else
                        {
                            name_3ByteChk.Text = Convert.ToString(name_3Bytes.Length) + "/200 Byte";
                        }
                        break;
                }
            });

        }
        /// <summary>
        /// Puts CurrentCode into a one-element array and has ProdProcess build the export SQL for
        /// that single master product, using m.
        /// </summary>
        public string GetSQLByGrid(bool Selected)
        {
            List<string> masters = new List<string> { CurrentCode };
            return ProdProcess.GetMasterSQLToExport(m, masters.ToArray());
        }

        /// <summary>
        /// Passes the code and the DataSet to tabProdOptPlus1.LoadData, then switches DetailTabs to
        /// index 4 so the loaded options are on screen.
        /// </summary>
        public void LoadAddonOpt(string CurrentCode , DataSet ds)
        {
            tabProdOptPlus1.LoadData(CurrentCode, ds);
            DetailTabs.SelectedIndex = 0x4;
        }

        private void ribbonButton5_Click_1(object sender, EventArgs e)
        {
            EMP.Dialog.IeBoard dlg = new EMP.Dialog.IeBoard();
            // guide_open works as a one-open gate. It is set to false before Show, so further
            // clicks do nothing until SetRollBackGuideOpen(true) sets it back.
            if(guide_open == true)
            {
                dlg.title = "상품 도움말";
                // The help page address is built from Program.a.buHome, so the dialog follows
                // whatever base address that holds.
                dlg.urlStr = Program.a.buHome + "/help/guide_001.html";
                dlg.Width = 920;
                dlg.Height = 750;
                // dlg.parent is given this form, which implements IGuideOpen.
                dlg.parent = this;
                guide_open = false;
                dlg.Show();
            }
        }

        /// <summary>
        /// This is the public way to set guide_open back, so the help button can open the guide
        /// again.
        /// </summary>
        public void SetRollBackGuideOpen(bool Opened)
        {
            guide_open = Opened;
        }

        private void inputButton1_Click(object sender, EventArgs e)
        {
            // The master code is trimmed before all checks, so a code of only spaces counts as
            // empty and the cursor is moved back to the field.
            string text = code.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                MessageBox.Show("마스터 상품코드를 입력해주세요.");
                code.Focus();
                return;
            }

            // Any text containing a single quote is refused before the lookup is run.
            if(text.Contains("'") == true)
            {
                MessageBox.Show("마스터 상품코드에 홑따옴표(')는 사용이 불가능합니다.");
                return;
            }

            // A count above zero from AppData.findMasterCode means the code is already taken. Zero
            // or less is reported as available.
            if (AppData.findMasterCode(m, text) > 0)
            {
                MessageBox.Show(string.Format("[ {0} ] 코드는 이미 존재하는 상품 코드 입니다.", text));
                return;
            }
            else
            {
                MessageBox.Show(string.Format("[ {0} ] 코드 사용이 가능합니다.", text));
            }
            return;

        }

        private void skuCodeChk_Click(object sender, EventArgs e)
        {
            string text = sku_code.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                MessageBox.Show("SKU 코드를 입력해주세요.");
                sku_code.Focus();
                return;
            }

            // findSkuCode returns how many matches exist. A match is only a conflict when it is
            // not this product's own SKU.
            int findCnt = AppData.findSkuCode(m, text);
            if (findCnt > 0)
            {
                // In insert mode, any match is a conflict. In edit mode, a match counts as a
                // conflict only when the text differs from the value kept in sku_code.Tag. For
                // example, editing with Tag "A1" and text "A1" with one match reports the code as
                // available, while text "B2" with one match reports a duplicate.
                if (isInsertMode || !isInsertMode && Convert.ToString(sku_code.Tag) != text)
                {
                    MessageBox.Show(string.Format("[ {0} ] 코드는 이미 존재하는 SKU 코드 입니다.", text));
                }
                else
                {
                    MessageBox.Show(string.Format("[ {0} ] 코드 사용이 가능합니다.", text));
                }
            }
            else
            {
                MessageBox.Show(string.Format("[ {0} ] 코드 사용이 가능합니다.", text));
            }
            return;
        }

        private void sicChk_Click(object sender, EventArgs e)
        {
            string text = sic.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                MessageBox.Show("UPC코드를 입력해주세요.");
                sic.Focus();
                return;
            }

            // This works like the master code check, using findUpcCode, but it has no quote check.
            if (AppData.findUpcCode(m, text) > 0)
            {
                MessageBox.Show(string.Format("[ {0} ] 코드는 이미 존재하는 상품 코드 입니다.", text));
                return;
            }
            else
            {
                MessageBox.Show(string.Format("[ {0} ] 코드 사용이 가능합니다.", text));
            }
            return;
        }

        private void sic_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The UPC check button is shown only when the combobox text is exactly "UPC 코드". Every
            // other code type hides it.
            if (((InputComboBox)sender).Text.Equals("UPC 코드"))
            {
                sicChk.Visibility = Visibility.Visible;
            }
            else
            {
                sicChk.Visibility = Visibility.Hidden;
            }
            return;
        }

        #region  ====== 이벤트 ======

        /// <summary>
        /// 탭 변경 시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DetailTabs_SelectedTabChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 상품정보 Tab > 상품명 > +
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inputButton1_Click_1(object sender, EventArgs e)
        {
            // Shows the first of rows name_1..name_3 that is collapsed, then stops, so each click
            // adds one row. If all three rows are already visible, the click does nothing.
            for (int i = 1; i <= 3; i++)
            {
                if (c1InputPanel1.Items["name_" + i].Visibility == Visibility.Collapsed)
                {
                    setDisplayName(i, true);
                    return;
                }
            }
        }

        /// <summary>
        /// 상품정보 Tab > 상품명 > -
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void minusNameButton_Click(object sender, EventArgs e)
        {
            // The minus button's Tag holds the row number (1–3), which Convert.ToInt16 parses. A
            // Tag that is not numeric would throw here.
            InputButton btn = (InputButton)sender;
            setDisplayName(Convert.ToInt16(btn.Tag), false);
            return;
        }

        /// <summary>
        /// Shows or hides one name row as a unit: its label, language combobox, text box, minus
        /// button and byte counter. The controls are found by composing item names with the row
        /// number.
        /// </summary>
        private void setDisplayName(int number, bool viewYN) {
            InvokeExt.InvokeAsync(this, c =>
            {
                if (viewYN)
                {
                    c1InputPanel1.Items["nameLabel_" + number].Visibility = Visibility.Visible;
                    c1InputPanel1.Items["languageInName_" + number].Visibility = Visibility.Visible;
                    c1InputPanel1.Items["name_" + number].Visibility = Visibility.Visible;
                    c1InputPanel1.Items["minusNameButton_" + number].Visibility = Visibility.Visible;
                    c1InputPanel1.Items["name_" + number+ "ByteChk"].Visibility = Visibility.Visible;
                }
                else
                {
                    // The text is cleared before the row is collapsed, so a hidden row cannot
                    // still hold a name that getDefaultInputpanelName would return.
                    c1InputPanel1.Items["name_" + number].Text = "";
                    c1InputPanel1.Items["nameLabel_" + number].Visibility = Visibility.Collapsed;
                    c1InputPanel1.Items["languageInName_" + number].Visibility = Visibility.Collapsed;
                    c1InputPanel1.Items["name_" + number].Visibility = Visibility.Collapsed;
                    c1InputPanel1.Items["minusNameButton_" + number].Visibility = Visibility.Collapsed;
                    c1InputPanel1.Items["name_" + number + "ByteChk"].Visibility = Visibility.Collapsed;
                }
            });

        }

        /// <summary>
        /// 상품정보 Tab > 키워드 > +
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inputButton2_Click(object sender, EventArgs e)
        {
            // This is the same first-collapsed-row search as the name rows, but it tests
            // keyword1_N to see whether row N is hidden.
            for (int i = 1; i <= 3; i++)
            {
                if (c1InputPanel1.Items["keyword1_" + i].Visibility == Visibility.Collapsed)
                {
                    setDisplayKeyword(i, true);
                    return;
                }
            }
        }

        /// <summary>
        /// 상품정보 Tab > 키워드 > -
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void minusKeywordButton_Click(object sender, EventArgs e)
        {
            // The Tag again carries the row number, as with the name minus buttons.
            InputButton btn = (InputButton)sender;
            setDisplayKeyword(Convert.ToInt16(btn.Tag), false);
            return;
        }

        /// <summary>
        /// Unlike setDisplayName, this runs directly on the calling thread and is not queued
        /// through InvokeAsync. Each row has five keyword boxes, keyword1_N to keyword5_N.
        /// </summary>
        private void setDisplayKeyword(int number, bool viewYN)
        {
            if (viewYN)
            {
                c1InputPanel1.Items["keywordLabel_" + number].Visibility = Visibility.Visible;
                c1InputPanel1.Items["languageInKeyword_" + number].Visibility = Visibility.Visible;
                c1InputPanel1.Items["keyword1_" + number].Visibility = Visibility.Visible;
                c1InputPanel1.Items["keyword2_" + number].Visibility = Visibility.Visible;
                c1InputPanel1.Items["keyword3_" + number].Visibility = Visibility.Visible;
                c1InputPanel1.Items["keyword4_" + number].Visibility = Visibility.Visible;
                c1InputPanel1.Items["keyword5_" + number].Visibility = Visibility.Visible;
                c1InputPanel1.Items["minusKeywordButton_" + number].Visibility = Visibility.Visible;
            }
            else
            {
                c1InputPanel1.Items["keywordLabel_" + number].Visibility = Visibility.Collapsed;
                c1InputPanel1.Items["languageInKeyword_" + number].Visibility = Visibility.Collapsed;
                c1InputPanel1.Items["keyword1_" + number].Visibility = Visibility.Collapsed;
                c1InputPanel1.Items["keyword2_" + number].Visibility = Visibility.Collapsed;
                c1InputPanel1.Items["keyword3_" + number].Visibility = Visibility.Collapsed;
                c1InputPanel1.Items["keyword4_" + number].Visibility = Visibility.Collapsed;
                c1InputPanel1.Items["keyword5_" + number].Visibility = Visibility.Collapsed;
                // On hide, all five keyword boxes of the row are emptied, so a removed row leaves
                // no keywords behind.
                for (int i = 1; i <= 5; i++) {
                    c1InputPanel1.Items[$"keyword{i}_" + number].Text = string.Empty;
                }
                c1InputPanel1.Items["minusKeywordButton_" + number].Visibility = Visibility.Collapsed;
            }
        }

        #endregion
        #region  ====== 공통함수 ======

        /// <summary>
        /// All eight comboboxes share one key/value dictionary: the key is the language code stored
        /// as SelectedValue, and the value is the text shown.
        /// </summary>
        private void SetLanguageCombobox()
        {
            //Form Load시 콤보박스 항목 초기화
            Dictionary<string, string> comboSource = new Dictionary<string, string>();
            comboSource.Add("kor", "기본");
            comboSource.Add("eng", "영어");
            comboSource.Add("jap", "일본어");
            comboSource.Add("chi", "중국어");

            // Each combobox gets its own BindingSource. Controls that share one BindingSource
            // share its current position, so picking a language in one would move the others.
            languageInName.DataSource = new BindingSource(comboSource, null);
            languageInName_1.DataSource = new BindingSource(comboSource, null);
            languageInName_2.DataSource = new BindingSource(comboSource, null);
            languageInName_3.DataSource = new BindingSource(comboSource, null);

            languageInName.ValueMember = "Key";
            languageInName_1.ValueMember = "Key";
            languageInName_2.ValueMember = "Key";
            languageInName_3.ValueMember = "Key";

            languageInName.DisplayMember = "Value";
            languageInName_1.DisplayMember = "Value";
            languageInName_2.DisplayMember = "Value";
            languageInName_3.DisplayMember = "Value";

            // Starting indexes 0–3 put the base row and rows 1–3 on four different dictionary
            // entries, so each language begins in a distinct row.
            languageInName.SelectedIndex = 0;
            languageInName_1.SelectedIndex = 1;
            languageInName_2.SelectedIndex = 2;
            languageInName_3.SelectedIndex = 3;

            // The keyword comboboxes repeat the name setup, so a given row starts on the same
            // language in both sections.
            languageInKeyword.DataSource = new BindingSource(comboSource, null);
            languageInKeyword_1.DataSource = new BindingSource(comboSource, null);
            languageInKeyword_2.DataSource = new BindingSource(comboSource, null);
            languageInKeyword_3.DataSource = new BindingSource(comboSource, null);

            languageInKeyword.ValueMember = "Key";
            languageInKeyword_1.ValueMember = "Key";
            languageInKeyword_2.ValueMember = "Key";
            languageInKeyword_3.ValueMember = "Key";

            languageInKeyword.DisplayMember = "Value";
            languageInKeyword_1.DisplayMember = "Value";
            languageInKeyword_2.DisplayMember = "Value";
            languageInKeyword_3.DisplayMember = "Value";

            languageInKeyword.SelectedIndex = 0;
            languageInKeyword_1.SelectedIndex = 1;
            languageInKeyword_2.SelectedIndex = 2;
            languageInKeyword_3.SelectedIndex = 3;
        }

        /// <summary>
        /// Searches c1InputPanel1.Items in order and returns the Text of the first component with
        /// that exact name. It returns null when no component matches.
        /// </summary>
        public string getDefaultInputpanelData(string InputComponentName)
        {
            foreach (InputComponent component in c1InputPanel1.Items)
            {
                if (component.Name == InputComponentName)
                {
                    return component.Text;
                }
            }
            return null;
        }

        /// <summary>
        /// 상품명 기본값 (키값 : 언어) 가져오기
        /// </summary>
        /// <param name="languageName"></param>
        /// <returns></returns>
        public string getDefaultInputpanelName(string languageName)
        {
            string setKeyname = "";
            // Checks the base row (i = 0) and then rows 1–3, returning the first row whose
            // combobox SelectedValue equals the key. If two rows share a language, the lower row
            // wins, and null means no row uses that language.
            for (int i = 0; i < 4; i++)
            {
                if (i == 0)
                {
                    setKeyname = "languageInName";
                }
                else
                {
                    setKeyname = "languageInName_" + i;
                }

                if (Convert.ToString(((C1.Win.C1InputPanel.InputComboBox)c1InputPanel1.Items[setKeyname]).SelectedValue) == languageName)
                {
                    // The text box name is derived from the combobox name: "languageInName"
                    // becomes "name" and "languageInName_2" becomes "name_2". This only works
                    // while the two naming patterns stay in step.
                    return c1InputPanel1.Items[setKeyname.Replace("languageInN", "n")].Text;
                }
            }

            return null;
        }

        /// <summary>
        /// 키워드 기본값 (키값 : 언어) 가져오기
        /// </summary>
        /// <param name="languageKeyword"></param>
        /// <returns></returns>
        public string[] getDefaultInputpanelKeyword(string languageKeyword)
        {
            string setKeyname = "languageInKeyword";
            string setKeyname2 = "";
            List<string> returnVal = new List<string>();
            // Uses the same scan order and first-match rule as getDefaultInputpanelName, with
            // setKeyname2 as the template for the five keyword boxes of the row.
            for (int i = 0; i < 4; i++)
            {
                if (i == 0)
                {
                    setKeyname = "languageInKeyword";
                    setKeyname2 = "keyword[:num:]";
                }
                else
                {
                    setKeyname = "languageInKeyword_" + i;
                    setKeyname2 = "keyword[:num:]_"+i;
                }

                if (Convert.ToString(((C1.Win.C1InputPanel.InputComboBox)c1InputPanel1.Items[setKeyname]).SelectedValue) == languageKeyword)
                {
                    for (int j = 1; j <= 5; j++) 
                    {
                        // "[:num:]" is replaced with 1–5, so row 0 reads keyword1..keyword5 and
                        // row 2 reads keyword1_2..keyword5_2. The result always has five entries
                        // when a row matches, and is null otherwise.
                        returnVal.Add(c1InputPanel1.Items[setKeyname2.Replace("[:num:]", j.ToString())].Text);
                    }
                    

                    return returnVal.ToArray();
                }
            }

            return null;
        }

        /// <summary>
        /// Always returns four entries in a fixed order: the three madein_type option groups
        /// followed by madein_text. An option group with no selection gives "" rather than null.
        /// </summary>
        public List<string> getDefaultInputpanelMadein()
        {
            List<string> returnVal = new List<string>();
            returnVal.Add(madein_type.SelectedOption == null ? "" : madein_type.SelectedOption.Text);
            returnVal.Add(madein_type1.SelectedOption == null ? "" : madein_type1.SelectedOption.Text);
            returnVal.Add(madein_type2.SelectedOption == null ? "" : madein_type2.SelectedOption.Text);
            returnVal.Add(madein_text.Text);

            return returnVal;
        }

        #endregion

        private void c1DockingTab1_SelectedTabChanged(object sender, EventArgs e)
        {
			InvokeExt.InvokeAsync(this, c =>
			{
                // Prices and stock are sent to the Qoo10 panel only in insert mode and only when
                // the tab whose text is exactly "Qoo10(sg)" is selected. Any exception raised here
                // is dropped, so the tab switch itself is never interrupted.
                try
                { 
                    //Qoo10 최초에만 가격, 재고 표시
                    if (isInsertMode && this.c1DockingTab1.SelectedTab.Text == "Qoo10(sg)")
                    {
                        Qoo10shopDetail.sendToQoo10UI(0);
                    }
                }
                catch {}
			});
        }

        private void inputHtmlLabel1_LinkClicked(object sender, C1.Win.C1InputPanel.LinkClickedEventArgs e)
        {
            try
            {
                // The clicked HRef is passed unchanged to AppData.DoLinkAction, and any exception
                // it raises is ignored.
                AppData.DoLinkAction(e.HRef);
            }
            catch { }

        }
        #region Form Binding Action Method
        private void optTab_Click(object sender, EventArgs e)
        {

        }
        #endregion
        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void TabProdDetailWindow_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Escape closes the form. Return is caught here but does nothing.
                case Keys.Escape:
                    this.Close();
                    break;
                case Keys.Return: 
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // m is disposed whether or not disposing is true, and before the designer
                // components.
                if (this.m != null)
                {
                    this.m.Dispose();
                }
                // components are released only on an explicit Dispose call, and base.Dispose runs
                // last. Any exception along the way is swallowed, which means a failure in
                // m.Dispose skips the remaining steps.
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch { }
        }
    }
}
