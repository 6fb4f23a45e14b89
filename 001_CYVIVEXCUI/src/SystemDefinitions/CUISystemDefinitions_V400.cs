using System;
using CYVIVEX.CUI.EventNotification;
using CYVIVEX.Data;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.SystemDefinitions
{
    /// <summary>
    /// Base for the later definition sets. A subclass reuses the meta classes stored in the
    /// protected properties and changes types only through the virtual factories and overrides.
    /// </summary>
    internal class CUISystemDefinitions_V400 : SystemDefinitionsBase
    {
        /// <summary>
        /// Reported through the Version override. A subclass replaces the reported version by
        /// overriding Version, not by changing this field.
        /// </summary>
        public static readonly Version VERSION = new Version(4, 0, 0, 9);

        public override Version Version => VERSION;

        /// <summary>
        /// Returns a new list of four classification instances on each call, each built against the
        /// given environment.
        /// </summary>
        public override CYVIVEXClassList<MetaClass> DefineSystemClassifications(CYVIVEXEnvironment environment)
        {
            var result = new CYVIVEXClassList<MetaClass>();
            result.Add(new CUIComosUbiquleClassification(environment));
            result.Add(new CUIComosContentClassification(environment));

            result.Add(new CUIComosImportItemClassification(environment));
            result.Add(new CUIComosExportItemClassification(environment));

            return result;
        }
        /// <summary>
        /// Filled only by DefineSystemMetaClasses. The reference and relationship definitions read
        /// them as targets, and until that method has run on this instance they still hold null.
        /// </summary>
        protected ComosProxyRootMetaClass ComosProxyRootMetaClass { get; set; }
        protected ComosInterfaceExecutionMetaClass ComosInterfaceAdminMetaClass { get; set; }

        protected ComosProjectMetaClass ComosProjectMetaClass { get; set; }
        protected ComosProjectLanguageRelationDataMetaClass ComosProjectLanguageRelationDataMetaClass { get; set; }


        protected ComosDeviceProxyMetaClass ComosDeviceProxyMetaClass { get; set; }
        protected ComosDocumentProxyMetaClass ComosDocumentProxyMetaClass { get; set; }
        protected ComosLoginMetaClass ComosLoginMetaClass { get; set; }
        protected ComosMetaPropertyMetaClass ComosMetaPropertyMetaClass { get; set; }
        protected ComosMetaProxyMetaClass ComosMetaProxyMetaClass { get; set; }
        protected ComosRevisionProxyMetaClass ComosRevisionProxyMetaClass { get; set; }

        protected CUIEventMetaClass CUIEventMetaClass { get; set; }
        protected CUIEventNotificationMetaClass CUIEventNotificationMetaClass { get; set; }

        protected CUIExportConflictMetaClass CUIExportConflictMetaClass { get; set; }
        protected CUIImportConflictMetaClass CUIImportConflictMetaClass { get; set; }

        /// <summary>
        /// Factory hook that the default DefineSystemMetaClasses uses for the document proxy,
        /// parented under the given proxy root. An override changes the stored and listed type
        /// without changing DefineSystemMetaClasses.
        /// </summary>
        protected virtual ComosDocumentProxyMetaClass GetComosDocumentProxyMetaClass(CYVIVEXEnvironment environment, ComosProxyRootMetaClass parent)
        {
            return new ComosDocumentProxyMetaClass(environment, parent);
        }

        /// <summary>
        /// Same pattern as the document proxy factory: each default builds the plain type, and an
        /// override substitutes a derived one.
        /// </summary>
        protected virtual ComosMetaPropertyMetaClass GetMetaPropertyMetaClass(CYVIVEXEnvironment environment)
        {
            return new ComosMetaPropertyMetaClass(environment);
        }
        protected virtual ComosLoginMetaClass GetComosLoginMetaClass(CYVIVEXEnvironment environment)
        {
            return new ComosLoginMetaClass(environment);
        }

        protected virtual ComosMetaProxyMetaClass GetComosMetaProxyMetaClass(CYVIVEXEnvironment environment)
        {
            return new ComosMetaProxyMetaClass(environment);
        }

        public override CYVIVEXClassList<MetaClass> DefineSystemMetaClasses(CYVIVEXEnvironment environment)
        {
            // The proxy root must exist before the device, document and revision proxy meta
            // classes, because each of them receives it as its parent.
            this.ComosProxyRootMetaClass = new ComosProxyRootMetaClass(environment);
            ComosInterfaceAdminMetaClass = new ComosInterfaceExecutionMetaClass(environment);
            this.ComosProjectMetaClass = new ComosProjectMetaClass(environment);
            this.ComosProjectLanguageRelationDataMetaClass = new ComosProjectLanguageRelationDataMetaClass(environment);

            this.ComosDeviceProxyMetaClass = new ComosDeviceProxyMetaClass(environment, this.ComosProxyRootMetaClass);
            // These four go through the virtual factories, so a subclass override decides the
            // concrete type that is stored in the property.
            this.ComosDocumentProxyMetaClass = this.GetComosDocumentProxyMetaClass(environment, this.ComosProxyRootMetaClass);
            this.ComosLoginMetaClass = this.GetComosLoginMetaClass(environment);
            this.ComosMetaPropertyMetaClass = this.GetMetaPropertyMetaClass(environment);
            this.ComosMetaProxyMetaClass = this.GetComosMetaProxyMetaClass(environment);
            this.ComosRevisionProxyMetaClass = new ComosRevisionProxyMetaClass(environment, this.ComosProxyRootMetaClass);

            this.CUIEventMetaClass = new CUIEventMetaClass(environment);
            this.CUIEventNotificationMetaClass = new CUIEventNotificationMetaClass(environment);

            // CUIEventMetaClass must be assigned first, because both conflict meta classes receive
            // it as their parent.
            this.CUIExportConflictMetaClass = new CUIExportConflictMetaClass(environment, this.CUIEventMetaClass);
            this.CUIImportConflictMetaClass = new CUIImportConflictMetaClass(environment, this.CUIEventMetaClass);

            // The list holds all fourteen created meta classes once each, but in a different order
            // from creation: the meta property and meta proxy meta classes come first, ahead of
            // the proxy root.
            var metaClasses = new CYVIVEXClassList<MetaClass>();
            metaClasses.Add(this.ComosMetaPropertyMetaClass);
            metaClasses.Add(this.ComosMetaProxyMetaClass);
            metaClasses.Add(this.ComosProxyRootMetaClass);
            metaClasses.Add(this.ComosInterfaceAdminMetaClass);
            metaClasses.Add(this.ComosProjectMetaClass);
            metaClasses.Add(this.ComosProjectLanguageRelationDataMetaClass);

            metaClasses.Add(this.ComosDeviceProxyMetaClass);
            metaClasses.Add(this.ComosDocumentProxyMetaClass);
            metaClasses.Add(this.ComosLoginMetaClass);
            metaClasses.Add(this.ComosRevisionProxyMetaClass);

            metaClasses.Add(this.CUIEventMetaClass);
            metaClasses.Add(this.CUIEventNotificationMetaClass);

            metaClasses.Add(this.CUIExportConflictMetaClass);
            metaClasses.Add(this.CUIImportConflictMetaClass);

            return metaClasses;
        }

        /// <summary>
        /// Delegates to CUIMetaProperties. A subclass adds its own properties on top of this set.
        /// </summary>
        public override CYVIVEXClassList<MetaProperty> DefineSystemMetaProperties(CYVIVEXEnvironment environment)
        {
            return CUIMetaProperties.DefineSystemMetaProperties(environment);
        }

        /// <summary>
        /// Each enum type becomes a system selective list whose UID is set to a constant from
        /// GuidUtility before the list is added.
        /// </summary>
        public override CYVIVEXClassList<SelectiveList> DefineSystemSelectiveLists(CYVIVEXEnvironment environment)
        {
            var result = new CYVIVEXClassList<SelectiveList>();
            var controlTypeLst = new SystemSelectiveList(environment, typeof(ComosUIControlType));
            controlTypeLst.SetUID(GuidUtility.CONTROL_TYPE_SELLIST_UID);
            result.Add(controlTypeLst);
            var eventAction = new SystemSelectiveList(environment, typeof(CUIEventAction));
            eventAction.SetUID(GuidUtility.CUI_EVENT_ACTION_ENUM);
            result.Add(eventAction);

            var notificationStatus = new SystemSelectiveList(environment, typeof(EventNotificationStatus));
            notificationStatus.SetUID(GuidUtility.ENUM_EVENT_NOTIFICATION_STATUS);
            result.Add(notificationStatus);

            return result;
        }

        /// <summary>
        /// Compares the UID against a fixed set of GuidUtility constants and returns the runtime
        /// type name of the first match.
        /// </summary>
        public override string SystemRuntypeName(MetaClass metaClass)
        {
            if (metaClass != null)
            {
                if (metaClass.UID.Equals(GuidUtility.COMOS_METAPROXY_UID))
                {
                    return typeof(ComosMetaProxy).FullName;
                }
                else if (metaClass.UID.Equals(GuidUtility.COMOS_METAPROXY_PROPERTY_UID))
                {
                    return typeof(ComosMetaProxyProperty).FullName;
                }
                else if (metaClass.UID.Equals(GuidUtility.COMOS_INTERFACE_ADMIN))
                {
                    return typeof(ComosInterfaceExecution).FullName;
                }
                else if (metaClass.UID.Equals(GuidUtility.COMOS_PROXY_ROOT))
                {
                    return typeof(ComosProxy).FullName;
                }
                else if (metaClass.UID.Equals(GuidUtility.COMOS_DEVICE_PROXY))
                {
                    return typeof(ComosDeviceProxy).FullName;
                }
                else if (metaClass.UID.Equals(GuidUtility.COMOS_DOCUMENT_PROXY))
                {
                    return typeof(ComosDocumentProxy).FullName;
                }
                else if (metaClass.UID.Equals(GuidUtility.COMOS_REVISION_PROXY))
                {
                    return typeof(ComosRevisionProxy).FullName;
                }
                else if (metaClass.UID.Equals(GuidUtility.COMOS_LOGIN))
                {
                    return typeof(ComosLogin).FullName;
                }
                else if (metaClass.UID.Equals(GuidUtility.COMOS_PROJECT))
                {
                    return typeof(ComosProject).FullName;
                }
                else if (metaClass.UID.Equals(GuidUtility.CUI_SYSTEM_EVENT))
                {
                    return typeof(SystemEvent).FullName;
                }
                else if (metaClass.UID.Equals(GuidUtility.EVENT_NOTIFICATION))
                {
                    return typeof(EventNotification.EventNotification).FullName;
                }
            }
            // Reached for a null meta class or for a UID with no match here.
            return null;
        }

        /// <summary>
        /// Looks up the language indices once so that every definition below can add localized
        /// descriptions. A missing language leaves its index null, and that description is skipped.
        /// </summary>
        public override void UpdateSystemContent(CYVIVEXEnvironment environment)
        {
            int? deLanguageId = null, enLanguageId = null;
            
            {
                if (environment.LanguageManager.TryGetLanguageIndex("DE", out int languageId))
                {
                    deLanguageId = languageId;
                }
            }
            {
                if (environment.LanguageManager.TryGetLanguageIndex("EN", out int languageId))
                {
                    enLanguageId = languageId;
                }
            }

            // Both calls read meta class properties set by DefineSystemMetaClasses, so that method
            // must have run first on this instance.
            this.DefineSystemRelationships(environment, deLanguageId, enLanguageId);
            this.DefineSystemReferences(environment, deLanguageId, enLanguageId);
        }

        private void DefineSystemRelationships(CYVIVEXEnvironment environment, int? deIndex, int? enIndex)
        {
            var rmc = environment.GetSystemMetaClass(SystemObjects.SCR_RELATION);
            this.DefineSystemRelationship_Project2Language(deIndex, enIndex, rmc);
        }

        /// <summary>
        /// Virtual so that a subclass can first run these three definitions through base and then
        /// add its own references to the same reference meta class.
        /// </summary>
        protected virtual void DefineSystemReferences(CYVIVEXEnvironment environment, int? deIndex, int? enIndex)
        {
            var rmc = environment.GetSystemMetaClass(SystemObjects.SCR_REFERENCE);

            this.DefineCreateReference(deIndex, enIndex, rmc);
            this.DefineComosOwnerReference(deIndex, enIndex, rmc);
            this.DefineLKProjectReference(deIndex, enIndex, rmc);
        }

        /// <summary>
        /// Each reference definition follows the same steps: it gets or creates the instance under
        /// a fixed UID, assigns its target, name, namespace and plain description on every run,
        /// adds localized descriptions only for the languages that were found, and saves.
        /// </summary>
        private void DefineCreateReference(int? deIndex, int? enIndex, MetaClass rmc)
        {
            var refe = (Reference)rmc.GetOrCreateInstance(GuidUtility.EXECUTION_REF);
            // Points the reference at the interface execution meta class, which is held in the
            // property named ComosInterfaceAdminMetaClass.
            refe.TargetMetaClass = this.ComosInterfaceAdminMetaClass;
            refe.Name = "REF_EXECUTION";
            refe.Namespace = "Comos.Interface.Admininstration";
            refe.Description = "Reference to Interface Execution";
            // Because the index is a nullable int, a language that the language manager does not
            // know is skipped instead of being written under some default index.
            if (enIndex != null)
                refe.SetInternationalDescription(enIndex.Value, "Reference to Interface Execution");
            if (deIndex != null)
                refe.SetInternationalDescription(deIndex.Value, "Verweis auf Schnittstellenlauf");
            refe.Save();
        }
        private void DefineComosOwnerReference(int? deIndex, int? enIndex, MetaClass rmc)
        {
            var refe = (Reference)rmc.GetOrCreateInstance(GuidUtility.REF_COMOSOWNER);
            // Targets the proxy root, so any proxy meta class parented under it can be the owner.
            refe.TargetMetaClass = this.ComosProxyRootMetaClass;
            refe.Name = "REF_COMOSOWNER";
            refe.Namespace = "Comos.Interface";
            refe.Description = "Reference to Comos Owner";
            if (enIndex != null)
                refe.SetInternationalDescription(enIndex.Value, "Reference to Comos Owner");
            if (deIndex != null)
                refe.SetInternationalDescription(deIndex.Value, "Verweis auf Comos Eigentümer");
            refe.Save();
        }

        private void DefineLKProjectReference(int? deIndex, int? enIndex, MetaClass rmc)
        {
            var refe = (Reference)rmc.GetOrCreateInstance(GuidUtility.REF_COMOS_LK_PROJECT);
            refe.TargetMetaClass = this.ComosProjectMetaClass;
            refe.Name = "REF_COMOS_PROJECT";
            refe.Namespace = "Comos.Interface.Admininstration";
            refe.Description = "Reference to Comos Project";
            if (enIndex != null)
                refe.SetInternationalDescription(enIndex.Value, "Reference to Comos Project");
            if (deIndex != null)
                refe.SetInternationalDescription(deIndex.Value, "Verweis auf Comos Projekt");
            refe.Save();
        }

        /// <summary>
        /// Sets up the relationship from project to system language. The relationship data meta
        /// class serves as the classification that holds the data on each link.
        /// </summary>
        private void DefineSystemRelationship_Project2Language(int? deIndex, int? enIndex, MetaClass rmc)
        {
            var rel = (Relationship)rmc.GetOrCreateInstance(GuidUtility.RELATION_PROJECT_LANGUAGE);
            // The source, target and classification are set through the relationship's indexer
            // keyed by SystemStrings, not through typed properties.
            rel[SystemStrings.SourceMetaClass].SetValue(this.ComosProjectMetaClass);
            // The target is the environment's own system language meta class, fetched through the
            // relation meta class's environment.
            rel[SystemStrings.TargetMetaClass].SetValue(rmc.Environment.GetSystemMetaClass(SystemObjects.SYSTEM_LANGUAGE));
            rel[SystemStrings.ClassificationMetaClass].SetValue(this.ComosProjectLanguageRelationDataMetaClass);
            rel.Name = "SYSREL_PROJECT_LANGUAGE";
            rel.Namespace = "Comos.Interface";
            rel.Description = "Comos Project <-> Language";
            if (enIndex != null)
                rel.SetInternationalDescription(enIndex.Value, "Comos Project <-> Language");
            if (deIndex != null)
                rel.SetInternationalDescription(deIndex.Value, "Comos Projekt <-> Sprache");
            rel.Save();
        }
    }
}
