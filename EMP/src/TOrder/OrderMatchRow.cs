namespace EMP
{
    /// <summary>
    /// OrderProcess.CodeMapping 이 마스터 상품 매칭 후보 한 줄로 쓰는 값 묶음: 상품코드, 거래처, 원가, 리더스 판매가.
    /// (원본의 익명 형식 자리에 남은 이름 y 를 그대로 쓴다)
    /// </summary>
    public class y<TCode, TCustomer, TWprice1, TLeadersPrice>
    {
        public TCode code { get; private set; }
        public TCustomer customer { get; private set; }
        public TWprice1 wprice1 { get; private set; }
        public TLeadersPrice leaders_price { get; private set; }

        public y(TCode code, TCustomer customer, TWprice1 wprice1, TLeadersPrice leaders_price)
        {
            this.code = code;
            this.customer = customer;
            this.wprice1 = wprice1;
            this.leaders_price = leaders_price;
        }
    }
}
