using System.Data;

namespace CommonData
{
    /// <summary>
    /// 쇼핑몰별 엔진(BaseShop 을 상속한 엔진 DLL 의 클래스)이 구현하는 작업 단위.
    /// BaseShop.RegistProd/EditProd/... 가 상품 한 건씩 이 메서드들을 부른다.
    /// </summary>
    public interface IShop
    {
        void Login();
        void Logout();
        bool CheckLogin();

        void BeforeRegistAction(DataRow row, DataRow setrow);
        DProdWorkingCompleteData RegistProdOne(DataRow row, DataRow setrow);
        DProdWorkingCompleteData RegistProdReOne(DataRow row, DataRow setrow);
        DProdWorkingCompleteData EditProdOne(DataRow row, DataRow setrow);
        DProdWorkingCompleteData CancelProdOne(DataRow row);
        DProdWorkingCompleteData ExtentProdOne(DataRow row);
        DProdWorkingCompleteData StopProdOne(DataRow row);
        DProdWorkingCompleteData RestoreProdOne(DataRow row);
        DProdSyncWorkingCompleteData SyncProdOne(DataRow row);
    }
}
