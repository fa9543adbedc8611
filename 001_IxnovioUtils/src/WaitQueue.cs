using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;

namespace Ixnovio.Utils
{
    /// <summary>
    /// Очередь с блокировкой чтения пустой очереди.
    /// Не использовать стандартные методы записи и чтения, а мето потоко-безопасные Enqueue и Dequeue
    /// </summary>
    public class WaitQueue : Queue
    {
        /// <summary>
        /// The event stays signalled while the queue is non-empty and is reset only when a Dequeue
        /// or Clear leaves it empty, so waiters wake on any pending item.
        /// </summary>
        private ManualResetEvent mEvent = new ManualResetEvent(false);
        /// <summary>
        /// Конструктор
        /// </summary>
        public WaitQueue()
        {
        }

        /// <summary>
        /// Чтение очереди
        /// </summary>
        /// <returns>Элемент очереди</returns>
        public override object Dequeue()
        {
            lock (this)
            {
                // Throws InvalidOperationException on an empty queue; callers should check Count
                // after Wait before calling this.
                object obj = base.Dequeue();

                // Resetting inside the same lock as the removal keeps a concurrent Enqueue from
                // setting the event and then seeing it cleared.
                if (Count == 0)
                    mEvent.Reset();

                return obj;
            }
        }

        /// <summary>
        /// Запись элемента в очередь
        /// </summary>
        /// <param name="obj">Элемент очереди</param>
        public override void Enqueue(object obj)
        {
            lock (this)
            {
                base.Enqueue(obj);
                // Only the empty-to-one transition needs to signal, because the event is already
                // set for any larger count.
                if (Count == 1)
                    mEvent.Set();
            }
        }

        /// <summary>
        /// Запись массива элементов в очередь
        /// </summary>
        /// <param name="objects">Массив элементов</param>
        public virtual void Enqueue(object[] objects)
        {
            if (objects == null)
            {
                throw new ArgumentNullException("objects");
            }

            lock (this)
            {
                foreach (object obj in objects)
                {
                    base.Enqueue(obj);
                }
                // An empty array leaves the event untouched; a non-empty one signals even if items
                // were already pending.
                if (Count > 0)
                    mEvent.Set();
            }
        }

        /// <summary>
        /// Очистка очереди
        /// </summary>
        public override void Clear()
        {
            lock (this)
            {
                base.Clear();
                mEvent.Reset();
            }
        }

        /// <summary>
        /// Ожидание записи в очередь. Класс не следит, находятся ли еще данные в очереди.
        /// Нужно просто проверять размер очереди после Wait.
        /// </summary>
        /// <param name="milliseconds">Время ожидания в миллисекундах</param>
        /// <returns>Сигнализирует о записи в очередь (true) или о таймауте (false)</returns>
        public bool Wait(int milliseconds)
        {
            // A true result only means the event was set at some point; another reader may have
            // emptied the queue since then.
            return mEvent.WaitOne(milliseconds, false);
        }

        /// <summary>
        /// Хэндл события наступления записи в очередь
        /// </summary>
        public WaitHandle WaitHandle
        {
            get
            {
                return mEvent;
            }
        }

        /// <summary>
        /// Размер очереди
        /// </summary>
        public override int Count
        {
            get
            {
                // Locking here makes the count consistent with Enqueue and Dequeue, which test
                // Count while holding the same lock.
                lock (this)
                {
                    return base.Count;
                }
            }
        }
    }
}
