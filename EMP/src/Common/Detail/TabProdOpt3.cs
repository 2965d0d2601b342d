using System;
using System.Data;
using System.Windows.Forms;

namespace EMP.Common.Detail
{
    public partial class TabProdOpt3 : UserControl
    {
        public string CurrentCode { get; set; }
        public bool Editing { get; set; }

        public TabProdOpt3()
        {
            InitializeComponent();
            // The hosted editor always runs in 기본 mode here.
            this.tabProdOpt21.optMode = TabOPTMode.기본;
        }

        public void SetGridMode(TabOPTGridMode gridMode)
        {
            this.tabProdOpt21.SetGridMode(gridMode);
        }

        public void SetHideBt()
        {
        }

        public void LoadData(string code)
        {
            this.CurrentCode = code;
            
        }

        public void LoadData(string code, DataSet tplDataSet, DataSet tplDataSet2)
        {
            this.CurrentCode = code;
            this.tabProdOpt21.LoadData(code, tplDataSet2);

        }

        public bool SaveData(string code)
        {
            this.CurrentCode = code;
            // A null or empty code saves nothing and returns false.
            if (string.IsNullOrEmpty(this.CurrentCode)) return false;

            try
            {
                this.tabProdOpt21.SaveData(code, false);
            }
            catch (Exception)
            {
                // Callers get only this message, not the underlying exception.
                throw new Exception("입력형 옵션 저장 중 오류가 발생했습니다.");
            }

            // This overload only records the code and does not reload the editor.
            LoadData(this.CurrentCode);

            return true;
        }
    }
}
