namespace EMP.VelnoVel.Qoo10
{
    /// <summary>
    /// shopDetail.checkChange 비교 방식 (기본정보 / 이미지)
    /// </summary>
    public enum checkChangeType
    {
        defaultCheck = 0,
        imgCheck = 1
    }
}
