// Stand-in for the host platform: sequential numbers per name (CYVIVEX.Kernel.Utility), kept in the environment.
using System;
using System.Collections.Generic;

namespace CYVIVEX.Kernel.Utility
{
    /// <summary>Hands out 1, 2, 3... per name; an object asking again gets the number it already has.</summary>
    public class SequenceGenerator
    {
        readonly CYVIVEXEnvironment m_environment;
        readonly string m_name;

        public SequenceGenerator(CYVIVEXEnvironment environment, string name)
        {
            m_environment = environment;
            m_name = name;
        }

        public bool TryCreateNewSequentialID(BaseClass owner, out int id)
        {
            id = -1;
            if (m_environment == null || string.IsNullOrEmpty(m_name)) return false;
            lock (m_environment.Sequences)
            {
                if (owner != null && m_environment.SequenceOwners.TryGetValue(m_name + "|" + owner.UID, out id)) return true;
                m_environment.Sequences.TryGetValue(m_name, out int last);
                id = last + 1;
                m_environment.Sequences[m_name] = id;
                if (owner != null) m_environment.SequenceOwners[m_name + "|" + owner.UID] = id;
                return true;
            }
        }
    }
}
