/*
 * Provides the CUI module's system definitions through a lazily created single instance that
 * registers four versioned definition sets with the base provider.
 */
namespace CYVIVEX.CUI.SystemDefinitions
{
    using System;
    using CYVIVEX.Data;

    public class CUISystemDefinitionProvider : SystemDefinitionProviderBase
    {
        private static CUISystemDefinitionProvider instance;

        public override Guid ModuleID => CUIPlugin.ID;

        public static CUISystemDefinitionProvider Instance => instance ?? (instance = new CUISystemDefinitionProvider());

        /// <summary>
        /// The private constructor leaves Instance as the only way in; the sets are passed in
        /// ascending order of their version suffixes.
        /// </summary>
        private CUISystemDefinitionProvider() : base(new ISystemDefinitions[]
        {
            new CUISystemDefinitions_V400(),
            new CUISystemDefinitions_V440(),
            new CUISystemDefinitions_V450(),
            new CUISystemDefinitions_V480(),
        })
        {
        }
    }
}
