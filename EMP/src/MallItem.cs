using CommonData;

namespace EMP
{
    /// <summary>
    /// 판매처 목록(CheckedListBox / ComboBox)의 한 줄: 판매처 계정과 "이름 (ID)" 표시
    /// </summary>
    public class MallItem
    {
        public readonly DMall Mall;
        public MallItem(DMall mall) { Mall = mall; }
        /// <summary>"코드/ID": 스케쥴러의 판매처 제한(useMallLimitCode)에 저장되는 값</summary>
        public string Key { get { return string.Format("{0}/{1}", Mall.Code, Mall.ID); } }
        public override string ToString() { return string.Format("{0} ({1})", Mall.Name, Mall.ID); }
    }
}
