/*
 * Exposes one lazily created provider that ties the plugin's module ID to a single set of
 * definitions passed to the base class.
 */
using System;
using CYVIVEX.Data;

namespace CYVIVEX.DALVAVO
{
    public class DalvaVoSystemDefinitionsProvider : SystemDefinitionProviderBase
    {
        private static DalvaVoSystemDefinitionsProvider m_instance;

        public override Guid ModuleID { get { return DalvaVoPlugin.ID; } }

        public static DalvaVoSystemDefinitionsProvider Instance
        {
            get
            {
                // Built on first read, then reused.
                return m_instance ?? (m_instance = new DalvaVoSystemDefinitionsProvider());
            }
        }

        #region [ * Constructors * ]

        /// <summary>
        /// Private, so Instance is the only way to get one.
        /// </summary>
        private DalvaVoSystemDefinitionsProvider() : base(new ISystemDefinitions[] { new MaTaPSystemDefinitions_V400() })
        { }

        #endregion [ * Constructors * ]
    }
}
