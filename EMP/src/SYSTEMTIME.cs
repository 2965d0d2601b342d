using System.Runtime.InteropServices;

namespace EMP
{
    /// <summary>
    /// kernel32 SetSystemTime 에 넘기는 시각 (UTC), Win32 SYSTEMTIME 과 같은 배치
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEMTIME
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMilliseconds;
    }
}
