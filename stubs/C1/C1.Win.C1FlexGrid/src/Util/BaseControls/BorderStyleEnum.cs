// Stand-in for ComponentOne C1.Win.C1FlexGrid.Util.BaseControls (not served by any registry): the grid's outer border kind.
namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum { None, FixedSingle }
}
