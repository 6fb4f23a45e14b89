/*
 * Builds a fixed catalogue of activity code records, saves each one, and returns them as a list.
 * One static method resolves a single MetaClass from the environment's data factory. It then runs
 * 102 identical blocks, one per hard-coded GUID: ask the MetaClass for the instance, set Name,
 * Description, MP_AC_CHRONOLOGY, IS_TEMPLATE and Namespace, save it, and append it to the list.
 * The first 55 records carry NS_BOREALIS and chronology values from 10 to 999. The last 47 carry
 * NS_BOROUGE and values from 1010 to 1320. The list comes back in the order the code creates the
 * records.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Holds no instance state; apart from the two namespace constants, its only member is the
    /// static factory below, so callers never need an instance. To add a code, add another block to
    /// that method with three things: a fresh GUID literal, a Name not used elsewhere in it, and a
    /// chronology value inside the range of its namespace.
    /// </summary>
    public class ActivityCodeContentProvider
    {
        /// <summary>
        /// Namespace assigned to the first 55 records, ac1 through ac55. Both constants are
        /// private, so code outside this class meets these strings only through the Namespace
        /// property of the records built here.
        /// </summary>
        private const string NS_BOREALIS = "System.Matap.Borealis";
        /// <summary>
        /// Namespace stamped on every record in the SE5 region.
        /// </summary>
        private const string NS_BOROUGE = "System.Matap.Borouge";

        /// <summary>
        /// Uses the environment only to reach its data factory; nothing else on it is touched. A
        /// null environment fails on the first line that dereferences it, before any record is
        /// saved. Records are handled one at a time in code order rather than in a batch. Each
        /// record is added to the list only after its own Save call has returned.
        /// </summary>
        public static CYVIVEXClassList<ActivityCode> CreateActivityCodeContent(CYVIVEXEnvironment environment)
        {
            // Collects records in creation order, not chronology order: ac1 (480) comes before ac4
            // (110), which comes before ac16 (20). A caller that needs the process order would
            // have to sort on MP_AC_CHRONOLOGY itself.
            CYVIVEXClassList<ActivityCode> lst = new CYVIVEXClassList<ActivityCode>();


            // Resolved once and reused for all 102 GetOrCreateInstance calls. Every record in this
            // method therefore comes from the one MetaClass identified by
            // GuidUtility.DALVAVO_ACTIVITY_CODE_UID.
            MetaClass mc = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_ACTIVITY_CODE_UID);


            // Each record's identity is a fixed GUID literal, so every run asks the MetaClass for
            // the same 102 identities rather than new ones. The 'as' cast yields null if the
            // returned object is not an ActivityCode. The next assignment would then throw a
            // NullReferenceException and end the method, leaving every earlier record already
            // saved. GUID literals must stay distinct across blocks; two blocks sharing one would
            // request the same identity twice.
            ActivityCode ac1 = mc.GetOrCreateInstance(new System.Guid("4e2da4db-d6d3-4025-bf1f-bf3ebbbe3e90")) as ActivityCode;

            // All 102 Name strings in this method are distinct across both namespaces. The
            // Borealis names are short lowercase tokens, while several SE5 names start with a
            // capital, such as Prepwork, Calibrate, Functest, Vendorsrv and Others. The case
            // written in each literal is the case assigned.
            ac1.Name = "pcmqrf";
            // Free text paired with the short Name. Like the other four properties, it is assigned
            // on every run, not only when the instance is new. Editing a literal here therefore
            // changes what the next Save receives for this GUID.
            ac1.Description = "Pre-Commissioning QRF";
            // Borealis chronology values are all distinct. Sorted, they run 10, 20, 30, 35, 40 and
            // on in steps of 10 to 520, then 998 and 999. Every multiple of 10 from 10 to 520 is
            // taken, so a new Borealis code placed between two existing steps needs an off-grid
            // value, as hatoco's 35 is.
            ac1.MP_AC_CHRONOLOGY = 480;
            // Every record in both namespaces gets the same IS_TEMPLATE value, TATemplate. Keep it
            // the same for any new code so that it is treated like the others.
            ac1.IS_TEMPLATE = (int)TemplateType.TATemplate;
            // The MetaClass and the IS_TEMPLATE value are the same for all 102 records. Apart from
            // the individual values, Namespace is therefore the only property whose value marks
            // which of the two sets a record belongs to.
            ac1.Namespace = NS_BOREALIS;
            // Save runs before the record is added. If it throws, the exception leaves the method
            // and the list is never returned. Every earlier block stays saved and later blocks are
            // never reached. A second run revisits the saved records through the same GUIDs.
            ac1.Save();
            // An Add follows each Save, so the returned list holds exactly one entry per block: 55
            // Borealis plus 47 SE5, 102 in all.
            lst.Add(ac1);

            ActivityCode ac2 = mc.GetOrCreateInstance(new System.Guid("ab8a9309-0f2a-47b6-b7b4-6957c1488513")) as ActivityCode;

            ac2.Name = "comqrf";
            ac2.Description = "Commissioning QRF";
            // comqrf at 510 and startup at 520 are the two highest grid values in the Borealis
            // set, after pcmqrf at 480 and scafdi at 500. Only scocha (998) and nocode (999) sort
            // above them.
            ac2.MP_AC_CHRONOLOGY = 510;
            ac2.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac2.Namespace = NS_BOREALIS;
            ac2.Save();
            lst.Add(ac2);

            ActivityCode ac3 = mc.GetOrCreateInstance(new System.Guid("969e9f7e-591b-4b9d-97df-a9e61e31064e")) as ActivityCode;

            ac3.Name = "startup";
            ac3.Description = "Startup";
            ac3.MP_AC_CHRONOLOGY = 520;
            ac3.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac3.Namespace = NS_BOREALIS;
            ac3.Save();
            lst.Add(ac3);

            ActivityCode ac4 = mc.GetOrCreateInstance(new System.Guid("529f5789-a2a2-49c7-89a5-1d0f3e8ecf1b")) as ActivityCode;

            // The suffix makes this Name distinct from the SE5 code shopto at 1080, whose
            // Description differs from this one only in letter case. The two remain separate
            // records because both their GUIDs and their Namespace values differ.
            ac4.Name = "shoptoBorealis";
            ac4.Description = "Sent To Workshop";
            // 110 places this code after equiop (90) and equidi (100) and before atmook (120). Its
            // return counterpart shopba, "Back from workshop", sits at 350, just before equimo at
            // 360.
            ac4.MP_AC_CHRONOLOGY = 110;
            ac4.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac4.Namespace = NS_BOREALIS;
            ac4.Save();
            lst.Add(ac4);

            ActivityCode ac5 = mc.GetOrCreateInstance(new System.Guid("c06a51ae-f7a3-4c6b-bfea-b69927c96473")) as ActivityCode;

            ac5.Name = "inspndt";
            ac5.Description = "NDT inspection done";
            // 190 follows prepndt at 180, so the two NDT codes occupy adjacent steps. The vessel,
            // jacket and tube codes then fill 200 through 250, with vesinsp at 200 and tubpt at
            // 250.
            ac5.MP_AC_CHRONOLOGY = 190;
            ac5.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac5.Namespace = NS_BOREALIS;
            ac5.Save();
            lst.Add(ac5);

            ActivityCode ac6 = mc.GetOrCreateInstance(new System.Guid("d73f6ba9-8db7-4c31-9f26-72aaefba4417")) as ActivityCode;

            ac6.Name = "equimo";
            ac6.Description = "Mounted / installation Done";
            ac6.MP_AC_CHRONOLOGY = 360;
            ac6.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac6.Namespace = NS_BOREALIS;
            ac6.Save();
            lst.Add(ac6);

            ActivityCode ac7 = mc.GetOrCreateInstance(new System.Guid("1748fece-d624-4d3b-92b5-e8cd2e21b194")) as ActivityCode;

            // The three blinding codes are spread across the sequence. blinmo (70) and blinok (80)
            // sit near the start, and this one at 380 comes between paitok at 370 and instmo at
            // 390.
            ac7.Name = "blindi";
            ac7.Description = "Blinding removed";
            ac7.MP_AC_CHRONOLOGY = 380;
            ac7.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac7.Namespace = NS_BOREALIS;
            ac7.Save();
            lst.Add(ac7);

            ActivityCode ac8 = mc.GetOrCreateInstance(new System.Guid("2050b69a-7b29-4919-a90d-5d05859afebc")) as ActivityCode;

            ac8.Name = "surfok";
            ac8.Description = "Ends and sealing surfaces cleaned";
            // 310 opens a run of five consecutive steps: reviok 300, surfok 310, inscdi 320,
            // qccook 330 and closeok 340. In the code these five appear far apart, as ac42, ac8,
            // ac9, ac20 and ac40.
            ac8.MP_AC_CHRONOLOGY = 310;
            ac8.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac8.Namespace = NS_BOREALIS;
            ac8.Save();
            lst.Add(ac8);

            ActivityCode ac9 = mc.GetOrCreateInstance(new System.Guid("02e30304-fdd3-4c88-a370-9c4601be80d3")) as ActivityCode;

            ac9.Name = "inscdi";
            ac9.Description = "internal scaffold dismantled";
            ac9.MP_AC_CHRONOLOGY = 320;
            ac9.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac9.Namespace = NS_BOREALIS;
            ac9.Save();
            lst.Add(ac9);

            ActivityCode ac10 = mc.GetOrCreateInstance(new System.Guid("32969921-869e-4fe7-a516-c080515e86ba")) as ActivityCode;

            ac10.Name = "elecmo";
            ac10.Description = "Electrical connected";
            ac10.MP_AC_CHRONOLOGY = 400;
            ac10.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac10.Namespace = NS_BOREALIS;
            ac10.Save();
            lst.Add(ac10);

            ActivityCode ac11 = mc.GetOrCreateInstance(new System.Guid("08fa8765-df9f-41e3-9f1d-02601be160cb")) as ActivityCode;

            ac11.Name = "inspok";
            ac11.Description = "Inspection Works Done";
            // 260 comes right after the tube codes tubinsp (240) and tubpt (250) and before intemo
            // at 270. Sorted, it is the 28th Borealis value.
            ac11.MP_AC_CHRONOLOGY = 260;
            ac11.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac11.Namespace = NS_BOREALIS;
            ac11.Save();
            lst.Add(ac11);

            ActivityCode ac12 = mc.GetOrCreateInstance(new System.Guid("36321049-53ac-45ad-9cd4-4e8390254235")) as ActivityCode;

            ac12.Name = "paitok";
            ac12.Description = "Painting";
            ac12.MP_AC_CHRONOLOGY = 370;
            ac12.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac12.Namespace = NS_BOREALIS;
            ac12.Save();
            lst.Add(ac12);

            ActivityCode ac13 = mc.GetOrCreateInstance(new System.Guid("4551db98-ab0c-414f-8842-e5b070b6c0ac")) as ActivityCode;

            ac13.Name = "qchook";
            ac13.Description = "QC approval to handover";
            // The closing QC and readiness codes occupy 430 to 480 in steps of 10: qcdook 430,
            // consok 440, conqrf 450, this one at 460, precom 470 and pcmqrf 480.
            ac13.MP_AC_CHRONOLOGY = 460;
            ac13.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac13.Namespace = NS_BOREALIS;
            ac13.Save();
            lst.Add(ac13);

            ActivityCode ac14 = mc.GetOrCreateInstance(new System.Guid("ba449c76-ba8c-4fd1-bdc9-28d04b0aa4c3")) as ActivityCode;

            ac14.Name = "prepndt";
            ac14.Description = "Preparation NDT";
            ac14.MP_AC_CHRONOLOGY = 180;
            ac14.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac14.Namespace = NS_BOREALIS;
            ac14.Save();
            lst.Add(ac14);

            ActivityCode ac15 = mc.GetOrCreateInstance(new System.Guid("8ade9570-6caa-46bc-8955-9dfc13ec5a20")) as ActivityCode;

            ac15.Name = "howook";
            ac15.Description = "Hot Works";
            ac15.MP_AC_CHRONOLOGY = 290;
            ac15.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac15.Namespace = NS_BOREALIS;
            ac15.Save();
            lst.Add(ac15);

            ActivityCode ac16 = mc.GetOrCreateInstance(new System.Guid("2ec34f47-1bfc-46f5-a61f-40293fe26bc0")) as ActivityCode;

            ac16.Name = "insudi";
            ac16.Description = "Insulation Removed";
            // 20 is the second-lowest Borealis value, after scafmo at 10. Its counterpart insumo
            // sits at 490, one step before scafdi at 500.
            ac16.MP_AC_CHRONOLOGY = 20;
            ac16.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac16.Namespace = NS_BOREALIS;
            ac16.Save();
            lst.Add(ac16);

            ActivityCode ac17 = mc.GetOrCreateInstance(new System.Guid("84ac47d8-d849-4f7b-81c2-7da29e756634")) as ActivityCode;

            ac17.Name = "qcdook";
            ac17.Description = "Inspection documentation received";
            ac17.MP_AC_CHRONOLOGY = 430;
            ac17.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac17.Namespace = NS_BOREALIS;
            ac17.Save();
            lst.Add(ac17);

            ActivityCode ac18 = mc.GetOrCreateInstance(new System.Guid("1d402fd3-14e2-4669-b2fd-d8344d7b8c59")) as ActivityCode;

            ac18.Name = "tubpt";
            ac18.Description = "Tubes proof tested";
            ac18.MP_AC_CHRONOLOGY = 250;
            ac18.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac18.Namespace = NS_BOREALIS;
            ac18.Save();
            lst.Add(ac18);

            ActivityCode ac19 = mc.GetOrCreateInstance(new System.Guid("5d124c2d-ec66-40a5-918b-64b30ad8a4a8")) as ActivityCode;

            ac19.Name = "consok";
            ac19.Description = "Construction ready";
            ac19.MP_AC_CHRONOLOGY = 440;
            ac19.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac19.Namespace = NS_BOREALIS;
            ac19.Save();
            lst.Add(ac19);

            ActivityCode ac20 = mc.GetOrCreateInstance(new System.Guid("3f344b81-fd83-40b1-b6d5-ebe5f94be2c8")) as ActivityCode;

            ac20.Name = "qccook";
            ac20.Description = "Acceptance to close";
            ac20.MP_AC_CHRONOLOGY = 330;
            ac20.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac20.Namespace = NS_BOREALIS;
            ac20.Save();
            lst.Add(ac20);

            ActivityCode ac21 = mc.GetOrCreateInstance(new System.Guid("20136a14-21e3-42a7-a5c3-de838cf79d0f")) as ActivityCode;

            ac21.Name = "qcopok";
            ac21.Description = "QC after opening";
            ac21.MP_AC_CHRONOLOGY = 130;
            ac21.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac21.Namespace = NS_BOREALIS;
            ac21.Save();
            lst.Add(ac21);

            ActivityCode ac22 = mc.GetOrCreateInstance(new System.Guid("8b5de670-3c01-45df-979f-3f452f647a7d")) as ActivityCode;

            ac22.Name = "intedi";
            ac22.Description = "Internals demounted";
            ac22.MP_AC_CHRONOLOGY = 150;
            ac22.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac22.Namespace = NS_BOREALIS;
            ac22.Save();
            lst.Add(ac22);

            ActivityCode ac23 = mc.GetOrCreateInstance(new System.Guid("d9720f78-f13c-4712-a56f-9aa23dd59dad")) as ActivityCode;

            ac23.Name = "blinok";
            ac23.Description = "Blinding Accepted";
            ac23.MP_AC_CHRONOLOGY = 80;
            ac23.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac23.Namespace = NS_BOREALIS;
            ac23.Save();
            lst.Add(ac23);

            ActivityCode ac24 = mc.GetOrCreateInstance(new System.Guid("bcc307c9-f7e4-46c6-85e4-568f60ddc8c8")) as ActivityCode;

            ac24.Name = "instmo";
            ac24.Description = "Instuments connected and loop test done";
            // Paired with instdi at 60. The disconnect and reconnect codes for instruments are 330
            // apart, and those for electrical work, elecdi 50 and elecmo 400, are 350 apart.
            ac24.MP_AC_CHRONOLOGY = 390;
            ac24.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac24.Namespace = NS_BOREALIS;
            ac24.Save();
            lst.Add(ac24);

            ActivityCode ac25 = mc.GetOrCreateInstance(new System.Guid("65343834-409e-4cdf-bb91-0855fd8a8b77")) as ActivityCode;

            ac25.Name = "qcclok";
            ac25.Description = "QC after cleaning";
            ac25.MP_AC_CHRONOLOGY = 170;
            ac25.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac25.Namespace = NS_BOREALIS;
            ac25.Save();
            lst.Add(ac25);

            ActivityCode ac26 = mc.GetOrCreateInstance(new System.Guid("72f6f286-2ac6-47f4-bb8a-1311524c8eea")) as ActivityCode;

            ac26.Name = "lockou";
            ac26.Description = "Lock out";
            ac26.MP_AC_CHRONOLOGY = 40;
            ac26.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac26.Namespace = NS_BOREALIS;
            ac26.Save();
            lst.Add(ac26);

            ActivityCode ac27 = mc.GetOrCreateInstance(new System.Guid("5c7805b9-669b-4bd5-83c3-458179bfd611")) as ActivityCode;

            ac27.Name = "precom";
            ac27.Description = "Pre-Commissioning ready (punching)";
            ac27.MP_AC_CHRONOLOGY = 470;
            ac27.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac27.Namespace = NS_BOREALIS;
            ac27.Save();
            lst.Add(ac27);

            ActivityCode ac28 = mc.GetOrCreateInstance(new System.Guid("4ea1bb3b-4bbf-429e-8eb1-78a05f3f70e8")) as ActivityCode;

            ac28.Name = "inscmo";
            ac28.Description = "internal scaffold erected";
            // Paired with inscdi at 320: the internal scaffold codes span 140 to 320. The external
            // scaffold codes scafmo (10) and scafdi (500) enclose almost the whole Borealis grid.
            ac28.MP_AC_CHRONOLOGY = 140;
            ac28.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac28.Namespace = NS_BOREALIS;
            ac28.Save();
            lst.Add(ac28);

            ActivityCode ac29 = mc.GetOrCreateInstance(new System.Guid("49a486dc-5762-4aa2-8980-c9ab85c6a7dc")) as ActivityCode;

            ac29.Name = "instdi";
            ac29.Description = "Instruments Disconnected";
            ac29.MP_AC_CHRONOLOGY = 60;
            ac29.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac29.Namespace = NS_BOREALIS;
            ac29.Save();
            lst.Add(ac29);

            ActivityCode ac30 = mc.GetOrCreateInstance(new System.Guid("0f1b5e01-d71f-4281-8184-be263222fd03")) as ActivityCode;

            ac30.Name = "blinmo";
            ac30.Description = "Blinding Done";
            ac30.MP_AC_CHRONOLOGY = 70;
            ac30.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac30.Namespace = NS_BOREALIS;
            ac30.Save();
            lst.Add(ac30);

            ActivityCode ac31 = mc.GetOrCreateInstance(new System.Guid("28b73865-d570-423a-9aa2-f10dec49b1e4")) as ActivityCode;

            ac31.Name = "tubinsp";
            ac31.Description = "Tubes inspected";
            ac31.MP_AC_CHRONOLOGY = 240;
            ac31.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac31.Namespace = NS_BOREALIS;
            ac31.Save();
            lst.Add(ac31);

            ActivityCode ac32 = mc.GetOrCreateInstance(new System.Guid("ab65f4c5-7f89-4ed1-9beb-3accaf6f0e49")) as ActivityCode;

            ac32.Name = "testru";
            ac32.Description = "Test Run";
            ac32.MP_AC_CHRONOLOGY = 420;
            ac32.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac32.Namespace = NS_BOREALIS;
            ac32.Save();
            lst.Add(ac32);

            ActivityCode ac33 = mc.GetOrCreateInstance(new System.Guid("fd42fbd0-3bac-4af0-bbb1-bcf87c593624")) as ActivityCode;

            ac33.Name = "scafmo";
            ac33.Description = "Scaffolding Erection";
            // 10 is the lowest Borealis value. Sorting the set puts this block, ac33 in the code,
            // first.
            ac33.MP_AC_CHRONOLOGY = 10;
            ac33.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac33.Namespace = NS_BOREALIS;
            ac33.Save();
            lst.Add(ac33);

            ActivityCode ac34 = mc.GetOrCreateInstance(new System.Guid("af155312-a8db-401e-abda-054aa477a371")) as ActivityCode;

            ac34.Name = "hatoco";
            ac34.Description = "Handover to contractor";
            // 35 is the only Borealis value not on the 10-step grid. It fits between shutdo at 30
            // and lockou at 40, because both neighbouring grid steps were already taken.
            ac34.MP_AC_CHRONOLOGY = 35;
            ac34.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac34.Namespace = NS_BOREALIS;
            ac34.Save();
            lst.Add(ac34);

            ActivityCode ac35 = mc.GetOrCreateInstance(new System.Guid("a4817d99-23c9-4a5f-a390-cbdaae7b0499")) as ActivityCode;

            ac35.Name = "intemo";
            ac35.Description = "Internals mounted";
            ac35.MP_AC_CHRONOLOGY = 270;
            ac35.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac35.Namespace = NS_BOREALIS;
            ac35.Save();
            lst.Add(ac35);

            ActivityCode ac36 = mc.GetOrCreateInstance(new System.Guid("47da1f64-9595-47e6-ab97-8a6735d69096")) as ActivityCode;

            ac36.Name = "shutdo";
            ac36.Description = "Shutdown";
            // 30 is immediately followed by hatoco at 35 and lockou at 40. The unlocking
            // counterpart, lockin, sits at 410.
            ac36.MP_AC_CHRONOLOGY = 30;
            ac36.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac36.Namespace = NS_BOREALIS;
            ac36.Save();
            lst.Add(ac36);

            ActivityCode ac37 = mc.GetOrCreateInstance(new System.Guid("d76ea092-9ff7-4185-b8dd-599fe4658fad")) as ActivityCode;

            ac37.Name = "vespt";
            ac37.Description = "Vessel proof tested";
            ac37.MP_AC_CHRONOLOGY = 210;
            ac37.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac37.Namespace = NS_BOREALIS;
            ac37.Save();
            lst.Add(ac37);

            ActivityCode ac38 = mc.GetOrCreateInstance(new System.Guid("619e29f6-94aa-4e40-be15-e105f7b50849")) as ActivityCode;

            ac38.Name = "elecdi";
            ac38.Description = "Electrical Disconnected";
            // 50 places electrical disconnection right after lockou (40) and before instdi (60),
            // so the two disconnection codes are neighbours on the grid.
            ac38.MP_AC_CHRONOLOGY = 50;
            ac38.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac38.Namespace = NS_BOREALIS;
            ac38.Save();
            lst.Add(ac38);

            ActivityCode ac39 = mc.GetOrCreateInstance(new System.Guid("b7ddedca-cbc3-4b82-92bf-16b0ef6c498f")) as ActivityCode;

            ac39.Name = "lockin";
            ac39.Description = "DE-LOTO (reenergized the equipment)";
            ac39.MP_AC_CHRONOLOGY = 410;
            ac39.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac39.Namespace = NS_BOREALIS;
            ac39.Save();
            lst.Add(ac39);

            ActivityCode ac40 = mc.GetOrCreateInstance(new System.Guid("f17b09e8-b949-41b5-bfe3-18c2f60071af")) as ActivityCode;

            ac40.Name = "closeok";
            ac40.Description = "Closing done";
            ac40.MP_AC_CHRONOLOGY = 340;
            ac40.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac40.Namespace = NS_BOREALIS;
            ac40.Save();
            lst.Add(ac40);

            ActivityCode ac41 = mc.GetOrCreateInstance(new System.Guid("448696a6-e0e5-41d7-b3df-713f6e38d2f5")) as ActivityCode;

            ac41.Name = "vesinsp";
            ac41.Description = "Vessel inspected";
            ac41.MP_AC_CHRONOLOGY = 200;
            ac41.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac41.Namespace = NS_BOREALIS;
            ac41.Save();
            lst.Add(ac41);

            ActivityCode ac42 = mc.GetOrCreateInstance(new System.Guid("84739233-d70c-4510-9490-4f4f941650ce")) as ActivityCode;

            ac42.Name = "reviok";
            ac42.Description = "Revision done";
            ac42.MP_AC_CHRONOLOGY = 300;
            ac42.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac42.Namespace = NS_BOREALIS;
            ac42.Save();
            lst.Add(ac42);

            ActivityCode ac43 = mc.GetOrCreateInstance(new System.Guid("e8bc1ad4-ca89-42e0-9075-1aa957493387")) as ActivityCode;

            ac43.Name = "scafdi";
            ac43.Description = "Scaffolding dismantled";
            // 500 is the highest value in the Borealis set that is neither 998 nor 999, except for
            // comqrf at 510 and startup at 520.
            ac43.MP_AC_CHRONOLOGY = 500;
            ac43.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac43.Namespace = NS_BOREALIS;
            ac43.Save();
            lst.Add(ac43);

            ActivityCode ac44 = mc.GetOrCreateInstance(new System.Guid("037ebc55-58fb-4732-a761-d4383dd5cb6b")) as ActivityCode;

            ac44.Name = "jacpt";
            ac44.Description = "Jacket proof tested";
            ac44.MP_AC_CHRONOLOGY = 230;
            ac44.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac44.Namespace = NS_BOREALIS;
            ac44.Save();
            lst.Add(ac44);

            ActivityCode ac45 = mc.GetOrCreateInstance(new System.Guid("b8ef5030-56d3-4915-85a9-965861ffb423")) as ActivityCode;

            ac45.Name = "conqrf";
            ac45.Description = "Construction QRF";
            // The three QRF codes sit at 450, 480 and 510, each 30 apart. conqrf here is the
            // lowest of them.
            ac45.MP_AC_CHRONOLOGY = 450;
            ac45.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac45.Namespace = NS_BOREALIS;
            ac45.Save();
            lst.Add(ac45);

            ActivityCode ac46 = mc.GetOrCreateInstance(new System.Guid("bb099d6a-6c98-42af-b1eb-83b729227c88")) as ActivityCode;

            ac46.Name = "equidi";
            ac46.Description = "Equipment Dismounted";
            ac46.MP_AC_CHRONOLOGY = 100;
            ac46.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac46.Namespace = NS_BOREALIS;
            ac46.Save();
            lst.Add(ac46);

            ActivityCode ac47 = mc.GetOrCreateInstance(new System.Guid("6e4f3e41-62cf-4cfc-a5a5-1fcd3f0dddd9")) as ActivityCode;

            ac47.Name = "cleaok";
            ac47.Description = "Cleaned";
            // 160 sits between intedi at 150 and qcclok at 170, so cleaning and the QC check that
            // follows it are adjacent steps.
            ac47.MP_AC_CHRONOLOGY = 160;
            ac47.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac47.Namespace = NS_BOREALIS;
            ac47.Save();
            lst.Add(ac47);

            ActivityCode ac48 = mc.GetOrCreateInstance(new System.Guid("f5e70f95-1590-4a61-82ea-729d82a3ac0b")) as ActivityCode;

            ac48.Name = "equiop";
            ac48.Description = "Equipment Opened";
            ac48.MP_AC_CHRONOLOGY = 90;
            ac48.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac48.Namespace = NS_BOREALIS;
            ac48.Save();
            lst.Add(ac48);

            ActivityCode ac49 = mc.GetOrCreateInstance(new System.Guid("0eeb0154-3bc2-4ff6-81ab-68ba2c60b7de")) as ActivityCode;

            ac49.Name = "atmook";
            ac49.Description = "Safe Atmosphere";
            ac49.MP_AC_CHRONOLOGY = 120;
            ac49.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac49.Namespace = NS_BOREALIS;
            ac49.Save();
            lst.Add(ac49);

            ActivityCode ac50 = mc.GetOrCreateInstance(new System.Guid("03f15911-e56b-40bf-a8a1-248e3d9aa681")) as ActivityCode;

            ac50.Name = "jacinsp";
            ac50.Description = "Jacket inspected";
            ac50.MP_AC_CHRONOLOGY = 220;
            ac50.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac50.Namespace = NS_BOREALIS;
            ac50.Save();
            lst.Add(ac50);

            ActivityCode ac51 = mc.GetOrCreateInstance(new System.Guid("9daeb1ef-880f-456a-a27f-7e690a1613cf")) as ActivityCode;

            ac51.Name = "insumo";
            ac51.Description = "Insulation installed";
            ac51.MP_AC_CHRONOLOGY = 490;
            ac51.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac51.Namespace = NS_BOREALIS;
            ac51.Save();
            lst.Add(ac51);

            ActivityCode ac52 = mc.GetOrCreateInstance(new System.Guid("e4cc53ed-c2aa-4e81-94a0-dfb38f96e6c3")) as ActivityCode;

            ac52.Name = "nocode";
            ac52.Description = "No Code";
            // 999 is the highest Borealis value, 479 above startup's 520 and one above scocha's
            // 998. It is still below 1010, the lowest SE5 value, so in a sort across both
            // namespaces every Borealis record comes first.
            ac52.MP_AC_CHRONOLOGY = 999;
            ac52.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac52.Namespace = NS_BOREALIS;
            ac52.Save();
            lst.Add(ac52);

            ActivityCode ac53 = mc.GetOrCreateInstance(new System.Guid("fb363353-96cf-4ff0-9925-afbab3b29157")) as ActivityCode;

            ac53.Name = "shopba";
            ac53.Description = "Back from workshop";
            ac53.MP_AC_CHRONOLOGY = 350;
            ac53.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac53.Namespace = NS_BOREALIS;
            ac53.Save();
            lst.Add(ac53);

            ActivityCode ac54 = mc.GetOrCreateInstance(new System.Guid("608fb3b5-a607-4a63-be48-ce753899679d")) as ActivityCode;

            ac54.Name = "scocha";
            ac54.Description = "Scope Change";
            // 998 and 999 are the only Borealis values outside 10 to 520. Sorted by chronology,
            // scocha and nocode follow every regular step.
            ac54.MP_AC_CHRONOLOGY = 998;
            ac54.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac54.Namespace = NS_BOREALIS;
            ac54.Save();
            lst.Add(ac54);

            ActivityCode ac55 = mc.GetOrCreateInstance(new System.Guid("562dde1f-75f4-4c51-9255-04afe20f24d6")) as ActivityCode;

            ac55.Name = "repaok";
            ac55.Description = "Repair / welding one";
            // Although ac55 is the last Borealis block in the code, its 280 lies mid-sequence,
            // between intemo at 270 and howook at 290. Code order and chronology order do not
            // match in this set.
            ac55.MP_AC_CHRONOLOGY = 280;
            ac55.IS_TEMPLATE = (int)TemplateType.TATemplate;
            ac55.Namespace = NS_BOREALIS;
            ac55.Save();
            lst.Add(ac55);

            #region SE5-specific ActivityCodes
            // From here on every block sets NS_BOROUGE and uses values from 1010 upward, so each
            // SE5 value exceeds every Borealis value, including 999. Unlike the Borealis blocks,
            // these appear in the code in strictly ascending chronology order.
            ActivityCode se5_01 = mc.GetOrCreateInstance(new System.Guid("3e8067f8-b5f1-4004-a8ea-8d34e31d5c3b")) as ActivityCode;

            se5_01.Name = "Prepwork";
            se5_01.Description = "Preparation Works";
            // The SE5 values are all 32 multiples of 10 from 1010 to 1320, plus 15 values ending
            // in 5 set between two of them. That makes 47 values, one per SE5 block.
            se5_01.MP_AC_CHRONOLOGY = 1010;
            se5_01.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_01.Namespace = NS_BOROUGE;
            se5_01.Save();
            lst.Add(se5_01);

            ActivityCode se5_02 = mc.GetOrCreateInstance(new System.Guid("00c5e09c-e23f-4368-bb37-c1afe4c37260")) as ActivityCode;

            se5_02.Name = "scaferr";
            se5_02.Description = "Errect external scaffolding";
            se5_02.MP_AC_CHRONOLOGY = 1020;
            se5_02.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_02.Namespace = NS_BOROUGE;
            se5_02.Save();
            lst.Add(se5_02);

            ActivityCode se5_03 = mc.GetOrCreateInstance(new System.Guid("676965db-1f14-4a20-9ae5-175810091fb3")) as ActivityCode;

            se5_03.Name = "insulrem";
            se5_03.Description = "Removal insulation";
            se5_03.MP_AC_CHRONOLOGY = 1030;
            se5_03.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_03.Namespace = NS_BOROUGE;
            se5_03.Save();
            lst.Add(se5_03);

            ActivityCode se5_04 = mc.GetOrCreateInstance(new System.Guid("f3696554-481e-4d90-875b-33a421a909fc")) as ActivityCode;

            se5_04.Name = "elecdcon";
            se5_04.Description = "Electrical Dis-connect";
            se5_04.MP_AC_CHRONOLOGY = 1040;
            se5_04.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_04.Namespace = NS_BOROUGE;
            se5_04.Save();
            lst.Add(se5_04);

            // The GUID literals in this set mix upper- and lower-case hex. The Guid string
            // constructor parses both, so the case of a literal does not change the identity it
            // produces.
            ActivityCode se5_05 = mc.GetOrCreateInstance(new System.Guid("CB747DEC-C303-4EE6-9D04-F17B232BF64F")) as ActivityCode;

            se5_05.Name = "fgtact";
            se5_05.Description = "fgt Activities";
            // 1045 sits between elecdcon at 1040 and blndsys at 1050. A new code between 1040 and
            // 1045 still has four unused integers, 1041 to 1044.
            se5_05.MP_AC_CHRONOLOGY = 1045;
            se5_05.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_05.Namespace = NS_BOROUGE;
            se5_05.Save();
            lst.Add(se5_05);

            ActivityCode se5_06 = mc.GetOrCreateInstance(new System.Guid("843032ed-3770-4a2e-ba21-6ccfb1eb013a")) as ActivityCode;

            se5_06.Name = "blndsys";
            se5_06.Description = "Blinding of system/equipment";
            se5_06.MP_AC_CHRONOLOGY = 1050;
            se5_06.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_06.Namespace = NS_BOROUGE;
            se5_06.Save();
            lst.Add(se5_06);

            ActivityCode se5_07 = mc.GetOrCreateInstance(new System.Guid("05C658CA-3737-44C0-8272-6B703C5E77DF")) as ActivityCode;

            se5_07.Name = "shiftmachine";
            se5_07.Description = "Shifting machine";
            // 1055 sits between blndsys at 1050 and instdcon at 1060. It is the second of three
            // consecutive values ending in 5: 1045, 1055 and 1065.
            se5_07.MP_AC_CHRONOLOGY = 1055;
            se5_07.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_07.Namespace = NS_BOROUGE;
            se5_07.Save();
            lst.Add(se5_07);

            ActivityCode se5_08 = mc.GetOrCreateInstance(new System.Guid("b11857b4-43ff-4880-9d3c-5734ba0ddd8c")) as ActivityCode;

            se5_08.Name = "instdcon";
            se5_08.Description = "Instrument disconnect/removal";
            se5_08.MP_AC_CHRONOLOGY = 1060;
            se5_08.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_08.Namespace = NS_BOROUGE;
            se5_08.Save();
            lst.Add(se5_08);

            ActivityCode se5_09 = mc.GetOrCreateInstance(new System.Guid("B6CACDE0-0E6E-41A8-A09A-626FAE7BCD41")) as ActivityCode;

            se5_09.Name = "instsupport";
            se5_09.Description = "Instrument support";
            se5_09.MP_AC_CHRONOLOGY = 1065;
            se5_09.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_09.Namespace = NS_BOROUGE;
            se5_09.Save();
            lst.Add(se5_09);

            ActivityCode se5_10 = mc.GetOrCreateInstance(new System.Guid("13815623-e4d5-4905-aefd-431f2e684149")) as ActivityCode;

            se5_10.Name = "eqopen";
            se5_10.Description = "Equipment Open";
            se5_10.MP_AC_CHRONOLOGY = 1070;
            se5_10.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_10.Namespace = NS_BOROUGE;
            se5_10.Save();
            lst.Add(se5_10);

            ActivityCode se5_11 = mc.GetOrCreateInstance(new System.Guid("B2C62977-EDAB-4269-87F1-57F1F8599448")) as ActivityCode;

            se5_11.Name = "replace";
            se5_11.Description = "Replacement";
            se5_11.MP_AC_CHRONOLOGY = 1075;
            se5_11.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_11.Namespace = NS_BOROUGE;
            se5_11.Save();
            lst.Add(se5_11);

            ActivityCode se5_12 = mc.GetOrCreateInstance(new System.Guid("9d98aa61-55c2-4c7c-92b3-639514b4ad31")) as ActivityCode;

            se5_12.Name = "shopto";
            se5_12.Description = "Sent to workshop";
            // 1080 is paired with shopfrom at 1210, so 130 separates sending a part out and
            // bringing it back. In that gap, the values ending in 5 are 1085, 1095, 1115, 1125,
            // 1135, 1145, 1165, 1175 and 1185.
            se5_12.MP_AC_CHRONOLOGY = 1080;
            se5_12.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_12.Namespace = NS_BOROUGE;
            se5_12.Save();
            lst.Add(se5_12);

            ActivityCode se5_13 = mc.GetOrCreateInstance(new System.Guid("02BEA222-5DA1-4981-85C9-1ACC2F3D3C12")) as ActivityCode;

            se5_13.Name = "shiftequipmt";
            se5_13.Description = "Shifting equipment";
            se5_13.MP_AC_CHRONOLOGY = 1085;
            se5_13.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_13.Namespace = NS_BOROUGE;
            se5_13.Save();
            lst.Add(se5_13);

            ActivityCode se5_14 = mc.GetOrCreateInstance(new System.Guid("6826363c-ef54-42ee-9843-865673150415")) as ActivityCode;

            se5_14.Name = "Calibrate";
            se5_14.Description = "Calibration";
            se5_14.MP_AC_CHRONOLOGY = 1090;
            se5_14.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_14.Namespace = NS_BOROUGE;
            se5_14.Save();
            lst.Add(se5_14);

            ActivityCode se5_15 = mc.GetOrCreateInstance(new System.Guid("54BE7BEC-D510-4D1F-80F2-8F51081CCE35")) as ActivityCode;

            se5_15.Name = "Functest";
            se5_15.Description = "Function test";
            se5_15.MP_AC_CHRONOLOGY = 1095;
            se5_15.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_15.Namespace = NS_BOROUGE;
            se5_15.Save();
            lst.Add(se5_15);

            ActivityCode se5_16 = mc.GetOrCreateInstance(new System.Guid("adf42172-1def-459b-bf5e-0cbd0aac6dbd")) as ActivityCode;

            se5_16.Name = "ventilat";
            se5_16.Description = "Air ventiation";
            // 1100 is followed by scafinterr at 1110. No value ending in 5 lies between 1100 and
            // 1110.
            se5_16.MP_AC_CHRONOLOGY = 1100;
            se5_16.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_16.Namespace = NS_BOROUGE;
            se5_16.Save();
            lst.Add(se5_16);

            ActivityCode se5_17 = mc.GetOrCreateInstance(new System.Guid("302d1b3c-520d-4de8-ba30-453806fedb4b")) as ActivityCode;

            se5_17.Name = "scafinterr";
            se5_17.Description = "Errect internal scaffolding";
            se5_17.MP_AC_CHRONOLOGY = 1110;
            se5_17.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_17.Namespace = NS_BOROUGE;
            se5_17.Save();
            lst.Add(se5_17);

            ActivityCode se5_18 = mc.GetOrCreateInstance(new System.Guid("ef159854-2470-4477-81e7-c20fc13f7ad9")) as ActivityCode;

            se5_18.Name = "cranesupport";
            se5_18.Description = "Crane erected/mobalized";
            // The crane codes are 1115 for this one and 1235 for decrane, 120 apart. Both end in
            // 5, so each sits between two base steps.
            se5_18.MP_AC_CHRONOLOGY = 1115;
            se5_18.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_18.Namespace = NS_BOROUGE;
            se5_18.Save();
            lst.Add(se5_18);

            ActivityCode se5_19 = mc.GetOrCreateInstance(new System.Guid("80adbb96-64e9-45d4-bc64-ae56d1fb4ee7")) as ActivityCode;

            se5_19.Name = "clean";
            se5_19.Description = "Cleaning of equipment";
            se5_19.MP_AC_CHRONOLOGY = 1120;
            se5_19.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_19.Namespace = NS_BOROUGE;
            se5_19.Save();
            lst.Add(se5_19);

            ActivityCode se5_20 = mc.GetOrCreateInstance(new System.Guid("8B3854AB-0798-4089-9DFD-9BD2AA353124")) as ActivityCode;

            se5_20.Name = "riggersupport";
            se5_20.Description = "Rigger support";
            se5_20.MP_AC_CHRONOLOGY = 1125;
            se5_20.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_20.Namespace = NS_BOROUGE;
            se5_20.Save();
            lst.Add(se5_20);

            ActivityCode se5_21 = mc.GetOrCreateInstance(new System.Guid("ed5d6b80-95cf-4f7a-9663-ce10c1966fef")) as ActivityCode;

            se5_21.Name = "eqoverha";
            se5_21.Description = "Equipment Overhaul";
            se5_21.MP_AC_CHRONOLOGY = 1130;
            se5_21.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_21.Namespace = NS_BOROUGE;
            se5_21.Save();
            lst.Add(se5_21);

            ActivityCode se5_22 = mc.GetOrCreateInstance(new System.Guid("6FC8D9AE-62F3-4950-811D-E99EC4C41803")) as ActivityCode;

            se5_22.Name = "elecass";
            se5_22.Description = "Electrical assistance";
            se5_22.MP_AC_CHRONOLOGY = 1135;
            se5_22.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_22.Namespace = NS_BOROUGE;
            se5_22.Save();
            lst.Add(se5_22);

            ActivityCode se5_23 = mc.GetOrCreateInstance(new System.Guid("578ca5f5-367d-4024-872b-87e8a2a5997b")) as ActivityCode;

            se5_23.Name = "softwupgrd";
            se5_23.Description = "Software upgrade";
            se5_23.MP_AC_CHRONOLOGY = 1140;
            se5_23.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_23.Namespace = NS_BOROUGE;
            se5_23.Save();
            lst.Add(se5_23);

            ActivityCode se5_24 = mc.GetOrCreateInstance(new System.Guid("050121A7-259D-44B8-81A6-0C933D4C2391")) as ActivityCode;

            se5_24.Name = "Vendorsrv";
            se5_24.Description = "Vendor service";
            se5_24.MP_AC_CHRONOLOGY = 1145;
            se5_24.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_24.Namespace = NS_BOROUGE;
            se5_24.Save();
            lst.Add(se5_24);

            ActivityCode se5_25 = mc.GetOrCreateInstance(new System.Guid("a97916da-26c8-499c-ba4f-25905986803f")) as ActivityCode;

            se5_25.Name = "dcsesdelma";
            se5_25.Description = "DCS / ESD / Elec Maintenace / upgrade";
            se5_25.MP_AC_CHRONOLOGY = 1150;
            se5_25.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_25.Namespace = NS_BOROUGE;
            se5_25.Save();
            lst.Add(se5_25);

            ActivityCode se5_26 = mc.GetOrCreateInstance(new System.Guid("b92c52f9-c6bb-4b0f-ac48-8048a20b5563")) as ActivityCode;

            se5_26.Name = "inspint";
            se5_26.Description = "Inspection internal";
            // 1160 is followed by geninsp at 1165. 1155 is unused, so 1150 to 1160 is one of the
            // gaps without a value ending in 5.
            se5_26.MP_AC_CHRONOLOGY = 1160;
            se5_26.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_26.Namespace = NS_BOROUGE;
            se5_26.Save();
            lst.Add(se5_26);

            ActivityCode se5_27 = mc.GetOrCreateInstance(new System.Guid("C60AE142-B391-4FB8-8CCB-36EE72C353A4")) as ActivityCode;

            se5_27.Name = "geninsp";
            se5_27.Description = "General inspection";
            se5_27.MP_AC_CHRONOLOGY = 1165;
            se5_27.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_27.Namespace = NS_BOROUGE;
            se5_27.Save();
            lst.Add(se5_27);

            ActivityCode se5_28 = mc.GetOrCreateInstance(new System.Guid("04391870-3f51-4880-aee5-112992beebb2")) as ActivityCode;

            se5_28.Name = "repair";
            se5_28.Description = "Part repair / welding";
            se5_28.MP_AC_CHRONOLOGY = 1170;
            se5_28.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_28.Namespace = NS_BOROUGE;
            se5_28.Save();
            lst.Add(se5_28);

            ActivityCode se5_29 = mc.GetOrCreateInstance(new System.Guid("7D3D52AD-C719-429A-B821-5835F51A0FD9")) as ActivityCode;

            se5_29.Name = "weldjob";
            se5_29.Description = "Welding job";
            se5_29.MP_AC_CHRONOLOGY = 1175;
            se5_29.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_29.Namespace = NS_BOROUGE;
            se5_29.Save();
            lst.Add(se5_29);

            ActivityCode se5_30 = mc.GetOrCreateInstance(new System.Guid("18697410-6382-45eb-9eb3-226645bbb8d0")) as ActivityCode;

            se5_30.Name = "obserchk";
            se5_30.Description = "Checking by Others";
            // 1180 is a base step. Between the repair codes at 1170 and 1175 and fabsupport at
            // 1185, the run 1170 to 1190 is fully taken in steps of 5.
            se5_30.MP_AC_CHRONOLOGY = 1180;
            se5_30.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_30.Namespace = NS_BOROUGE;
            se5_30.Save();
            lst.Add(se5_30);

            ActivityCode se5_31 = mc.GetOrCreateInstance(new System.Guid("E2C61AA8-AF76-4204-A0A4-6C4ADDF2F409")) as ActivityCode;

            se5_31.Name = "fabsupport";
            se5_31.Description = "Fabrication support";
            se5_31.MP_AC_CHRONOLOGY = 1185;
            se5_31.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_31.Namespace = NS_BOROUGE;
            se5_31.Save();
            lst.Add(se5_31);

            ActivityCode se5_32 = mc.GetOrCreateInstance(new System.Guid("4888d1e1-a240-4f64-9096-8461e1d1c435")) as ActivityCode;

            se5_32.Name = "paint";
            se5_32.Description = "Painting works";
            se5_32.MP_AC_CHRONOLOGY = 1190;
            se5_32.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_32.Namespace = NS_BOROUGE;
            se5_32.Save();
            lst.Add(se5_32);

            ActivityCode se5_33 = mc.GetOrCreateInstance(new System.Guid("75443efb-83e9-4118-a72d-8fb1408e1626")) as ActivityCode;

            se5_33.Name = "catarep";
            se5_33.Description = "Catalyst/checmical replacement";
            se5_33.MP_AC_CHRONOLOGY = 1200;
            se5_33.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_33.Namespace = NS_BOROUGE;
            se5_33.Save();
            lst.Add(se5_33);

            ActivityCode se5_34 = mc.GetOrCreateInstance(new System.Guid("44ec5cf0-d49d-4747-add2-467e4cba20ea")) as ActivityCode;

            se5_34.Name = "shopfrom";
            se5_34.Description = "Back to site";
            // 1210 closes the workshop pair that shopto opens at 1080.
            se5_34.MP_AC_CHRONOLOGY = 1210;
            se5_34.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_34.Namespace = NS_BOROUGE;
            se5_34.Save();
            lst.Add(se5_34);

            ActivityCode se5_35 = mc.GetOrCreateInstance(new System.Guid("bb687a5d-a887-45ef-80f5-e04bbcb0e055")) as ActivityCode;

            se5_35.Name = "scafintrem";
            se5_35.Description = "Removal internal scaffolding";
            se5_35.MP_AC_CHRONOLOGY = 1220;
            se5_35.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_35.Namespace = NS_BOROUGE;
            se5_35.Save();
            lst.Add(se5_35);

            ActivityCode se5_36 = mc.GetOrCreateInstance(new System.Guid("c6a286e8-036d-4366-9cd4-0b61979fcc43")) as ActivityCode;

            se5_36.Name = "eqboxup";
            se5_36.Description = "Equipment Box-up";
            se5_36.MP_AC_CHRONOLOGY = 1230;
            se5_36.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_36.Namespace = NS_BOROUGE;
            se5_36.Save();
            lst.Add(se5_36);

            ActivityCode se5_37 = mc.GetOrCreateInstance(new System.Guid("62e62848-cef0-4d70-b676-631b39afa7d3")) as ActivityCode;

            se5_37.Name = "decrane";
            se5_37.Description = "Crane demobilizing";
            se5_37.MP_AC_CHRONOLOGY = 1235;
            se5_37.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_37.Namespace = NS_BOROUGE;
            se5_37.Save();
            lst.Add(se5_37);

            ActivityCode se5_38 = mc.GetOrCreateInstance(new System.Guid("f7e05b0f-0855-4a85-96ed-6f0761d5171c")) as ActivityCode;

            se5_38.Name = "roteqtrun";
            se5_38.Description = "Test Run of equipment";
            // roteqtrun at 1240 and hydrotest at 1245 are the last consecutive pair with a value
            // ending in 5. From 1250 up the set uses only base steps.
            se5_38.MP_AC_CHRONOLOGY = 1240;
            se5_38.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_38.Namespace = NS_BOROUGE;
            se5_38.Save();
            lst.Add(se5_38);

            ActivityCode se5_39 = mc.GetOrCreateInstance(new System.Guid("F9470C9E-95BE-4613-92AE-AC6C57E312DC")) as ActivityCode;

            se5_39.Name = "hydrotest";
            se5_39.Description = "Hydrotest";
            se5_39.MP_AC_CHRONOLOGY = 1245;
            se5_39.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_39.Namespace = NS_BOROUGE;
            se5_39.Save();
            lst.Add(se5_39);

            ActivityCode se5_40 = mc.GetOrCreateInstance(new System.Guid("d9cf9912-39fd-497e-94ce-e4c650d05ee7")) as ActivityCode;

            se5_40.Name = "dblndsys";
            se5_40.Description = "De-blinding of system/equipment";
            // 1250 is 200 above blndsys at 1050, so blinding and de-blinding for SE5 bracket the
            // 1060 to 1245 range.
            se5_40.MP_AC_CHRONOLOGY = 1250;
            se5_40.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_40.Namespace = NS_BOROUGE;
            se5_40.Save();
            lst.Add(se5_40);

            ActivityCode se5_41 = mc.GetOrCreateInstance(new System.Guid("03a269de-c532-4f90-8692-7c4a10220da3")) as ActivityCode;

            se5_41.Name = "boltorq";
            se5_41.Description = "Bolt torquing / tensioning";
            se5_41.MP_AC_CHRONOLOGY = 1260;
            se5_41.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_41.Namespace = NS_BOROUGE;
            se5_41.Save();
            lst.Add(se5_41);

            ActivityCode se5_42 = mc.GetOrCreateInstance(new System.Guid("7ca7d32c-cb6a-43c3-8508-9db1bd9a96bd")) as ActivityCode;

            se5_42.Name = "instcon";
            se5_42.Description = "Instrument connect";
            // 1270 mirrors instdcon at 1060, and eleccon at 1280 mirrors elecdcon at 1040. The
            // reconnect codes come in the opposite order to their disconnect codes.
            se5_42.MP_AC_CHRONOLOGY = 1270;
            se5_42.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_42.Namespace = NS_BOROUGE;
            se5_42.Save();
            lst.Add(se5_42);

            ActivityCode se5_43 = mc.GetOrCreateInstance(new System.Guid("58867682-10a7-463f-8509-4f1961f6a2c4")) as ActivityCode;

            se5_43.Name = "eleccon";
            se5_43.Description = "Electrical Connect";
            se5_43.MP_AC_CHRONOLOGY = 1280;
            se5_43.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_43.Namespace = NS_BOROUGE;
            se5_43.Save();
            lst.Add(se5_43);

            ActivityCode se5_44 = mc.GetOrCreateInstance(new System.Guid("dadd179b-c25e-4d7e-ac4f-aa1bd59d7b17")) as ActivityCode;

            se5_44.Name = "insulfix";
            se5_44.Description = "Fix back insulation";
            // 1290 pairs with insulrem at 1030. As in the Borealis set, where insudi is 20 and
            // insumo 490, insulation removal is near the start and refitting near the end.
            se5_44.MP_AC_CHRONOLOGY = 1290;
            se5_44.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_44.Namespace = NS_BOROUGE;
            se5_44.Save();
            lst.Add(se5_44);

            ActivityCode se5_45 = mc.GetOrCreateInstance(new System.Guid("5ba2234b-7873-4b0a-afb4-1917683e9a00")) as ActivityCode;

            se5_45.Name = "scafrem";
            se5_45.Description = "Removal external scaffolding";
            // 1300 pairs with scaferr at 1020, and these two enclose the internal scaffold pair
            // scafinterr (1110) and scafintrem (1220).
            se5_45.MP_AC_CHRONOLOGY = 1300;
            se5_45.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_45.Namespace = NS_BOROUGE;
            se5_45.Save();
            lst.Add(se5_45);

            ActivityCode se5_46 = mc.GetOrCreateInstance(new System.Guid("a2a62129-0c9e-4b7c-8ed7-db18e9e9334b")) as ActivityCode;

            se5_46.Name = "Others";
            se5_46.Description = "Other activities";
            // Others at 1310 and housekep at 1320 close the SE5 set on the regular 10-step grid.
            // The Borealis catch-all codes are instead placed at 998 and 999.
            se5_46.MP_AC_CHRONOLOGY = 1310;
            se5_46.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_46.Namespace = NS_BOROUGE;
            se5_46.Save();
            lst.Add(se5_46);

            ActivityCode se5_47 = mc.GetOrCreateInstance(new System.Guid("6277177f-2a34-45c0-9e9f-b4bd772d3ffb")) as ActivityCode;

            se5_47.Name = "housekep";
            se5_47.Description = "Area House keeping / post SD activities";
            se5_47.MP_AC_CHRONOLOGY = 1320;
            se5_47.IS_TEMPLATE = (int)TemplateType.TATemplate;
            se5_47.Namespace = NS_BOROUGE;
            se5_47.Save();
            lst.Add(se5_47);

            #endregion

            // Returns all 102 saved records: the 55 Borealis ones first, then the 47 SE5 ones. A
            // new list is built on each call, though the GUIDs behind its entries are the same
            // every time.
            return lst;
        }
    }
}
