using CommonData;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;

namespace CommonLib
{
    /// <summary>
    /// 판매처 엔진({dll_code 또는 site_code}.dll 의 BaseShop 상속 클래스)을 올려 작업의 첫 동작을 돌린다.
    /// 작업서버(EMPServer.ProcessServer), 이 PC 실행창(EMPRunner.WBForm), 수집기(EMPScrapper)가 같이 쓴다.
    /// </summary>
    public static class ShopEngine
    {
        /// <summary>
        /// EMP 는 작업자료(DataDataSet)를 압축해서 result 에 실어 보낸다 (AppWork.InitDShopInfoForWorking): 엔진이 읽을 수 있게 푼다.
        /// </summary>
        public static void UnpackData(DShopInfo info)
        {
            if (info.DataDataSet == null && info.result is byte[])
                info.DataDataSet = DShopInfo.getGzipDataSet((byte[])info.result) as DataSet;
        }

        /// <summary>
        /// 엔진을 올려 작업(DProcess)으로 만든다. storPath 가 있으면 엔진 파일을 거기 복사해 올린다 (실행중에도 엔진을 바꿀 수 있게).
        /// </summary>
        public static BaseShop Load(DProcess proc, string enginePath, string storPath)
        {
            DShopInfo info = proc.DShopInfo;
            string code = string.IsNullOrEmpty(info.dll_code) ? info.site_code : info.dll_code;
            string dll_path = string.IsNullOrEmpty(info.dev_dll_path) ? Path.Combine(enginePath, code + ".dll") : info.dev_dll_path;
            if (!File.Exists(dll_path))
                throw new Exception(string.Format("엔진로드실패 {0}", dll_path));

            string new_path = dll_path;
            if (storPath != null)
            {
                Directory.CreateDirectory(storPath);
                new_path = Path.Combine(storPath, string.Format("{0}.{1}.dll", code, Path.GetRandomFileName()));
                File.Copy(dll_path, new_path);
                proc.RunningDllFileName = info.running_dll_path = new_path;
                proc.RunningDllFolderName = info.RunningDllFolderName = storPath;
            }

            foreach (Type type in Assembly.LoadFile(new_path).GetTypes())
            {
                if (type.BaseType != null && type.BaseType.ToString().Contains("BaseShop"))
                    return (BaseShop)Activator.CreateInstance(type, proc);
            }
            throw new Exception(string.Format("엔진로드실패(2) {0}", dll_path));
        }

        /// <summary>
        /// 작업의 첫 동작을 엔진으로 한다. 상품 작업은 BaseShop 의 상품별 반복을, 그 밖의 작업은 엔진에서 동작과 같은 이름의
        /// 메소드(예: Order신규주문수집())를 부른다. 한 동작에 이름이 둘이면 (DAction 의 별칭) 어느 이름의 메소드든 부른다.
        /// </summary>
        public static void Run(BaseShop shop, DShopInfo info)
        {
            IShop engine = shop as IShop;
            DAction action = info.action[0];
            switch (action)
            {
                case DAction.로그인:
                    engine.Login();
                    break;
                case DAction.Prod상품등록:
                    shop.RegistProd(engine);
                    break;
                case DAction.Prod상품수정:
                    shop.EditProd(engine);
                    break;
                case DAction.Prod상품취소:
                    shop.CancelProd(engine);
                    break;
                case DAction.Prod상품재등록:
                    shop.RegistProdRe(engine);
                    break;
                case DAction.Prod상품연장:
                    shop.ExtentProd(engine);
                    break;
                case DAction.Prod일시품절:
                    shop.StopProd(engine);
                    break;
                case DAction.Prod일시품절복구:
                    shop.RestoreProd(engine);
                    break;
                case DAction.Prod상품동기화:
                    shop.SyncProd(engine);
                    break;
                default:
                    MethodInfo m = Enum.GetNames(typeof(DAction)).Where(n => (DAction)Enum.Parse(typeof(DAction), n) == action)
                        .Select(n => shop.GetType().GetMethod(n, Type.EmptyTypes)).FirstOrDefault(o => o != null);
                    if (m == null)
                        throw new Exception(string.Format("{0} 엔진은 {1} 작업을 지원하지 않습니다.", info.site_name, action));
                    m.Invoke(shop, null);
                    break;
            }
        }
    }
}
