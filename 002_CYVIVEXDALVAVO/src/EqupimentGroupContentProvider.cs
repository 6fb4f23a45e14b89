/*
 * Builds a fixed set of equipment groups and returns those that were obtained and saved. A meta
 * class is looked up once through the environment's data factory, and each group is fetched from
 * it by a hard-coded Guid, so every call addresses the same eighteen identities. Each obtained
 * group gets a short code name, a description, the same template value and one of two namespace
 * strings. It is then saved and appended to the result. If the meta class or a single instance
 * comes back null, that part is skipped and the list is simply shorter.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Holds no instance state, only two string constants and one static method, so it is used
    /// without being constructed.
    /// </summary>
    public class EqupimentGroupContentProvider
    {
        /// <summary>
        /// Namespace string given to the first eleven groups, from S7 through MO.
        /// </summary>
        private const string NS_BOREALIS = "System.Matap.Borealis";
        /// <summary>
        /// Namespace string given to the last seven groups, from IC through UT.
        /// </summary>
        private const string NS_BOROUGE = "System.Matap.Borouge";

        /// <summary>
        /// The environment is dereferenced without a check, so passing null throws
        /// NullReferenceException before any group is touched.
        /// </summary>
        public static CYVIVEXClassList<EquipmentGroup> CreateEqupimentGroupContent(CYVIVEXEnvironment environment)
        {
            // The list is created before the lookup so that a missing meta class still returns an
            // empty list and never null.
            CYVIVEXClassList<EquipmentGroup> ret = new CYVIVEXClassList<EquipmentGroup>();

            // Every group below is obtained from this one meta class, which is found by a fixed
            // identifier held in GuidUtility.
            MetaClass eqpGrpMetaClass = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_EQUIPMENT_GROUP_UID);
            // When the lookup returns null, the whole block is skipped and the empty list from
            // above is returned.
            if (eqpGrpMetaClass != null)
            {
                #region BOREALIS
                // The "as" cast yields null when the returned object is null or is not an
                // EquipmentGroup. The null check then skips that group, so it is neither saved nor
                // added, and no error is raised.
                EquipmentGroup EqpGrpS7 = eqpGrpMetaClass.GetOrCreateInstance(new Guid("52B234BA-34B2-4E94-A458-EC9A59045A06")) as EquipmentGroup;
                if (EqpGrpS7 != null)
                {
                    EqpGrpS7.Name = "S7";
                    EqpGrpS7.Description = "Civil"; ;
                    // IS_TEMPLATE is an int, so the enum member is cast. Every group in this
                    // method gets the same TemplateType.TATemplate value.
                    EqpGrpS7.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    EqpGrpS7.Namespace = NS_BOREALIS;
                    // Save runs only after all four fields are assigned, so the saved state
                    // carries them. Add comes after Save, so an exception thrown by Save ends the
                    // method and no list is returned.
                    EqpGrpS7.Save();
                    ret.Add(EqpGrpS7);
                }

                // Each block repeats the same steps with its own Guid, code and description. The
                // order of the blocks fixes the order of the returned list.
                EquipmentGroup EqpGrpPR = eqpGrpMetaClass.GetOrCreateInstance(new Guid("B9869EAE-42BC-45E2-933A-A60483F14C14")) as EquipmentGroup;
                if (EqpGrpPR != null)
                {
                    EqpGrpPR.Name = "PR";
                    EqpGrpPR.Description = "Projects"; ;
                    EqpGrpPR.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    EqpGrpPR.Namespace = NS_BOREALIS;
                    EqpGrpPR.Save();
                    ret.Add(EqpGrpPR);
                }

                EquipmentGroup EqpGrpS3 = eqpGrpMetaClass.GetOrCreateInstance(new Guid("04D15CB4-FD70-4833-9005-DCF3A4A520EA")) as EquipmentGroup;
                if (EqpGrpS3 != null)
                {
                    EqpGrpS3.Name = "S3";
                    EqpGrpS3.Description = "Static equipment"; ;
                    EqpGrpS3.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    EqpGrpS3.Namespace = NS_BOREALIS;
                    EqpGrpS3.Save();
                    ret.Add(EqpGrpS3);
                }

                EquipmentGroup EqpGrpS6 = eqpGrpMetaClass.GetOrCreateInstance(new Guid("6BE9976B-E1A8-4AD1-B060-8D8C36FF72A4")) as EquipmentGroup;
                if (EqpGrpS6 != null)
                {
                    EqpGrpS6.Name = "S6";
                    EqpGrpS6.Description = "Instrumentation"; ;
                    EqpGrpS6.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    EqpGrpS6.Namespace = NS_BOREALIS;
                    EqpGrpS6.Save();
                    ret.Add(EqpGrpS6);
                }

                // Codes here are not in numeric order (S7, PR, S3, S6, S4, …), so callers should
                // not expect the list to be sorted by Name.
                EquipmentGroup EqpGrpS4 = eqpGrpMetaClass.GetOrCreateInstance(new Guid("A1EB577A-1E15-4DB6-9DFC-9546408AFFB1")) as EquipmentGroup;
                if (EqpGrpS4 != null)
                {
                    EqpGrpS4.Name = "S4";
                    EqpGrpS4.Description = "Rotating equipment"; ;
                    EqpGrpS4.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    EqpGrpS4.Namespace = NS_BOREALIS;
                    EqpGrpS4.Save();
                    ret.Add(EqpGrpS4);
                }

                EquipmentGroup EqpGrpCO = eqpGrpMetaClass.GetOrCreateInstance(new Guid("B5343980-C6C7-4796-B3A2-B9F3225A4CA9")) as EquipmentGroup;
                if (EqpGrpCO != null)
                {
                    EqpGrpCO.Name = "CO";
                    EqpGrpCO.Description = "Contingency"; ;
                    EqpGrpCO.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    EqpGrpCO.Namespace = NS_BOREALIS;
                    EqpGrpCO.Save();
                    ret.Add(EqpGrpCO);
                }

                EquipmentGroup EqpGrpS8 = eqpGrpMetaClass.GetOrCreateInstance(new Guid("4340BBCF-0736-4E20-8E08-66042998A6AC")) as EquipmentGroup;
                if (EqpGrpS8 != null)
                {
                    EqpGrpS8.Name = "S8";
                    EqpGrpS8.Description = "Infrastructure"; ;
                    EqpGrpS8.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    EqpGrpS8.Namespace = NS_BOREALIS;
                    EqpGrpS8.Save();
                    ret.Add(EqpGrpS8);
                }

                // Like every block, a null here only drops S5 from the result. Later blocks still
                // run, so the list can have gaps without any sign of which entry is missing.
                EquipmentGroup EqpGrpS5 = eqpGrpMetaClass.GetOrCreateInstance(new Guid("5F869EA8-E0FF-4B91-BED7-998860DAA5F6")) as EquipmentGroup;
                if (EqpGrpS5 != null)
                {
                    EqpGrpS5.Name = "S5";
                    EqpGrpS5.Description = "Electrical equipment"; ;
                    EqpGrpS5.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    EqpGrpS5.Namespace = NS_BOREALIS;
                    EqpGrpS5.Save();
                    ret.Add(EqpGrpS5);
                }

                EquipmentGroup EqpGrpS2 = eqpGrpMetaClass.GetOrCreateInstance(new Guid("57EF363F-FF7F-4380-9A06-2477791D7DA0")) as EquipmentGroup;
                if (EqpGrpS2 != null)
                {
                    EqpGrpS2.Name = "S2";
                    EqpGrpS2.Description = "Inspection"; ;
                    EqpGrpS2.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    EqpGrpS2.Namespace = NS_BOREALIS;
                    EqpGrpS2.Save();
                    ret.Add(EqpGrpS2);
                }

                // Variable names in the remaining blocks match the group code rather than the
                // EqpGrp prefix, but the steps are unchanged.
                EquipmentGroup CA = eqpGrpMetaClass.GetOrCreateInstance(new Guid("13427A6C-E353-4B70-B8A0-7A25595984B0")) as EquipmentGroup;
                if (CA != null)
                {
                    CA.Name = "CA";
                    CA.Description = "Catalyst and absorbent exchange"; ;
                    CA.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    CA.Namespace = NS_BOREALIS;
                    CA.Save();
                    ret.Add(CA);
                }

                //Modifications
                EquipmentGroup MO = eqpGrpMetaClass.GetOrCreateInstance(new Guid("552E1B02-6D01-46E2-AB82-70070F797D54")) as EquipmentGroup;
                if (MO != null)
                {
                    MO.Name = "MO";
                    MO.Description = "Modifications"; ;
                    MO.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    MO.Namespace = NS_BOREALIS;
                    MO.Save();
                    ret.Add(MO);
                }

                #endregion

                #region BOROUGE

                //Instrument/Control
                EquipmentGroup IC = eqpGrpMetaClass.GetOrCreateInstance(new Guid("03293fc8-68ae-48dd-9960-14b49abfba79")) as EquipmentGroup;
                if (IC != null)
                {
                    IC.Name = "IC";
                    IC.Description = "Instrumentation/Control"; ;
                    IC.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    // Groups in this region take the second namespace constant. A group's
                    // namespace, not its position, is what separates the two sets once they are
                    // saved.
                    IC.Namespace = NS_BOROUGE;
                    IC.Save();
                    ret.Add(IC);
                }

                //Mechanical - Static
                EquipmentGroup ST = eqpGrpMetaClass.GetOrCreateInstance(new Guid("3002f83c-ae14-47eb-b949-60f5b2305848")) as EquipmentGroup;
                if (ST != null)
                {
                    ST.Name = "ST";
                    ST.Description = "Mechanical - Static"; ;
                    ST.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    ST.Namespace = NS_BOROUGE;
                    ST.Save();
                    ret.Add(ST);
                }

                //Electrical
                EquipmentGroup EL = eqpGrpMetaClass.GetOrCreateInstance(new Guid("06f18db0-c224-4ef2-9660-22ccd32bec44")) as EquipmentGroup;
                // The Name "EL" differs from the first region's "S5" for electrical equipment, so
                // the two sets do not share codes even where their descriptions overlap.
                if (EL != null)
                {
                    EL.Name = "EL";
                    EL.Description = "Electrical"; ;
                    EL.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    EL.Namespace = NS_BOROUGE;
                    EL.Save();
                    ret.Add(EL);
                }

                //Mechanical - Rotating
                EquipmentGroup RO = eqpGrpMetaClass.GetOrCreateInstance(new Guid("52097c14-9bd1-4477-a74c-2a2caed59005")) as EquipmentGroup;
                if (RO != null)
                {
                    RO.Name = "RO";
                    RO.Description = "Mechanical - Rotating"; ;
                    RO.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    RO.Namespace = NS_BOROUGE;
                    RO.Save();
                    ret.Add(RO);
                }

                //Miscellaneous
                EquipmentGroup MI = eqpGrpMetaClass.GetOrCreateInstance(new Guid("ab86170c-43d8-4fb0-82e5-d918da4fbc62")) as EquipmentGroup;
                if (MI != null)
                {
                    MI.Name = "MI";
                    MI.Description = "Miscellaneous"; ;
                    MI.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    MI.Namespace = NS_BOROUGE;
                    MI.Save();
                    ret.Add(MI);
                }

                //Safety
                EquipmentGroup SA = eqpGrpMetaClass.GetOrCreateInstance(new Guid("d4f903ae-f34c-4d09-8994-45c7b3005ba2")) as EquipmentGroup;
                if (SA != null)
                {
                    SA.Name = "SA";
                    SA.Description = "Safety"; ;
                    SA.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    SA.Namespace = NS_BOROUGE;
                    SA.Save();
                    ret.Add(SA);
                }

                //Utilities
                EquipmentGroup UT = eqpGrpMetaClass.GetOrCreateInstance(new Guid("163bab56-f841-4a85-89f5-02742f325a33")) as EquipmentGroup;
                // This is the last group. With every lookup succeeding, the list ends with eleven
                // groups from the first namespace followed by seven from the second.
                if (UT != null)
                {
                    UT.Name = "UT";
                    UT.Description = "Utilities"; ;
                    UT.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    UT.Namespace = NS_BOROUGE;
                    UT.Save();
                    ret.Add(UT);
                }

                #endregion

            }

            // Returns up to eighteen groups in block order. Its Count shows how many were obtained
            // but not which Guids were skipped.
            return ret;
        }
    }
}
