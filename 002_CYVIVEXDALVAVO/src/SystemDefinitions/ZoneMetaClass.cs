/*
 * Defines the ZONE system metaclass as a child of a static object metaclass supplied by the
 * caller. The constructor sets the identifier, environment, strings and module id and stores the
 * parent. It never calls DefineMetaProperties or DefineClassifications. Inheritance returns the
 * parent, and ClassType returns a fixed flag set that includes Dynamic and View.
 */
using System;
using CYVIVEX.Data;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class ZoneMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "ZONE";
        private const string NAMESPACE = "System.Matap.StaticObject";
        private const string DESCRIPTION = "Zone";
        private StaticObjectMetaClass _parent;

        public ZoneMetaClass(CYVIVEXEnvironment environment, StaticObjectMetaClass parent) : base()
        {
            InitUidAndEnvironment(GuidUtility.DALVAVO_ZONE_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);

        }

        public override MetaClass Inheritance
        {
            get
            {
                return _parent;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.Dynamic | MetaClassTypes.Type2 | MetaClassTypes.TranslationDummy | MetaClassTypes.View; }
            set { }
        }
    }
}
