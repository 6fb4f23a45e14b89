/*
 * Appends CUIMetaProperties440.PROPERTY_UID_IMPORT_TYPE to the caller's own list of meta property
 * ids, then hands the list to the base ComosMetaPropertyMetaClass definition. A null list is
 * replaced with one that holds only that id.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;

namespace CYVIVEX.CUI.SystemDefinitions
{
    public class ComosMetaPropertyMetaClass440 : ComosMetaPropertyMetaClass
    {
        public ComosMetaPropertyMetaClass440(CYVIVEXEnvironment environment) : base(environment)
        {

        }

        public override void DefineMetaProperties(List<Guid> metaPropertyIds)
        {
            if (metaPropertyIds == null)
            {
                metaPropertyIds = new List<Guid>();
            }

            metaPropertyIds.Add(CUIMetaProperties440.PROPERTY_UID_IMPORT_TYPE);        

            base.DefineMetaProperties(metaPropertyIds);
        }
    }
}
