using System.Threading;

namespace EMPServer
{
    /// <summary>
    /// Head always points at a sentinel node whose Item is unused. The queue is empty when
    /// head.Next is null.
    /// </summary>
    public class LockFreeQueue<T>
    {
        private SingleLinkNode<T> head;
        private SingleLinkNode<T> tail;

        public LockFreeQueue()
        {
            try
            {
                head = new SingleLinkNode<T>();
                tail = head;
            }
            catch { }
        }

        public void Enqueue(T item)
        {
            SingleLinkNode<T> newNode = new SingleLinkNode<T> { Item = item };
            SingleLinkNode<T> tailReadInThread;
            while (true)
            {
                tailReadInThread = tail;
                SingleLinkNode<T> tailNextReadInThread = tailReadInThread.Next;

                // This re-check makes sure the tail and Next reads belong to the same tail.
                if (tail == tailReadInThread)
                {
                    if (tailNextReadInThread != null)
                        SyncMethods.CAS(ref tail, tailReadInThread, tailNextReadInThread);
                    else
                    {
                        // The new node is linked in only if this tail's Next is still null.
                        if (SyncMethods.CAS(ref tail.Next, null, newNode)) break;
                    }
                }
            }
            // A failure here is harmless, because the next thread to see the lagging tail moves it
            // forward.
            SyncMethods.CAS(ref tail, tailReadInThread, newNode);
        }

        public bool Dequeue(out T item)
        {
            try
            {
                SingleLinkNode<T> headReadInThread, headNextReadInThread;
                while (true)
                {
                    headReadInThread = head;
                    headNextReadInThread = headReadInThread.Next;
                    if (head == headReadInThread)
                    {
                        if (headNextReadInThread == null)
                        {
                            item = default(T);
                            return false // queue is empty
                        ;
                        }
                        // The old first node becomes the new sentinel, and its Item is returned.
                        if (SyncMethods.CAS(ref head, headReadInThread, headNextReadInThread))
                            break;
                    }
                }
                item = headNextReadInThread.Item;
                return true;
            }
            catch
            {
                item = default(T);
                return false;
            }
        }

        /// <summary>
        /// On an empty queue this returns default(T), the same value a stored default item gives.
        /// </summary>
        public T Dequeue()
        {
            T r;
            Dequeue(out r);
            return r;
        }
    }

    public static class SyncMethods
    {
        public static bool CAS<T>(
        ref T location, T comparand, T newValue) where T : class
        {
            // This compares references. It is true only when the location held the comparand and
            // was replaced.
            return comparand == Interlocked.CompareExchange
             (ref location, newValue, comparand);
        }
    }

    class SingleLinkNode<T>
    {
        public SingleLinkNode<T> Next;
        public T Item;
    }
}
