namespace EMP.TOrder.DeliveryInvoicePrint.Process
{
    /// <summary>송장 발행 진행률(0~100)이 바뀔 때</summary>
    public delegate void SetPercentChangeHandler(int percent);
}
