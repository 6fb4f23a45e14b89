/*
 * Declares an abstract base for system-design meta classes whose uid, environment and parent are
 * all fixed at construction, plus four concrete classes built on it. Each concrete class passes
 * its own parsed static UID and a typed parent to the base constructor, then sets its name,
 * namespace and description and declares its meta properties. The external and revision document
 * classes take a ComosDocumentMetaClass parent, and the native document and device classes take a
 * ComosRootMetaClass parent. Only the external and revision classes declare a property:
 * owner-with-reference and plain owner respectively.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Kernel;
using CYVIVEX.Data.SystemDefinitions;

namespace CYVIVEX.CUI.SystemDefinitions
{
    /// <summary>
    /// Stores the parent given at construction and reports it as Inheritance, and every subclass
    /// reports the same Class | SystemDesign flags.
    /// </summary>
    public abstract class ComosBaseMetaClass : SystemDesignMetaClass
    {
        MetaClass m_parent;
        public ComosBaseMetaClass(Guid uid, CYVIVEXEnvironment environment, MetaClass parent)
        {
            // Only the uid and environment are set here, so each subclass must call InitStrings
            // and DefineMetaProperties itself after the base constructor returns.
            InitUidAndEnvironment(uid, environment);
            m_parent = parent;            
        }

        public override MetaClass Inheritance
        {
            get
            {
                return m_parent;
            }
            set
            {
                // The parent cannot change after construction, and assigning Inheritance throws.
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                return MetaClassTypes.Class | MetaClassTypes.SystemDesign;
            }
            // The setter ignores its value, so the flags never change.
            set
            {
            }
        }
    }

    public class ComosExternalDocumentMetaClass : ComosBaseMetaClass
    {
        const string NAME = "COMOSEXTERNALDOCUMENT";
        const string NAMESPACE = "Comos.Document";
        const string DESCRIPTION = "Comos External Documents";

        /// <summary>
        /// Parsed once when the type is initialized, then passed as the uid by the constructor.
        /// </summary>
        public static Guid UID = Guid.Parse("0440F8C7-080D-4F56-943E-16B787F76D40");

        public ComosExternalDocumentMetaClass(CYVIVEXEnvironment environment, ComosDocumentMetaClass parent):
            base(UID, environment, parent)
        {
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            DefineMetaProperties(new List<Guid>()
            {
                UbiquleMetaProperties440.PROPERTY_UID_COMOS_OWNER_WITH_REF
            });
        }
    }

    public class ComosRevisionMetaClass : ComosBaseMetaClass
    {
        const string NAME = "COMOSREVISION";
        const string NAMESPACE = "Comos.Document";
        const string DESCRIPTION = "Comos Revision Documents";

        public static Guid UID = Guid.Parse("F89D4E47-81DF-4765-ACD7-13383EB26232");

        public ComosRevisionMetaClass(CYVIVEXEnvironment environment, ComosDocumentMetaClass parent) :
            base(UID, environment, parent)
        {
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            DefineMetaProperties(new List<Guid>()
            {
                 UbiquleMetaProperties440.PROPERTY_UID_COMOS_OWNER
            });
        }
    }

    public class ComosNativeDocumentMetaClass : ComosBaseMetaClass
    {
        const string NAME = "COMOSNATIVEDOCUMENT";
        const string NAMESPACE = "Comos.Document";
        const string DESCRIPTION = "Comos Native Documents";

        public static Guid UID = Guid.Parse("D4330295-3E5C-42F4-8729-AED9F53F071D");

        public ComosNativeDocumentMetaClass(CYVIVEXEnvironment environment, ComosRootMetaClass parent) :
            base(UID, environment, parent)
        {
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            // This passes an empty CYVIVEXClassList of MetaProperty instead of the Guid list used
            // by the document classes, so no properties are declared.
            DefineMetaProperties(new CYVIVEXClassList<MetaProperty>());
        }
    }

    public class ComosDeviceMetaClass : ComosBaseMetaClass
    {
        const string NAME = "COMOSDEVICE";
        const string NAMESPACE = "Comos.Content";
        const string DESCRIPTION = "Comos Devices";

        public static Guid UID = Guid.Parse("36ACCCB2-E157-46D2-8F86-89585C0729A0");

        public ComosDeviceMetaClass(CYVIVEXEnvironment environment, ComosRootMetaClass parent) :
            base(UID, environment, parent)
        {
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            DefineMetaProperties(new CYVIVEXClassList<MetaProperty>());
        }
    }
}
