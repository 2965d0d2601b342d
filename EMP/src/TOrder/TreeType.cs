namespace EMP.TOrder
{
    /// <summary>
    /// TreeOrderStock 트리의 종류: 재고매칭(기본값), ERP 주문서 전송, ERP 판매 전송.
    /// 트리의 fullcode 는 "erpOrder0/1", "erpSale0/1" 로 만들어진다 (OrderProcess.GetOrderWhereSQL 과 맞춤).
    /// </summary>
    public enum TreeType
    {
        stock = 0,
        erpOrder,
        erpSale,
    }
}
