using System;

namespace EMP
{
    public static class TypeExtension
    {
        /// <summary>
        /// type 의 인스턴스를 args 를 받는 생성자로 만든다.
        /// </summary>
        public static object GetInstance(this Type type, params object[] args)
        {
            return Activator.CreateInstance(type, args);
        }
    }
}
