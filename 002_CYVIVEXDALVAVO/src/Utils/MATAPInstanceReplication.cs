namespace CYVIVEX.DALVAVO.Utils
{
    using CYVIVEX.Kernel;
    using CYVIVEX.Kernel.Replication;

    /// <summary>
    /// Kernel extension for replication of system objects of <see cref="SystemStates.PluginSystem"/>.
    /// </summary>
    public class MATAPInstanceReplication : InstanceReplication
    {
        /// <summary>
        /// The environment must be set before any meta class is resolved through it.
        /// </summary>
        public MATAPInstanceReplication(CYVIVEXEnvironment e) => SetEnvironment(e);

        /// <param name="mc">MetaClass to return</param>
        /// <param name="properties">List of property names</param>
        /// <returns>For each <see cref="string"/> in properties, the corresponding <paramref name="mc"/>.GetMetaProperty(property) is returned as <see cref="CYVIVEXClassList{MetaProperty}"/>.</returns>
        /// <remarks>This method should only be called within the implementation of <see cref="ReplicationProperties"/> of respective subclass</remarks>
        internal static CYVIVEXClassList<MetaProperty> FindMetaProperties(MetaClass mc, string[] properties)
        {
            var metaProperties = new CYVIVEXClassList<MetaProperty>();
            if(mc == null)
            {
                return metaProperties;
            }
            if(properties == null)
            {
                return metaProperties;
            }
            foreach (string property in properties)
            {
                var metaProperty = mc.GetMetaProperty(property);
                if (metaProperty != null)
                {
                    metaProperties.Add(metaProperty);
                }
            }
            return metaProperties;
        }
    }
}
