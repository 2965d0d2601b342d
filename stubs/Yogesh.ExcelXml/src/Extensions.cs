// Stand-in for Yogesh.Extensions (shipped with Yogesh.ExcelXml; not served by any registry): the extensions EMP calls.
using System;
using System.Data;

namespace Yogesh.Extensions
{
    public static class Extensions
    {
        /// <summary>모든 행에 action 을 한다.</summary>
        public static void ForEach<T>(this EnumerableRowCollection<T> source, Action<T> action)
        {
            foreach (T item in source)
                action(item);
        }

        public static bool IsNullOrEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }
    }
}
