/*
 * Gives the Zone class a lookup of its meta class by the zone UID and a UID check of a given meta
 * class. A null environment yields null, and a null meta class yields false.
 */
using System;
using System.Dynamic;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO
{
	public class Zone : StaticObject
	{
        public static new MetaClass SystemMetaClass( CYVIVEXEnvironment environment )
		{
            if(environment != null) return environment.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_ZONE_UID);
            return null;
		}
		
		public static new bool IsSystemMetaClass( MetaClass mc )
		{
			if(mc != null) return mc.UID.Equals(SystemDefinitions.GuidUtility.DALVAVO_ZONE_UID);
			return false;
		}
	}
}
