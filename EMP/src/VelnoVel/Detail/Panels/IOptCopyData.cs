namespace EMP.VelnoVel.Detail.Panels
{
    /// <summary>
    /// 옵션 자료를 복사해 줄 수 있는 옵션 패널 표시
    /// </summary>
    public interface IOptCopyData
    {
    }
}
