using System;
using System.Runtime.Serialization;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.Interface;

namespace CYVIVEX.DALVAVO.Service
{
    /// <summary>
    /// Base for jobs bound to one object. Only the object's UID is serialized, and the object is
    /// loaded again after deserialization.
    /// </summary>
    [DataContract]
    public abstract class DalvavoObjectBasedJob<T> : ServiceJob where T : DalvavoBase
    {
        #region private properties

        /// <summary>
        /// Set when built directly; null after deserialization until DalvavoObject reads it from the
        /// factory.
        /// </summary>
        private T m_object;
        private object m_objectLock = new object();
        private Guid m_ID = Guid.NewGuid();

        #endregion

        #region protected properties

        [DataMember]
        protected Guid ObjectID
        {
            get => m_ID;
            private set
            {
                // The lock is replaced whenever a new ID is assigned, so the lazy load below locks
                // a fresh object for the new ID.
                m_objectLock = new object();
                m_ID = value;
            }
        }

        #endregion

        #region constructors

        /// <summary>
        /// The null check on dalvavo comes after base() already ran with a null environment. The
        /// null-conditional there avoids a NullReferenceException, so the ArgumentNullException
        /// below is what gets thrown.
        /// </summary>
        public DalvavoObjectBasedJob(T dalvavo) : base(dalvavo?.Environment)
        {
            m_object = dalvavo ?? throw new System.ArgumentNullException("DalvavoObject must not be null");
            m_ID = m_object.UID;
        }

        #endregion

        #region public methods

        public T DalvavoObject
        {
            get
            {
                lock (m_objectLock)
                {
                    // Loads the object lazily only once an environment is set. If the UID does not
                    // resolve to a T, the result stays null and the load is tried again on the
                    // next read.
                    if (m_object == null && Environment != null)
                        m_object = Environment.CYVIVEXDataFactory().ContentObject(ObjectID) as T;
                }

                return m_object;
            }
        }

        #endregion

        #region protected methods

        protected override void OnScheduling(DalvavoDispatchingExecution dispatchingExecution)
        {
            // Only objects that are DynamicObject get links. For any other object, OnScheduling
            // leaves the execution unchanged.
            DynamicObject dynamicObject = DalvavoObject as DynamicObject;
            //1st: Proxy Name definition. Can be overwritten by OnScheduling of the child.
            if (dynamicObject != null)
            {
                // The name is set before the links so a subclass override that runs afterwards can
                // replace it.
                if (!string.IsNullOrEmpty(JobName))
                    dispatchingExecution.Name = JobName;

                if (DalvavoObject != null)
                    dispatchingExecution.LK_DALVAVO_BASE_OBJECT = DalvavoObject;
                if (dynamicObject.TurnaroundProject != null)
                    dispatchingExecution.LK_PROJECT_TURNAROUND = dynamicObject.TurnaroundProject;
            }
        }

        #endregion
    }
}
