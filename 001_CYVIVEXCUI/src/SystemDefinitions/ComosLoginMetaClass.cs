/*
 * Defines the COMOS_LOGIN system-design class with the uid COMOS_LOGIN, owned by CUIPlugin. It
 * declares two meta properties from CUIMetaProperties: PROPERTY_UID_COMOSLKPROJ and
 * PROPERTY_UID_SERVICEURL. Its parent is not stored but looked up as the BasicAuthServiceLogin
 * meta class on each read of Inheritance.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.SystemDefinitions
{
    public class ComosLoginMetaClass : SystemDesignMetaClass
    {
        const string NAME = "COMOS_LOGIN";
        const string NAMESPACE = "Comos.Interface";
        const string DESCRIPTION = "Comos Login";

        public static Guid UID = GuidUtility.COMOS_LOGIN;

        public ComosLoginMetaClass(CYVIVEXEnvironment environment)
        {
            InitUidAndEnvironment(UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(CUIPlugin.ID);

            List<Guid> metaProperties = new List<Guid>();
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_COMOSLKPROJ);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_SERVICEURL);
            DefineMetaProperties(metaProperties);
        }

        public override MetaClass Inheritance
        {
            get
            {
                BaseClass basicServiceLogin;
                // If no system object has that uid, or the object found is not a MetaClass,
                // Inheritance returns null, so callers must handle a class with no parent.
                if (Environment.TryGetSystemObject(BasicAuthServiceLogin.METACLASS_UID, out basicServiceLogin))
                {
                    return basicServiceLogin as MetaClass;
                }

                return null;
            }
            set
            {
                // The parent comes only from the environment lookup above, and assigning
                // Inheritance throws.
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                return MetaClassTypes.Class | MetaClassTypes.SystemDesign | MetaClassTypes.AbstractClass | MetaClassTypes.Root_ObjectMetaLink;
            }
            set
            {
            }
        }
    }
}
