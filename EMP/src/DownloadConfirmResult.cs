namespace EMP
{
    /// <summary>AppData.ConfirmDownload 의 결과: 고른 방식과 저장할 파일 이름</summary>
    public class DownloadConfirmResult
    {
        public DownloadConfirmResultType Type { get; set; }
        public string FileName { get; set; } = "";
    }
}
