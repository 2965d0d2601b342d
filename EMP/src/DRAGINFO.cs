using System.Drawing;
using System.Runtime.InteropServices;

namespace EMP
{
    /// <summary>
    /// 그리드/트리 드래그 이동 상태 (TabProdOptPlus.DRAGINFO와 같은 모양; 그 밖의 그리드들이 씀)
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DRAGINFO
    {
        public int row;
        public bool checkDrag;
        public bool dragging;
        public Point mouseDown;
    }
}
