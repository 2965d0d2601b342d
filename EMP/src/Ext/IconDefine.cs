/*
 * Holds a fixed, process-wide lookup of embedded resource images, grouped into named categories
 * (Prod, Order, CS, Gallery, Stats, Work) and keyed within each by a label string. The static
 * constructor builds the single instance, and its private constructor fills every category once;
 * after that the tables are only read. Callers reach it through Instance and ask GetIcon for a
 * category and key, getting the image or null when either name is absent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Yogesh.Extensions;

namespace EMP.Ext
{
    internal class IconDefine
    {
        /// <summary>
        /// Created once by the static constructor before the type is first used, so Instance
        /// returns the same object for the whole process.
        /// </summary>
        private static readonly IconDefine instance;
        public static IconDefine Instance { get {
                try
                {
                    return instance;
                }
                catch (Exception ex)
                {
                    return null;
                }
            } }
        static IconDefine()
        {
            instance = new IconDefine();
        }

        /// <summary>
        /// The outer key is the category name and the inner key is the label; both use the default
        /// case-sensitive comparison, so "prod" does not find "Prod".
        /// </summary>
        private Dictionary<string, Dictionary<string, Image>> _IconDefines = new Dictionary<string, Dictionary<string, Image>>();

        /// <summary>
        /// Private so that only the static constructor creates the tables; each category is added
        /// to the outer dictionary and then filled through the local reference dic.
        /// </summary>
        private IconDefine()
        {
            // Any exception, such as a duplicate key from Dictionary.Add, is caught below and
            // stops the filling at that point; entries added before it stay, later ones are
            // absent, and GetIcon returns null for those.
            try
            {
                string index = "Prod";
                _IconDefines.Add(index, new Dictionary<string, Image>());

                Dictionary<string, Image> dic = _IconDefines[index];
                dic.Add("판매대기", global::EMP.Properties.Resources.판매대기); dic.Add("판매중", global::EMP.Properties.Resources.판매중);
                dic.Add("수정대기", global::EMP.Properties.Resources.수정대기); dic.Add("취소대기", global::EMP.Properties.Resources.취소대기);
                dic.Add("종료대기", global::EMP.Properties.Resources.종료대기); dic.Add("재고품절대기", global::EMP.Properties.Resources.재고품절대기);
                dic.Add("승인대기", global::EMP.Properties.Resources.승인대기); dic.Add("일시품절", global::EMP.Properties.Resources.일시품절);
                dic.Add("판매취소", global::EMP.Properties.Resources.판매취소); dic.Add("판매종료", global::EMP.Properties.Resources.판매종료);
                dic.Add("판매제외", global::EMP.Properties.Resources.판매제외);
                // Reassigning dic here is what sends the following Add calls into the new category
                // instead of the previous one.
                index = "Order";
                _IconDefines.Add(index, new Dictionary<string, Image>());
                dic = _IconDefines[index];
                dic.Add("교환마감", global::EMP.Properties.Resources.교환마감); dic.Add("교환요청", global::EMP.Properties.Resources.교환요청);
                dic.Add("반품마감", global::EMP.Properties.Resources.반품마감); dic.Add("반품요청", global::EMP.Properties.Resources.반품요청);
                dic.Add("배송중", global::EMP.Properties.Resources.배송중); dic.Add("주문확인", global::EMP.Properties.Resources.주문확인);
                dic.Add("보류", global::EMP.Properties.Resources.보류); dic.Add("송장입력", global::EMP.Properties.Resources.송장입력);
                dic.Add("송장출력", global::EMP.Properties.Resources.송장출력); dic.Add("수취확인", global::EMP.Properties.Resources.수취확인);
                dic.Add("신규주문", global::EMP.Properties.Resources.신규주문); dic.Add("정산완료", global::EMP.Properties.Resources.정산완료);
                dic.Add("출고", global::EMP.Properties.Resources.출고); dic.Add("취소", global::EMP.Properties.Resources.취소);
                dic.Add("취소마감", global::EMP.Properties.Resources.취소마감);

                index = "CS";
                _IconDefines.Add(index, new Dictionary<string, Image>());
                dic = _IconDefines[index];

                // Keys are scoped per category, so this "보류" entry maps to a different resource
                // than the same key under Order.
                dic.Add("답변완료", global::EMP.Properties.Resources.답변완료); dic.Add("보류", global::EMP.Properties.Resources.문의보류);
                dic.Add("신규", global::EMP.Properties.Resources.신규문의); dic.Add("전송완료", global::EMP.Properties.Resources.전송완료);
                dic.Add("확인완료", global::EMP.Properties.Resources.확인완료);

                index = "Gallery";
                _IconDefines.Add(index, new Dictionary<string, Image>());
                dic = _IconDefines[index];
                dic.Add("A001", global::EMP.Properties.Resources.A001); dic.Add("A006", global::EMP.Properties.Resources.A006);
                dic.Add("A027", global::EMP.Properties.Resources.A027);
                dic.Add("A112", global::EMP.Properties.Resources.A112); dic.Add("A077", global::EMP.Properties.Resources.A077);
                
                index = "Stats";
                _IconDefines.Add(index, new Dictionary<string, Image>());
                dic = _IconDefines[index];
                dic.Add("date", global::EMP.Properties.Resources.텍스트_일별통계);
                dic.Add("month", global::EMP.Properties.Resources.텍스트_월별통계);
                dic.Add("site", global::EMP.Properties.Resources.텍스트_판매처별통계);
                dic.Add("prod", global::EMP.Properties.Resources.텍스트_상품별통계);
                dic.Add("order", global::EMP.Properties.Resources.텍스트_고객별통계);
                dic.Add("claim", global::EMP.Properties.Resources.텍스트_클레임통계);

                index = "Work";
                _IconDefines.Add(index, new Dictionary<string, Image>());
                dic = _IconDefines[index];
                dic.Add("대기", global::EMP.Properties.Resources.대기);
                // Two keys share one image here: this key and the next resolve to the same
                // resource.
                dic.Add("변화없음", global::EMP.Properties.Resources.진행중);
                dic.Add("진행중", global::EMP.Properties.Resources.진행중);
                dic.Add("시작중", global::EMP.Properties.Resources.시작중);
                dic.Add("종료중", global::EMP.Properties.Resources.종료중);
                dic.Add("완료중", global::EMP.Properties.Resources.완료중);
                dic.Add("응답요구중", global::EMP.Properties.Resources.응답요구중);
                dic.Add("완료", global::EMP.Properties.Resources.완료);
                dic.Add("실패", global::EMP.Properties.Resources.실패);
                dic.Add("오류", global::EMP.Properties.Resources.오류);
                dic.Add("취소", global::EMP.Properties.Resources.작업취소mini);
                dic.Add("취소요청", global::EMP.Properties.Resources.취소요청);
                dic.Add("취소중", global::EMP.Properties.Resources.취소중);
            }
            catch(Exception ex)
            {

            }
        }
        /// <summary>
        /// Checks the category, then the key, and returns null when either is missing or a lookup
        /// throws; a null argument makes ContainsKey throw ArgumentNullException, which the catch
        /// also turns into null. For example, GetIcon("Stats", "month") returns the image stored
        /// under "month", while GetIcon("Stats", "Month") returns null.
        /// </summary>
        public Image GetIcon(string Icon_name, string field_name)
        {
            try
            {
                if(_IconDefines.ContainsKey(Icon_name))
                {
                    if (_IconDefines[Icon_name].ContainsKey(field_name))
                    {
                        return _IconDefines[Icon_name][field_name];
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch(Exception ex)
            {
                return null;
            }
        }
    }
}
