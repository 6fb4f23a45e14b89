/*
 * Supplies identifiers for a scope-change operation: its ID, padded placeholder operation and
 * sub-operation values, and a scope-change number. The number is built from a per-project sequence
 * that is drawn once per instance and then reused.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Utility;

namespace CYVIVEX.DALVAVO
{
    public class StandardScopeChangeDataProvider : IScopeChangeDataProvider
    {
        protected const string SCOPE_CHANGE = "SC";

        protected Operation ScopeChange { get; private set; }
        protected object m_seqLock = new object();
        protected int? m_sequence = null;
        protected int m_padLen;
        protected char m_padChar;


        public StandardScopeChangeDataProvider(Operation scopeChange, int padLen, char padChar)
        {
            if (scopeChange == null)
                throw new ArgumentNullException("scopeChange");

            ScopeChange = scopeChange;
            m_padLen = padLen;
            m_padChar = padChar;

            // A persisted SEQUENCE of zero or less counts as unassigned, so a number is drawn on
            // the first GetScopeChangeNumer call.
            int persisted = ScopeChange.SEQUENCE;
            if (persisted > 0)
            {
                m_sequence = persisted;
            }
        }


        #region Implementation of IScopeChangeDataProvider

        public virtual string GetOperationID()
        {
            return ScopeChange.ID;
        }

        public virtual string GetOperation()
        {
            // Yields m_padLen copies of the pad character; for example, length 4 with '0' gives
            // 0000.
            return "".PadLeft(m_padLen, m_padChar);
        }

        public virtual string GetSubOperationID()
        {
            return "".PadLeft(m_padLen, m_padChar);
        }

        public virtual string GetScopeChangeNumer()
        {
            lock (m_seqLock)
            {
                // The lock lets concurrent callers draw at most one number. The turnaround project
                // is preferred over the engineering one. If neither exists or the generator fails,
                // m_sequence stays empty, an empty string is returned and the next call tries
                // again.
                if (!m_sequence.HasValue)
                {
                    Project project = ScopeChange.TurnaroundProject;
                    if (project == null)
                    {
                        project = ScopeChange.EngineeringProject;
                    }

                    int sequence;
                    if (project != null && GetSequenceGenerator(project).TryCreateNewSequentialID(ScopeChange, out sequence))
                    {
                        m_sequence = sequence;
                    }
                }
            }
            // The year is taken from the clock at each call, not at the time the sequence was
            // drawn.
            if (m_sequence.HasValue)
            {
                //SC2017_00001
                return string.Format("SC{0:yyyy}_{1:00000}", DateTime.Now, m_sequence.Value);
            }
            return "";
        }


        protected virtual SequenceGenerator GetSequenceGenerator(Project project)
        {
            // Gives one sequence per project, keyed by "SC:" followed by the project's ID.
            return new SequenceGenerator(ScopeChange.Environment, "SC:" + project.ID);
        }


        /// <summary>
        /// Draws no number itself; returns -1 until GetScopeChangeNumer has obtained one or a value
        /// was persisted.
        /// </summary>
        public virtual int GetSequence()
        {
            if (m_sequence.HasValue)
            {
                return m_sequence.Value;
            }
            return -1;
        }

        #endregion
    }
}
