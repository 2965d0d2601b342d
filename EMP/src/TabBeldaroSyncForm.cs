/*
 * Dialog that lets the user tick sellers and queue one job for them on the work server. The base
 * form queues an exchange-information scrape from the chosen date. TabBeldaroSyncForm2 changes
 * only the texts, hides the date, and overrides AddWork to queue a send job instead. Both share
 * the seller list, the priority box and the start button, which reads the ticked sellers and calls
 * the virtual AddWork.
 */
using CommonData;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 벨다로 판매처 작업창: 판매처(아이디)를 골라 작업서버에 작업을 올린다.
    /// TabBeldaroSyncForm 은 교환정보 수집 (기준일), TabBeldaroSyncForm2 는 출고지 정보 보내기.
    /// </summary>
    public class TabBeldaroSyncForm : Form
    {
        protected CheckedListBox mallList;
        protected DateTimePicker searchDate;
        protected CheckBox highPriority;
        protected Button startButton;
        protected Label infoLabel;

        public TabBeldaroSyncForm(string site_code, string site_id)
        {
            InitializeComponent();
            Text = "교환정보 수집";
            infoLabel.Text = "선택한 판매처에서 기준일 이후의 교환 정보를 수집합니다.";
            FillMalls(site_code, site_id);
        }

        /// <summary>
        /// 작업할 수 있는 판매처 (벨다로 판매처, 없으면 등록된 전체)
        /// </summary>
        public static List<DMall> Candidates()
        {
            // The user's beldaroMalls list is used when it has entries; otherwise all of the
            // user's Malls are used.
            return AppData.User.beldaroMalls != null && AppData.User.beldaroMalls.Count > 0 ? AppData.User.beldaroMalls : AppData.User.Malls;
        }

        protected void FillMalls(string site_code, string site_id)
        {
            foreach (DMall m in Candidates())
            {
                // An empty site_code ticks every seller. Otherwise only sellers with the matching
                // code are ticked, and also the matching ID when site_id is given.
                bool check = string.IsNullOrEmpty(site_code) || (m.Code == site_code && (string.IsNullOrEmpty(site_id) || m.ID == site_id));
                mallList.Items.Add(new MallItem(m), check);
            }
        }

        protected List<DMall> CheckedMalls()
        {
            return mallList.CheckedItems.Cast<MallItem>().Select(o => o.Mall).ToList();
        }

        /// <summary>
        /// 고른 판매처로 작업을 올린다
        /// </summary>
        protected virtual void AddWork(List<DMall> malls)
        {
            // The date is sent as text in yyyy-MM-dd form.
            AppWork.AddScrapBeldaroWorkFunc(malls, AppWork.GetGroupCode("교환정보수집", true), highPriority.Checked, searchDate.Value.ToString("yyyy-MM-dd"));
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            List<DMall> malls = CheckedMalls();
            if (malls.Count == 0)
            {
                MessageBox.Show(this, "작업할 판매처를 선택하여 주십시오.", Text);
                return;
            }
            // An AddWork error is shown and the form stays open so the user can retry; the form
            // closes only after the job is added.
            try
            {
                AddWork(malls);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// The date picker starts seven days before today.
        /// </summary>
        private void InitializeComponent()
        {
            this.infoLabel = new Label { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(6, 0, 0, 0) };
            this.mallList = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            Label dl = new Label { Text = "기준일", AutoSize = true, Location = new Point(8, 10) };
            this.searchDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(56, 6), Width = 110, Value = DateTime.Today.AddDays(-7) };
            this.highPriority = new CheckBox { Text = "먼저 실행", AutoSize = true, Location = new Point(176, 9) };
            this.startButton = new Button { Text = "작업 등록", Location = new Point(272, 4), Size = new Size(90, 26) };
            this.startButton.Click += new EventHandler(this.startButton_Click);
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            bottom.Controls.AddRange(new Control[] { dl, this.searchDate, this.highPriority, this.startButton });
            this.Controls.Add(this.mallList);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(bottom);
            this.ClientSize = new Size(372, 320);
            this.Font = new Font("돋움", 9F);
            this.Name = "TabBeldaroSyncForm";
        }
    }

    /// <summary>
    /// 출고지 정보 보내기 (교환 출고지를 판매처로 전송)
    /// </summary>
    public class TabBeldaroSyncForm2 : TabBeldaroSyncForm
    {
        public TabBeldaroSyncForm2(string site_code, string site_id)
            : base(site_code, site_id)
        {
            Text = "출고지 보내기";
            infoLabel.Text = "선택한 판매처로 교환 출고지 정보를 보냅니다.";
            // The inherited date picker is hidden because this job takes no date.
            searchDate.Visible = false;
            Name = "TabBeldaroSyncForm2";
        }

        protected override void AddWork(List<DMall> malls)
        {
            AppWork.AddSendBeldaroWorkFunc(malls, AppWork.GetGroupCode("출고지등록", true), highPriority.Checked);
        }
    }
}
