/*
 * These xUnit tests feed the CommonData library inputs that are built in memory or written to temp
 * files. They check how mall rows, Excel sheets and HTML tables become DOrderData or string rows,
 * how parameter rules validate and build request parameters, how DataSets and work files survive
 * gzip and encryption, how PHP-style JSON is decoded, and how the version check talks to a local
 * SOAP listener. Tests that write files delete them afterwards. The version-check test swaps a
 * shared application setting and puts it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using CommonData;
using NPOI.XSSF.UserModel;
using Xunit;

namespace EMP.Tests
{
    public class CommonDataTests
    {
        // 주문수집: 쇼핑몰 한 줄이 DOrderData 가 된다 (상태는 이름으로, 배송/결제 방법은 키워드로 읽는다)
        [Fact]
        public void OrderRowFromMallBecomesOrderData()
        {
            // The shop info's site_code is copied onto each order it produces, as the last assert
            // checks.
            var info = new DShopInfo { site_code = "A001", id = "seller", worker_id = "w1" };
            var rows = new List<Dictionary<string, string>> {
                new Dictionary<string, string> { { "ocode", "20240101-1" }, { "state", "주문확인" }, { "deliv_method", "선결제 무료" }, { "pay_method", "신용카드" } }
            };

            // With an empty converter map, the fields come straight from the row. "주문확인" matches
            // the state by name, "선결제 무료" reads as 무료배송 and "신용카드" reads as 카드.
            DOrderData d = DOrderData.FromListDictionary(info, rows, new Dictionary<string, Func<string, object>>()).Single();

            Assert.Equal("20240101-1", d.ocode);
            Assert.Equal(OrderState.주문확인, d.state);
            Assert.Equal(OrderDelivMethod.무료배송, d.deliv_method);
            Assert.Equal(OrderPayMethod.카드, d.pay_method);
            Assert.Equal("A001", d.site_code);
        }

        // 엑셀 주문 업로드: 제목줄(3칸 이상)을 찾은 뒤의 줄만 주문이 되고, 주문번호가 빈 줄은 빠진다
        [Fact]
        public void OrdersAreReadFromExcelFile()
        {
            // The one-cell banner row is too short to count as the title row. The total row is
            // dropped because its order number is blank, so exactly one order remains.
            var d = Assert.Single(ReadOrderSheet(
                new[] { "주문목록" },
                new[] { "주문번호", "상품명", "수량" },
                new[] { "A-1", "양말", "2" },
                new[] { "", "합계", "2" }));
            Assert.Equal("A-1", d.ocode);
            Assert.Equal("양말", d.pname);
            // ReadOrderSheet passes null shop info, yet the order still carries site_code A999, so
            // the reader supplies A999 when no shop info is given.
            Assert.Equal("A999", d.site_code);
        }

        // 엑셀 주문 업로드: 제목줄이 시트의 첫 줄이어도(보통의 양식) 그 아래 줄이 주문이 된다
        [Fact]
        public void OrdersAreReadFromExcelFileWithTitlesInFirstRow()
        {
            var d = Assert.Single(ReadOrderSheet(
                new[] { "주문번호", "상품명", "수량" },
                new[] { "A-1", "양말", "2" }));
            Assert.Equal("A-1", d.ocode);
            Assert.Equal("양말", d.pname);
        }

        /// <summary>
        /// Each inner array becomes one sheet row, with cell c in column c. The sheet is read back
        /// through a map from title text to DOrderData field name, and the temp file is removed
        /// before the orders are returned.
        /// </summary>
        static List<DOrderData> ReadOrderSheet(params string[][] cells)
        {
            string file = AppUtils.GetTempFileName("xlsx");
            var wb = new XSSFWorkbook();
            var sheet = wb.CreateSheet("주문");
            for (int r = 0; r < cells.Length; r++)
            {
                var row = sheet.CreateRow(r);
                for (int c = 0; c < cells[r].Length; c++) row.CreateCell(c).SetCellValue(cells[r][c]);
            }
            // The workbook has to be written and the stream closed before FromBinary opens the
            // same file.
            using (var fs = File.Create(file)) wb.Write(fs);

            var header = new Dictionary<string, string> { { "주문번호", "ocode" }, { "상품명", "pname" }, { "수량", "count" } };
            var orders = DOrderData.FromBinary(null, header, new Dictionary<string, Func<string, object>>(), file, Encoding.UTF8);
            File.Delete(file);
            return orders;
        }

        [Fact]
        public void HtmlTableRowsWithoutTitleRow()
        {
            string html = "<table><tr><td>번호</td><td>이름</td></tr><tr><td>1</td><td>가방</td></tr></table>";

            // With "N", the first row (번호/이름) is left out, so only the data row comes back.
            var rows = new HtmlParse().ParseToData(html, "N");

            Assert.Equal(new[] { "1", "가방" }, Assert.Single(rows));
        }

        [Fact]
        public void HtmlTableRowsByXPathKeepTitleWhenAsked()
        {
            string html = "<table><tr><td>번호</td></tr><tr><td>1</td></tr></table>";

            // Passing true keeps the title row, so the first cells read 번호 and then 1.
            var rows = new HtmlParse().ParseToDataXPath(html, true);

            Assert.Equal(new[] { "번호", "1" }, rows.Select(r => r[0]).ToArray());
        }

        // 상품등록 파라미터: 매핑 함수는 범위 의존값(opt{1~2})을 받고, 몰 이름이 같은 규칙은 원래 값으로 덮어쓴다
        [Fact]
        public void ParameterSetIsBuiltFromRules()
        {
            var data = new Dictionary<string, string> { { "name", "가방" }, { "opt1", "빨강" }, { "price", "1000" } };
            // authData is an empty list here. For 상품등록 the constructor throws without it, as
            // RegistrationNeedsAuthData shows.
            var b = new ParameterSetBuilder(DAction.상품수정, data, authData: new List<DProdAuthData>());
            // "opt{1~2}" yields the keys opt1 and opt2. Data has no opt2, yet dep still holds it
            // as an empty value, which gives "가방/빨강/".
            b.AddRule(ParameterRule.Create("옵션").NameInEMP("name").Dependency(new[] { "opt{1~2}" })
                .Map((v, dep) => new Dictionary<string, string> { { "goods_nm", v + "/" + dep["opt1"] + "/" + dep["opt2"] } }));
            // SameNameOfEMP means the map's "9" for price is overwritten by the original value
            // "1000", because the mall name equals the EMP name.
            b.AddRule(ParameterRule.Create("가격").NameInEMP("price").SameNameOfEMP().Type(DataType.숫자)
                .Map((string v) => new Dictionary<string, string> { { "price", "9" } }));

            Assert.Empty(b.Validate());
            var p = b.Build().getParameter();

            // Parameter values come back as string arrays. The trailing slash shows the missing
            // opt2 arrived empty.
            Assert.Equal(new[] { "가방/빨강/" }, p["goods_nm"]);
            Assert.Equal(new[] { "1000" }, p["price"]);
        }

        // 원래 필드가 없는 규칙은 검사와 매핑처럼 덮어쓰기도 건너뛴다
        [Fact]
        public void ParameterSetSkipsRuleWhoseFieldIsMissing()
        {
            // 상품재등록 builds without authData, unlike 상품등록.
            var b = new ParameterSetBuilder(DAction.상품재등록, new Dictionary<string, string> { { "name", "가방" } });
            b.AddRule(ParameterRule.Create("가격").NameInEMP("price").SameNameOfEMP().Map((string v) => new Dictionary<string, string> { { "price", "9" } }));

            Assert.Empty(b.Validate());

            // Because price is absent from data, there is no original value to overwrite with, and
            // the mapped "9" stays.
            Assert.Equal(new[] { "9" }, b.Build().getParameter()["price"]);
        }

        [Fact]
        public void FailedValidationIsReturnedAndBuildRefuses()
        {
            var data = new Dictionary<string, string> { { "price", "천원" }, { "code", "AB" } };
            // At this level, Validate returns the failures and Build refuses to run.
            var b = new ParameterSetBuilder(DAction.상품재등록, data, ValidateErrorLevel.유효성검사실패시리턴);
            // The predicate only fails on an empty string. "천원" is not empty, so this rule's only
            // error is the failed number conversion required by the 숫자 type.
            b.AddRule(ParameterRule.Create("가격").NameInEMP("price").Type(DataType.숫자).CommonValidate(v => v == "", "가격 없음"));
            // For "AB", the length test 2 > 3 is false, giving a failed result with text "길이 2".
            // That text replaces {arg} in the template, giving "코드 길이 2".
            b.AddRule(ParameterRule.Create("코드").NameInEMP("code").ReRegistValidate(v => new ValidateResult(v.Length > 3, "길이 " + v.Length), "코드 {arg}"));

            var errors = b.Validate();

            // The errors come back in rule order.
            Assert.Equal(new[] { "price은 숫자형식이나, 숫자로 변환에 실패하였습니다.", "코드 길이 2" }, errors.Select(e => e.Message).ToArray());
            Assert.All(errors, e => Assert.True(e.ValidateFailed));
            // Assert.Throws matches the exact type, so Build must throw a plain Exception.
            Assert.Throws<Exception>(() => b.Build());
        }

        [Fact]
        public void RegistrationNeedsAuthData()
        {
            Assert.Throws<Exception>(() => new ParameterSetBuilder(DAction.상품등록));
        }

        // 작업서버로 보내는 데이터셋은 압축해서 보내고 받은 쪽에서 푼다
        [Fact]
        public void WorkDataSetSurvivesGzip()
        {
            var ds = new DataSet();
            var t = ds.Tables.Add("data");
            t.Columns.Add("code");
            t.Rows.Add("P001");

            // getGzipDataSet returns object, so the result is cast back to DataSet.
            var back = (DataSet)DShopInfo.getGzipDataSet(DShopInfo.setGzipDataSet(ds));

            Assert.Equal("P001", back.Tables["data"].Rows[0]["code"]);
        }

        // 작업파일(.pew): 암호화해서 저장하고 엔진이 다시 읽는다; 암호화되지 않은 파일은 읽지 않는다
        [Fact]
        public void WorkFileIsEncryptedAndLoadedBack()
        {
            string file = AppUtils.GetTempFileName("pew");
            var proc = new DProcess { jobName = "상품등록", State = ProcessState.진행중 };
            proc.DShopInfo.AddAction(DAction.Prod상품등록);

            DProcess.SaveFilePEW(proc, file);
            // The job name does not appear in the saved file read as UTF-8 text, which shows the
            // content is not stored as plain text.
            Assert.DoesNotContain("상품등록", File.ReadAllText(file, Encoding.UTF8));
            var back = DProcess.LoadFilePEW(file);

            Assert.Equal("상품등록", back.jobName);
            Assert.Equal(ProcessState.진행중, back.State);
            Assert.Equal(DAction.Prod상품등록, back.DShopInfo.action.Single());

            File.WriteAllText(file, "plain");
            // A file that was not encrypted yields null rather than throwing.
            Assert.Null(DProcess.LoadFilePEW(file));
            File.Delete(file);
        }

        // 판매처 목록(GetMallInfomations2014): PHP 배열은 {"0":{..},"1":{..}} 로도 온다
        [Fact]
        public void MallTableFromPhpArray()
        {
            // The keys "0" and "1" become rows in that order. The fid column exists because only
            // the second object has it, and its JSON null becomes DBNull.
            var t = AppUtils.JsonDecodePHP2DataTable("{\"0\":{\"code\":\"A001\",\"cate\":\"OPEN\"},\"1\":{\"code\":\"E001\",\"cate\":\"ERP\",\"fid\":null}}", "MallTable");

            Assert.Equal("MallTable", t.TableName);
            Assert.Equal(new[] { "A001", "E001" }, t.Rows.Cast<DataRow>().Select(r => (string)r["code"]).ToArray());
            // Row 0 never had fid, yet it reads DBNull too, so missing keys and null values look
            // the same.
            Assert.Equal(DBNull.Value, t.Rows[0]["fid"]);
        }

        [Fact]
        public void NoticeBeforeWorkingIsEmptyWhenServiceSaysNo()
        {
            // With rs true, the result object is returned. With rs false, the result is empty even
            // though the JSON carries a result.
            var ok = AppUtils.JsonDecodePHP3("{\"rs\":true,\"result\":{\"n1\":{\"title\":\"안내\"}},\"msg\":\"\"}");
            var no = AppUtils.JsonDecodePHP3("{\"rs\":false,\"result\":{\"n1\":{\"title\":\"안내\"}}}");

            Assert.Equal("안내", ok["n1"]["title"]);
            Assert.Empty(no);
        }

        // 업데이트 확인: 업데이트 서비스(SOAP)에 프로그램 이름을 보내고 최신 버전을 받는다
        [Fact]
        public async Task VersionCheckAsksUpdateService()
        {
            // Settings.Default is shared across the process, so the old URL is kept in order to
            // restore it.
            var settings = CommonData.Properties.Settings.Default;
            string old = settings.CommonData_update_kr_co_fenralix_amp_AMPUpdateService;
            // The port comes from EMPServerFixture.FreePort, so the listener is less likely to
            // clash with other servers in the run.
            int port = EMPServerFixture.FreePort();

            using (var http = new HttpListener())
            {
                http.Prefixes.Add($"http://127.0.0.1:{port}/amp/");
                http.Start();
                string request = null;
                // The task answers exactly one request and captures its body, which is checked
                // after the task is awaited.
                var server = Task.Run(() =>
                {
                    var ctx = http.GetContext();
                    request = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    // This is a canned SOAP response whose result element carries 1.2.3, the
                    // version CheckEMPVersion should return.
                    byte[] body = Encoding.UTF8.GetBytes(
                        "<?xml version=\"1.0\" encoding=\"utf-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:SOAP-ENC=\"http://schemas.xmlsoap.org/soap/encoding/\">" +
                        "<SOAP-ENV:Body SOAP-ENV:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><ns1:CheckNewVersionResponse xmlns:ns1=\"urn:UpdateService\"><result xsi:type=\"xsd:string\">1.2.3</result></ns1:CheckNewVersionResponse></SOAP-ENV:Body></SOAP-ENV:Envelope>");
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                });
                try
                {
                    // The URL must fall under the listener's /amp/ prefix, or the listener will
                    // not receive the call.
                    settings.CommonData_update_kr_co_fenralix_amp_AMPUpdateService = $"http://127.0.0.1:{port}/amp/AMPUpdateService";

                    Assert.Equal("1.2.3", AppUtils.CheckEMPVersion("EMP_CLIENT"));
                    // Awaiting ensures the request body is set before the asserts, and surfaces
                    // any exception thrown on the server side.
                    await server;
                    Assert.Contains("CheckNewVersion", request);
                    Assert.Contains("EMP_CLIENT", request);
                }
                finally
                {
                    settings.CommonData_update_kr_co_fenralix_amp_AMPUpdateService = old;
                }
            }
        }

        // HTML 주문 업로드: 제목줄에 빈 칸(번호 칸 등)이 있어도 제목줄은 칼럼 찾기에만 쓰이고 그 아래 줄이 주문이 된다
        [Fact]
        public void HtmlOrdersWithBlankTitleCell()
        {
            string file = AppUtils.GetTempFileName("html");
            // The title row starts with an empty cell, and the data row's first cell ("1") sits
            // under it. That column is not in the header map.
            File.WriteAllText(file, "<table><tr><td></td><td>주문번호</td><td>상품명</td></tr><tr><td>1</td><td>A-1</td><td>양말</td></tr></table>", Encoding.UTF8);
            var header = new Dictionary<string, string> { { "주문번호", "ocode" }, { "상품명", "pname" } };
            var func = new Dictionary<string, Func<string, object>>();
            try
            {
                // Both HTML readers, FromListList and FromListList2 with "Y", must yield the same
                // single order from this file.
                foreach (var orders in new[] { DOrderData.FromListList(null, header, func, file, Encoding.UTF8), DOrderData.FromListList2(null, header, func, file, Encoding.UTF8, "Y") })
                {
                    var d = Assert.Single(orders);
                    Assert.Equal("A-1", d.ocode);
                    Assert.Equal("양말", d.pname);
                }
            }
            finally { File.Delete(file); }
        }
    }
}
