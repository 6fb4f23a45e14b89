// Stand-in for the host platform: kernel lists, attributes and small value types the plug-ins use.
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Content;

namespace CYVIVEX.Kernel
{
    public class CYVIVEXList<T> : List<T>
    {
        public CYVIVEXList() { }
        public CYVIVEXList(IEnumerable<T> items) : base(items) { }

        public void AddUnique(T item)
        {
            if (item != null && !Contains(item)) Add(item);
        }

        public void AddRangeUnique(IEnumerable<T> items)
        {
            if (items == null) return;
            foreach (T item in items) AddUnique(item);
        }
    }

    /// <summary>A list of platform objects.</summary>
    public class CYVIVEXClassList<T> : CYVIVEXList<T>
    {
        public CYVIVEXClassList() { }
        public CYVIVEXClassList(IEnumerable<T> items) : base(items) { }

        public CYVIVEXClassList<TTarget> Convert<TTarget>()
        {
            return new CYVIVEXClassList<TTarget>(this.OfType<TTarget>());
        }

        public CYVIVEXClassList<ContentClass> ConvertToContents()
        {
            return Convert<ContentClass>();
        }

        public CYVIVEXClassList<CYVIVEX.Interface.Proxy> ConvertToProxies() { return Convert<CYVIVEX.Interface.Proxy>(); }

        public List<T> GetList() { return new List<T>(this); }

        /// <summary>Deletes every item; true when all were deleted.</summary>
        public bool DeleteAllItems()
        {
            bool all = true;
            foreach (BaseClass item in this.OfType<BaseClass>().ToList()) all &= item.Delete();
            return all;
        }

        /// <summary>Saves every item; true when all were saved.</summary>
        public bool SaveAllItems(object transaction = null)
        {
            bool all = true;
            foreach (BaseClass item in this.OfType<BaseClass>().ToList()) all &= item.Save();
            return all;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ClassUIDAttribute : Attribute
    {
        public ClassUIDAttribute(string uid) { UID = new Guid(uid); }
        public Guid UID { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CyvivexSystemTypeAttribute : Attribute
    {
        public CyvivexSystemTypeAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    public class GeoInformation { }

    public interface IObjectUpdateInformation { }

    /// <summary>
    /// A background worker: Start runs OnStarting, then performs the queued tasks one after
    /// another on its own thread (sleeping after each when asked) until Stop.
    /// </summary>
    public class TaskWorker<T>
    {
        readonly Queue<T> m_tasks = new Queue<T>();
        readonly object m_lock = new object();
        System.Threading.Thread m_thread;

        public bool SleepAfterAudit { get; set; }
        public int SleepDurationMillis { get; set; }
        public bool IsStopping { get; private set; }
        public bool IsRunning { get { return m_thread != null && m_thread.IsAlive; } }

        public virtual void OnStarting() { }

        public virtual void OnStopping() { }

        public bool IsStarted { get { return IsRunning; } }

        /// <summary>A task is being performed or waits.</summary>
        public bool IsBusy { get { lock (m_lock) return m_busy || m_tasks.Count > 0; } }
        bool m_busy;

        /// <summary>Stops after the queued tasks.</summary>
        public void Finish() { Stop(true); }

        protected virtual void PerformTask(T task) { }

        public void AddTask(T task)
        {
            lock (m_lock)
            {
                m_tasks.Enqueue(task);
                System.Threading.Monitor.PulseAll(m_lock);
            }
        }

        public void Start()
        {
            lock (m_lock)
            {
                if (IsRunning) return;
                IsStopping = false;
                m_thread = new System.Threading.Thread(Run) { IsBackground = true, Name = GetType().Name };
            }
            OnStarting();
            m_thread.Start();
        }

        public void Stop(bool waitForQueue)
        {
            System.Threading.Thread thread;
            lock (m_lock)
            {
                if (IsStopping) return;
                IsStopping = true;
                if (!waitForQueue) m_tasks.Clear();
                System.Threading.Monitor.PulseAll(m_lock);
                thread = m_thread;
            }
            OnStopping();
            if (thread != null && thread != System.Threading.Thread.CurrentThread) thread.Join(10000);
        }

        void Run()
        {
            while (true)
            {
                T task;
                lock (m_lock)
                {
                    while (m_tasks.Count == 0 && !IsStopping) System.Threading.Monitor.Wait(m_lock);
                    if (m_tasks.Count == 0) return;
                    task = m_tasks.Dequeue();
                    m_busy = true;
                }
                try { PerformTask(task); }
                catch (Exception e) { CYVIVEXKernel.LogException(0, this, e); }
                finally { lock (m_lock) m_busy = false; }
                if (SleepAfterAudit && !IsStopping)
                {
                    lock (m_lock) System.Threading.Monitor.Wait(m_lock, SleepDurationMillis);
                }
            }
        }
    }
}
