using System;
using System.Linq;
using System.Threading;

namespace EMP
{
    /// <summary>값을 고쳐 쓸 수 있는 두 값 묶음 (t1, t2)</summary>
    public class RioTuple<T1, T2>
    {
        public T1 t1;
        public T2 t2;

        public RioTuple(T1 t1, T2 t2)
        {
            this.t1 = t1;
            this.t2 = t2;
        }
    }

    /// <summary>값을 고쳐 쓸 수 있는 네 값 묶음 (t1 ~ t4)</summary>
    public class RioTuple<T1, T2, T3, T4>
    {
        public T1 t1;
        public T2 t2;
        public T3 t3;
        public T4 t4;

        public RioTuple(T1 t1, T2 t2, T3 t3, T4 t4)
        {
            this.t1 = t1;
            this.t2 = t2;
            this.t3 = t3;
            this.t4 = t4;
        }
    }

    /// <summary>이름(key) 과 값(val) 한 쌍</summary>
    public class KeyVal<TKey, TVal>
    {
        public TKey key;
        public TVal val;

        public KeyVal(TKey key, TVal val)
        {
            this.key = key;
            this.val = val;
        }
    }
}

namespace EMP.Common
{
    /// <summary>
    /// 일을 interval 밀리초마다 다시 해 보며, null 도 false 도 아닌 값이 나오면 그 값을 돌려준다.
    /// timeout 밀리초가 지나도록 그런 값이 나오지 않으면 TimeoutException.
    /// SetIgnoredException 으로 정한 예외는 재시도 중 삼키고, 그 밖의 예외는 그대로 올린다.
    /// </summary>
    public class Repeat<T>
    {
        private readonly T state;
        private readonly uint interval;
        private readonly uint timeout;
        private Type[] ignored = new Type[0];

        public Repeat(uint interval, uint timeout)
            : this(default(T), interval, timeout)
        {
        }

        public Repeat(T state, uint interval, uint timeout)
        {
            this.state = state;
            this.interval = interval;
            this.timeout = timeout;
        }

        public Repeat<T> SetIgnoredException(params Type[] types)
        {
            ignored = types ?? new Type[0];
            return this;
        }

        public object UntilNotNullOrFalse(Func<object> work)
        {
            return UntilNotNullOrFalse(s => work());
        }

        public object UntilNotNullOrFalse(Func<T, object> work)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (true)
            {
                try
                {
                    object r = work(state);
                    if (r != null && !(r is bool && !(bool)r))
                        return r;
                }
                catch (Exception ex)
                {
                    if (!ignored.Any(t => t.IsInstanceOfType(ex)))
                        throw;
                }
                if (DateTime.Now >= end)
                    throw new TimeoutException(string.Format("{0}ms 안에 작업을 마치지 못했습니다.", timeout));
                Thread.Sleep((int)interval);
            }
        }
    }
}
