// 화면들이 서로를 부르는 약속 (출력/엑셀 폼이 부모 그리드에 SQL 을 묻는 것 등)
namespace EMP
{
    /// <summary>출력/엑셀 폼이 부모 목록에게 (선택한 것만 또는 검색 결과 전체의) 조회 SQL 을 묻는다.</summary>
    public interface IPrintable
    {
        string GetSQLByGrid(bool Selected);
    }

    /// <summary>상품 목록: 사이트별 상품정보까지 묶은 조회 SQL</summary>
    public interface IPrintable2
    {
        string GetSQLByGrid3(bool Selected);
    }

    /// <summary>주문 일괄변경 폼의 조회 SQL</summary>
    public interface IPrintable3
    {
        string GetSQLByGrid(int option);
    }

    /// <summary>상품 목록: 해외몰(globalType) 상품정보의 조회 SQL</summary>
    public interface IPrintable4
    {
        string GetSQLByGrid4(bool Selected, string globalType);
    }

    /// <summary>주문 목록: 재고(출고) 기준 조회 SQL</summary>
    public interface IPrintableOrderStock
    {
        string GetSQLByGridOrderStock(bool Selected);
    }

    /// <summary>상품 목록: 한 테이블(tableName) 기준 조회 SQL</summary>
    public interface IPrintableSingleTable
    {
        string GetSQLByGridSingTable(bool Selected, string tableName);
    }

    /// <summary>목록에서 행을 골라 여는 화면 (표시용)</summary>
    public interface ISelectable
    {
    }

    /// <summary>도움말(가이드) 창을 여는 화면: 가이드 창이 닫힐 때 다시 열 수 있게 되돌린다.</summary>
    public interface IGuideOpen
    {
        void SetRollBackGuideOpen(bool Opened);
    }
}
