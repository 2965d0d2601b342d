// BRISANIX 서비스(WCF)가 주고받는 열거형
namespace BRISANIX
{
    /// <summary>서비스 호출 결과</summary>
    public enum ResultStatus
    {
        None,
        Success,
        Failed,
        TransferError,
    }

    /// <summary>정산 검색 기준</summary>
    public enum SearchBeldaroType
    {
        월별,
        WriteDate,
        PaymentDate,
        PaymentMonth,
    }
}
