using System;

namespace CommonData
{
    /// <summary>
    /// 상품 작업 한 건 (드래그로 넘기는 자료이기도 하다): 대상 상품코드 / SKU, 출발 상태, 할 작업, 받을 수 있는 상태,
    /// 작업마다 쓰는 덧붙임 값(dummy1~3).
    /// </summary>
    [Serializable]
    public class DProdWorkingData
    {
        public string[] codes;
        public string[] sku_codes;
        public ProdState fromState;
        public DAction RunAction;
        /// <summary>이 자료를 받아도 되는 화면의 상태들</summary>
        public ProdState[] allowStates;
        public object dummy1;
        public object dummy2;
        public object dummy3;
    }
}
