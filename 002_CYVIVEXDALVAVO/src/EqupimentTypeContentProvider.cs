/*
 * Builds a fixed catalogue of equipment types and writes each one to storage. The single static
 * method looks up the meta class for equipment types through the environment's data factory. For
 * each entry it asks that meta class for the instance tied to a hard-coded Guid, fills in a short
 * code, a description, the template flag and a namespace, saves it, and appends it to the returned
 * list. Entries come in two groups, one per namespace constant, and several codes appear in both
 * groups, so an entry is told apart only by its Guid or by its code together with its namespace.
 * The list keeps the order of the code and is empty when the meta class cannot be found.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// Carries no instance state: the two fields are compile-time constants and the only method is
	/// static, so callers use the class name and nothing has to be constructed or shared between
	/// calls.
	/// </summary>
	public class EqupimentTypeContentProvider
	{
		/// <summary>
		/// Namespace assigned to every entry of the first group, the 29 blocks from "EO" through
		/// "TR". Codes in that group can repeat in the second group, so this value is half of what
		/// keeps such entries apart.
		/// </summary>
		private const string NS_BOREALIS = "System.Matap.Borealis";
		/// <summary>
		/// Namespace assigned to every entry of the second group, the 78 blocks from "AC" through
		/// "XR". Nine codes in this group also occur in the first group, and this constant is the
		/// field that distinguishes them when Name is compared.
		/// </summary>
		private const string NS_BOROUGE = "System.Matap.Borouge";

		/// <summary>
		/// Returns the equipment types after each has been filled in and passed to Save.
		/// `environment` must not be null. A full run in which every lookup and cast succeeds
		/// returns 29 + 78 = 107 entries. Each run passes the same Guid literals again and
		/// reassigns every property, so any Name or Description changed elsewhere on these
		/// instances is set back to the values written here on the next call.
		/// </summary>
		public static CYVIVEXClassList<EquipmentType> CreateEqupimentTypeContent(CYVIVEXEnvironment environment)
		{
			// Created before the meta-class lookup, so a missing meta class still yields an empty
			// list rather than null, and callers can iterate the result without a null check.
			var result = new CYVIVEXClassList<EquipmentType>();
			// Resolves the meta class through the environment's data factory, using the
			// equipment-type id held in GuidUtility. If `environment` is null, the call on it
			// throws NullReferenceException here, before any entry is created or saved.
			var metaClass = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_EQUIPMENT_TYPE_UID);
			// When the lookup returns null, every block below is skipped. The method then creates
			// nothing, saves nothing and returns the empty list from above.
			if (metaClass != null)
			{
				// Every block follows this pattern. A fixed Guid literal goes to
				// GetOrCreateInstance, and the `as` cast turns any result that is not an
				// EquipmentType, including null, into null instead of throwing. The null check
				// below then drops that entry silently: it is not saved, not added and not
				// reported, so the returned list can be shorter than 107 without any error.
				EquipmentType eo = metaClass.GetOrCreateInstance(new Guid("61731745-5431-4B3D-B20F-7A8E82243BC7")) as EquipmentType;
				if (eo != null)
				{
					// Name holds the short code. It is not unique across this method, so looking
					// up an entry by code alone can match two instances.
					eo.Name = "EO";
					eo.Description = "Other electrical (heat tracing, SPS)";
					// IS_TEMPLATE takes an int, so the enum member is cast. Every block in both
					// groups assigns this same TemplateType.TATemplate value.
					eo.IS_TEMPLATE = (int)TemplateType.TATemplate;
					eo.Namespace = NS_BOREALIS;
					// Save comes after all four assignments, so the call sees the finished values.
					// If Save throws, the exception leaves the method and the list built so far is
					// lost, while entries whose Save already ran are not rolled back by this
					// method.
					eo.Save();
					// Added only after Save has returned, so every entry in the result has been
					// through Save, and the list order matches the order of the blocks.
					result.Add(eo);
				}
				// Same steps as the block above; only the Guid, the code and the description
				// change.
				EquipmentType sv = metaClass.GetOrCreateInstance(new Guid("7B70990D-8EE1-467E-8ACD-416D1313C787")) as EquipmentType;
				if (sv != null)
				{
					sv.Name = "SV";
					sv.Description = "Safety valves";
					sv.IS_TEMPLATE = (int)TemplateType.TATemplate;
					sv.Namespace = NS_BOREALIS;
					sv.Save();
					result.Add(sv);
				}
				// The code "HV" returns in the second group with another Guid and description;
				// only the namespace separates the two by code.
				EquipmentType hv = metaClass.GetOrCreateInstance(new Guid("5F487CC4-E6DB-4613-810D-B842A529E67A")) as EquipmentType;
				if (hv != null)
				{
					hv.Name = "HV";
					hv.Description = "Hand valves";
					hv.IS_TEMPLATE = (int)TemplateType.TATemplate;
					hv.Namespace = NS_BOREALIS;
					hv.Save();
					result.Add(hv);
				}
				// Same steps as every block; the name `io` is only a local variable and plays no
				// part in what is stored.
				EquipmentType io = metaClass.GetOrCreateInstance(new Guid("D9D003F0-43D8-4B16-AEDD-7F00444C1663")) as EquipmentType;
				if (io != null)
				{
					io.Name = "IO";
					io.Description = "Other instrumentation";
					io.IS_TEMPLATE = (int)TemplateType.TATemplate;
					io.Namespace = NS_BOREALIS;
					io.Save();
					result.Add(io);
				}
				// Description text is stored exactly as written, including the parentheses;
				// nothing here trims or validates it.
				EquipmentType qs = metaClass.GetOrCreateInstance(new Guid("917FC556-012B-4D14-A859-78AEDA992743")) as EquipmentType;
				if (qs != null)
				{
					qs.Name = "QS";
					qs.Description = "QS (calibrations, analytic)";
					qs.IS_TEMPLATE = (int)TemplateType.TATemplate;
					qs.Namespace = NS_BOREALIS;
					qs.Save();
					result.Add(qs);
				}
				// Same steps; this entry gets the first group's namespace like every block up to
				// "TR".
				EquipmentType cs = metaClass.GetOrCreateInstance(new Guid("C9A505EA-1F6A-4DD3-B49D-EC68C4984562")) as EquipmentType;
				if (cs != null)
				{
					cs.Name = "CS";
					cs.Description = "Control systems";
					cs.IS_TEMPLATE = (int)TemplateType.TATemplate;
					cs.Namespace = NS_BOREALIS;
					cs.Save();
					result.Add(cs);
				}
				// Codes such as "P1" contain a digit, so code strings are not limited to letters.
				EquipmentType p1 = metaClass.GetOrCreateInstance(new Guid("81070FAB-EF1A-4C10-981F-70EAEF868231")) as EquipmentType;
				if (p1 != null)
				{
					p1.Name = "P1";
					p1.Description = "Standard pump (centrifugal pump)";
					p1.IS_TEMPLATE = (int)TemplateType.TATemplate;
					p1.Namespace = NS_BOREALIS;
					p1.Save();
					result.Add(p1);
				}
				// The code "CV" is used again in the second group, where its local is named `cv_`
				// because `cv` already exists in this method's scope.
				EquipmentType cv = metaClass.GetOrCreateInstance(new Guid("92230CA8-6810-452D-9212-8B13E683FB56")) as EquipmentType;
				if (cv != null)
				{
					cv.Name = "CV";
					cv.Description = "Control valve (block, on/off)";
					cv.IS_TEMPLATE = (int)TemplateType.TATemplate;
					cv.Namespace = NS_BOREALIS;
					cv.Save();
					result.Add(cv);
				}
				// Same steps; the block reads and writes nothing outside its own local and the
				// shared `result`.
				EquipmentType ml = metaClass.GetOrCreateInstance(new Guid("45D19E58-170E-4AE2-A20F-E8522B2FA8FF")) as EquipmentType;
				if (ml != null)
				{
					ml.Name = "ML";
					ml.Description = "Low voltage / DC motor";
					ml.IS_TEMPLATE = (int)TemplateType.TATemplate;
					ml.Namespace = NS_BOREALIS;
					ml.Save();
					result.Add(ml);
				}
				// Same steps; order among blocks affects only the position of each entry in the
				// returned list.
				EquipmentType sr = metaClass.GetOrCreateInstance(new Guid("46EAD32B-5232-473A-9202-A61363F5D0F7")) as EquipmentType;
				if (sr != null)
				{
					sr.Name = "SR";
					sr.Description = "Special rotating (mixer, conveyor)";
					sr.IS_TEMPLATE = (int)TemplateType.TATemplate;
					sr.Namespace = NS_BOREALIS;
					sr.Save();
					result.Add(sr);
				}
				// Same steps; a null cast result here would leave no placeholder, so later entries
				// shift up by one in the list.
				EquipmentType mh = metaClass.GetOrCreateInstance(new Guid("994D3B38-07FE-43E4-BD41-79E0FEBC3747")) as EquipmentType;
				if (mh != null)
				{
					mh.Name = "MH";
					mh.Description = "High voltage motor";
					mh.IS_TEMPLATE = (int)TemplateType.TATemplate;
					mh.Namespace = NS_BOREALIS;
					mh.Save();
					result.Add(mh);
				}
				// The code "FL" appears again in the second group with a different Guid and
				// description.
				EquipmentType fl = metaClass.GetOrCreateInstance(new Guid("E8698C7B-0B3D-4944-9BA5-C83C7EA6D927")) as EquipmentType;
				if (fl != null)
				{
					fl.Name = "FL";
					fl.Description = "Flare system";
					fl.IS_TEMPLATE = (int)TemplateType.TATemplate;
					fl.Namespace = NS_BOREALIS;
					fl.Save();
					result.Add(fl);
				}
				// "C1" and the next block's "C2" differ only in the digit; each still gets its own
				// Guid.
				EquipmentType c1 = metaClass.GetOrCreateInstance(new Guid("E4438C4E-12F6-435A-B843-D3AFBAA9FC06")) as EquipmentType;
				if (c1 != null)
				{
					c1.Name = "C1";
					c1.Description = "Compressor (reciprocating, membrane)";
					c1.IS_TEMPLATE = (int)TemplateType.TATemplate;
					c1.Namespace = NS_BOREALIS;
					c1.Save();
					result.Add(c1);
				}
				EquipmentType c2 = metaClass.GetOrCreateInstance(new Guid("89AB91A3-0A12-4EAE-BA90-979DD639C354")) as EquipmentType;
				if (c2 != null)
				{
					c2.Name = "C2";
					c2.Description = "Special compressor";
					c2.IS_TEMPLATE = (int)TemplateType.TATemplate;
					c2.Namespace = NS_BOREALIS;
					c2.Save();
					result.Add(c2);
				}
				// Same steps; "P2" pairs with the earlier "P1" only by naming, and nothing links
				// the two instances.
				EquipmentType p2 = metaClass.GetOrCreateInstance(new Guid("47D9D490-04B0-4C1A-9C70-4217798FA61B")) as EquipmentType;
				if (p2 != null)
				{
					p2.Name = "P2";
					p2.Description = "Special pump";
					p2.IS_TEMPLATE = (int)TemplateType.TATemplate;
					p2.Namespace = NS_BOREALIS;
					p2.Save();
					result.Add(p2);
				}
				// The code "RO" appears again in the second group as the local `ro_`.
				EquipmentType ro = metaClass.GetOrCreateInstance(new Guid("00E1E8AE-B615-41C8-B132-1C8F4C6ADBEA")) as EquipmentType;
				if (ro != null)
				{
					ro.Name = "RO";
					ro.Description = "Miscellaneous (diverters, rotary feeder)";
					ro.IS_TEMPLATE = (int)TemplateType.TATemplate;
					ro.Namespace = NS_BOREALIS;
					ro.Save();
					result.Add(ro);
				}
				// The code "VE" appears again in the second group as the local `ve_`.
				EquipmentType ve = metaClass.GetOrCreateInstance(new Guid("23ED152B-1540-4FC5-AE23-F07085FE610D")) as EquipmentType;
				if (ve != null)
				{
					ve.Name = "VE";
					ve.Description = "Vessel / Tank / Drum / Process filter";
					ve.IS_TEMPLATE = (int)TemplateType.TATemplate;
					ve.Namespace = NS_BOREALIS;
					ve.Save();
					result.Add(ve);
				}
				// Same steps as every block of the first group.
				EquipmentType fu = metaClass.GetOrCreateInstance(new Guid("B9C71682-DD4B-4A56-9CEA-E3657EBD4BF2")) as EquipmentType;
				if (fu != null)
				{
					fu.Name = "FU";
					fu.Description = "Furnace";
					fu.IS_TEMPLATE = (int)TemplateType.TATemplate;
					fu.Namespace = NS_BOREALIS;
					fu.Save();
					result.Add(fu);
				}
				EquipmentType mo = metaClass.GetOrCreateInstance(new Guid("13A25F93-2CA0-4117-9D29-2D1A6FE055AD")) as EquipmentType;
				if (mo != null)
				{
					mo.Name = "MO";
					mo.Description = "Other Mechanic (Rupture Disc,Strainers)";
					mo.IS_TEMPLATE = (int)TemplateType.TATemplate;
					mo.Namespace = NS_BOREALIS;
					mo.Save();
					result.Add(mo);
				}
				// Same steps; the slash in the description is literal text.
				EquipmentType rc = metaClass.GetOrCreateInstance(new Guid("15710B66-1D9E-4DD5-B573-B6566DBEC6C7")) as EquipmentType;
				if (rc != null)
				{
					rc.Name = "RC";
					rc.Description = "Reactor / column";
					rc.IS_TEMPLATE = (int)TemplateType.TATemplate;
					rc.Namespace = NS_BOREALIS;
					rc.Save();
					result.Add(rc);
				}
				// Same steps; the description is stored verbatim, spacing included.
				EquipmentType ee = metaClass.GetOrCreateInstance(new Guid("ABB554CF-0E2B-4772-BABF-A9954F1E08FC")) as EquipmentType;
				if (ee != null)
				{
					ee.Name = "EE";
					ee.Description = "Electrical equipmt(substation,UPS, MCC)";
					ee.IS_TEMPLATE = (int)TemplateType.TATemplate;
					ee.Namespace = NS_BOREALIS;
					ee.Save();
					result.Add(ee);
				}
				// Same steps; this block precedes "B1" in the list because list order is code
				// order, not sorted by code.
				EquipmentType b2 = metaClass.GetOrCreateInstance(new Guid("BBC1BB95-0012-41F0-98AC-1B09BF9BAF72")) as EquipmentType;
				if (b2 != null)
				{
					b2.Name = "B2";
					b2.Description = "Special blower";
					b2.IS_TEMPLATE = (int)TemplateType.TATemplate;
					b2.Namespace = NS_BOREALIS;
					b2.Save();
					result.Add(b2);
				}
				EquipmentType b1 = metaClass.GetOrCreateInstance(new Guid("64D289C2-6187-4D9A-BB64-8D0F01926927")) as EquipmentType;
				if (b1 != null)
				{
					b1.Name = "B1";
					b1.Description = "Standard blower";
					b1.IS_TEMPLATE = (int)TemplateType.TATemplate;
					b1.Namespace = NS_BOREALIS;
					b1.Save();
					result.Add(b1);
				}
				// The code "HE" appears again in the second group as the local `he_`.
				EquipmentType he = metaClass.GetOrCreateInstance(new Guid("BB86ECA1-4DB3-4BAB-A4DD-D09E3950B13D")) as EquipmentType;
				if (he != null)
				{
					he.Name = "HE";
					he.Description = "Heat Exchanger";
					he.IS_TEMPLATE = (int)TemplateType.TATemplate;
					he.Namespace = NS_BOREALIS;
					he.Save();
					result.Add(he);
				}
				// The code "PI" appears again in the second group as the local `pi_`.
				EquipmentType pi = metaClass.GetOrCreateInstance(new Guid("796FDC56-35D9-4F7D-9A6F-A19D39808B7B")) as EquipmentType;
				if (pi != null)
				{
					pi.Name = "PI";
					pi.Description = "Piping";
					pi.IS_TEMPLATE = (int)TemplateType.TATemplate;
					pi.Namespace = NS_BOREALIS;
					pi.Save();
					result.Add(pi);
				}
				EquipmentType it = metaClass.GetOrCreateInstance(new Guid("244F9501-6F10-43B3-97CA-71B48677CB04")) as EquipmentType;
				if (it != null)
				{
					it.Name = "IT";
					it.Description = "Interlock testing";
					it.IS_TEMPLATE = (int)TemplateType.TATemplate;
					it.Namespace = NS_BOREALIS;
					it.Save();
					result.Add(it);
				}
				EquipmentType fq = metaClass.GetOrCreateInstance(new Guid("CD47C090-4CBD-42FF-88C8-02FCE82D7582")) as EquipmentType;
				if (fq != null)
				{
					fq.Name = "FQ";
					fq.Description = "Frequency converter";
					fq.IS_TEMPLATE = (int)TemplateType.TATemplate;
					fq.Namespace = NS_BOREALIS;
					fq.Save();
					result.Add(fq);
				}
				// The @ prefix lets the C# keyword `in` serve as a local name. The stored code
				// "IN" appears again in the second group, where the local is `in_`.
				EquipmentType @in = metaClass.GetOrCreateInstance(new Guid("DADDD969-AF45-4756-A1D5-FA310DE6B102")) as EquipmentType;
				if (@in != null)
				{
					@in.Name = "IN";
					@in.Description = "Instruments";
					@in.IS_TEMPLATE = (int)TemplateType.TATemplate;
					@in.Namespace = NS_BOREALIS;
					@in.Save();
					result.Add(@in);
				}
				// Last entry of the first group. "TR" appears again in the second group as the
				// local `tr_`.
				EquipmentType tr = metaClass.GetOrCreateInstance(new Guid("D1349740-E319-4BF9-9744-1468E4320F7F")) as EquipmentType;
				if (tr != null)
				{
					tr.Name = "TR";
					tr.Description = "Transformer";
					tr.IS_TEMPLATE = (int)TemplateType.TATemplate;
					tr.Namespace = NS_BOREALIS;
					tr.Save();
					result.Add(tr);
				}

				// The second group starts here: from this block on, every entry takes the second
				// namespace constant. Its Guid literals are written in lower case, and Guid
				// parsing ignores hex case, so this has no effect on the identity passed to
				// GetOrCreateInstance.
				EquipmentType ac = metaClass.GetOrCreateInstance(new Guid("6451941f-dfe1-48b1-975c-1dad8aa5151e")) as EquipmentType;
				if (ac != null)
				{
					ac.Name = "AC";
					ac.Description = "Actuators";
					ac.IS_TEMPLATE = (int)TemplateType.TATemplate;
					ac.Namespace = NS_BOROUGE;
					ac.Save();
					result.Add(ac);
				}
				// Same steps as the block above, with the second namespace.
				EquipmentType al = metaClass.GetOrCreateInstance(new Guid("294f5148-dbd5-4369-9a8a-9b78c853a340")) as EquipmentType;
				if (al != null)
				{
					al.Name = "AL";
					al.Description = "Alarms";
					al.IS_TEMPLATE = (int)TemplateType.TATemplate;
					al.Namespace = NS_BOROUGE;
					al.Save();
					result.Add(al);
				}
				EquipmentType an = metaClass.GetOrCreateInstance(new Guid("6631b83b-6edc-456c-8083-a17b4e6c9e2a")) as EquipmentType;
				if (an != null)
				{
					an.Name = "AN";
					an.Description = "Analysers";
					an.IS_TEMPLATE = (int)TemplateType.TATemplate;
					an.Namespace = NS_BOROUGE;
					an.Save();
					result.Add(an);
				}
				// Same steps; within this group no code repeats, but several match codes from the
				// first group.
				EquipmentType bc = metaClass.GetOrCreateInstance(new Guid("be594783-d667-4b59-992b-372590aa326b")) as EquipmentType;
				if (bc != null)
				{
					bc.Name = "BC";
					bc.Description = "Conveyors";
					bc.IS_TEMPLATE = (int)TemplateType.TATemplate;
					bc.Namespace = NS_BOROUGE;
					bc.Save();
					result.Add(bc);
				}
				EquipmentType bk = metaClass.GetOrCreateInstance(new Guid("6acda228-02d0-4cf1-bc38-820137ace876")) as EquipmentType;
				if (bk != null)
				{
					bk.Name = "BK";
					bk.Description = "Battery Charger";
					bk.IS_TEMPLATE = (int)TemplateType.TATemplate;
					bk.Namespace = NS_BOROUGE;
					bk.Save();
					result.Add(bk);
				}
				EquipmentType bl = metaClass.GetOrCreateInstance(new Guid("5360fae9-31b8-44d1-bf06-0fbf2b11d7ff")) as EquipmentType;
				if (bl != null)
				{
					bl.Name = "BL";
					bl.Description = "Blowers & Fans";
					bl.IS_TEMPLATE = (int)TemplateType.TATemplate;
					bl.Namespace = NS_BOROUGE;
					bl.Save();
					result.Add(bl);
				}
				// Same steps; the comma in the description is plain text and is not split into two
				// values.
				EquipmentType bo = metaClass.GetOrCreateInstance(new Guid("c0f74f74-2f90-4fdc-a0e2-8b18eb5cf858")) as EquipmentType;
				if (bo != null)
				{
					bo.Name = "BO";
					bo.Description = "Boilers, Furnace";
					bo.IS_TEMPLATE = (int)TemplateType.TATemplate;
					bo.Namespace = NS_BOROUGE;
					bo.Save();
					result.Add(bo);
				}
				EquipmentType br = metaClass.GetOrCreateInstance(new Guid("7d30bfc5-2ac6-457c-87e4-7c4c636e1fc7")) as EquipmentType;
				if (br != null)
				{
					br.Name = "BR";
					br.Description = "Burners";
					br.IS_TEMPLATE = (int)TemplateType.TATemplate;
					br.Namespace = NS_BOROUGE;
					br.Save();
					result.Add(br);
				}
				// Same steps; each block of this group differs from the others only in its Guid,
				// code and description.
				EquipmentType cd = metaClass.GetOrCreateInstance(new Guid("4df96a89-2d9c-4549-a3ec-e9067b2e97ef")) as EquipmentType;
				if (cd != null)
				{
					cd.Name = "CD";
					cd.Description = "Cathodic Protection Equipment";
					cd.IS_TEMPLATE = (int)TemplateType.TATemplate;
					cd.Namespace = NS_BOROUGE;
					cd.Save();
					result.Add(cd);
				}
				EquipmentType ce = metaClass.GetOrCreateInstance(new Guid("d1a03058-f6c0-4ce8-b4f5-8f81cba05d77")) as EquipmentType;
				if (ce != null)
				{
					ce.Name = "CE";
					ce.Description = "Combustion Engines";
					ce.IS_TEMPLATE = (int)TemplateType.TATemplate;
					ce.Namespace = NS_BOROUGE;
					ce.Save();
					result.Add(ce);
				}
				EquipmentType cl = metaClass.GetOrCreateInstance(new Guid("8183d634-122d-45d3-bd47-163b267cab95")) as EquipmentType;
				if (cl != null)
				{
					cl.Name = "CL";
					cl.Description = "Control Logic Units";
					cl.IS_TEMPLATE = (int)TemplateType.TATemplate;
					cl.Namespace = NS_BOROUGE;
					cl.Save();
					result.Add(cl);
				}
				EquipmentType cm = metaClass.GetOrCreateInstance(new Guid("68aa1708-ec54-4b9f-9b61-26ecb70fcda2")) as EquipmentType;
				if (cm != null)
				{
					cm.Name = "CM";
					cm.Description = "Cameras, CCTV";
					cm.IS_TEMPLATE = (int)TemplateType.TATemplate;
					cm.Namespace = NS_BOROUGE;
					cm.Save();
					result.Add(cm);
				}
				EquipmentType cn = metaClass.GetOrCreateInstance(new Guid("fb107610-18fc-42b5-ae00-a4b081d17fb2")) as EquipmentType;
				if (cn != null)
				{
					cn.Name = "CN";
					cn.Description = "Controllers";
					cn.IS_TEMPLATE = (int)TemplateType.TATemplate;
					cn.Namespace = NS_BOROUGE;
					cn.Save();
					result.Add(cn);
				}
				// Same steps; "CO" is a distinct code from the first group's "C1" and "C2" even
				// though the descriptions are close.
				EquipmentType co = metaClass.GetOrCreateInstance(new Guid("5607daf6-b31c-4855-8e6b-28d72aee9d13")) as EquipmentType;
				if (co != null)
				{
					co.Name = "CO";
					co.Description = "Compressors";
					co.IS_TEMPLATE = (int)TemplateType.TATemplate;
					co.Namespace = NS_BOROUGE;
					co.Save();
					result.Add(co);
				}
				EquipmentType cp = metaClass.GetOrCreateInstance(new Guid("0253485a-f12b-41c9-a140-f8d14cf22cc0")) as EquipmentType;
				if (cp != null)
				{
					cp.Name = "CP";
					cp.Description = "Panels & Boxes";
					cp.IS_TEMPLATE = (int)TemplateType.TATemplate;
					cp.Namespace = NS_BOROUGE;
					cp.Save();
					result.Add(cp);
				}
				EquipmentType cr = metaClass.GetOrCreateInstance(new Guid("af716b82-523c-4732-ad22-16a6dd643c73")) as EquipmentType;
				if (cr != null)
				{
					cr.Name = "CR";
					cr.Description = "Cranes";
					cr.IS_TEMPLATE = (int)TemplateType.TATemplate;
					cr.Namespace = NS_BOROUGE;
					cr.Save();
					result.Add(cr);
				}
				EquipmentType ct = metaClass.GetOrCreateInstance(new Guid("fc88b904-d58d-4969-8fb0-bcc924b44035")) as EquipmentType;
				if (ct != null)
				{
					ct.Name = "CT";
					ct.Description = "Cabinets, DCS";
					ct.IS_TEMPLATE = (int)TemplateType.TATemplate;
					ct.Namespace = NS_BOROUGE;
					ct.Save();
					result.Add(ct);
				}
				EquipmentType cu = metaClass.GetOrCreateInstance(new Guid("1b3dc49b-f720-407e-9e35-4a23ebcbfd67")) as EquipmentType;
				if (cu != null)
				{
					cu.Name = "CU";
					cu.Description = "Columns";
					cu.IS_TEMPLATE = (int)TemplateType.TATemplate;
					cu.Namespace = NS_BOROUGE;
					cu.Save();
					result.Add(cu);
				}
				// The trailing underscore is needed because C# forbids two locals with the same
				// name in one method scope. The stored code "CV" equals the earlier entry's; only
				// the Guid, the description and the namespace differ.
				EquipmentType cv_ = metaClass.GetOrCreateInstance(new Guid("5845bc81-698d-48d4-84a3-5a7397899fb3")) as EquipmentType;
				if (cv_ != null)
				{
					cv_.Name = "CV";
					cv_.Description = "Control Valve";
					cv_.IS_TEMPLATE = (int)TemplateType.TATemplate;
					cv_.Namespace = NS_BOROUGE;
					cv_.Save();
					result.Add(cv_);
				}
				EquipmentType cb = metaClass.GetOrCreateInstance(new Guid("5ff8dd64-8854-4046-abf0-9ec1a74bb836")) as EquipmentType;
				if (cb != null)
				{
					cb.Name = "CB";
					cb.Description = "Civil Buildings";
					cb.IS_TEMPLATE = (int)TemplateType.TATemplate;
					cb.Namespace = NS_BOROUGE;
					cb.Save();
					result.Add(cb);
				}
				EquipmentType cy = metaClass.GetOrCreateInstance(new Guid("a7fefe94-54bd-4ad2-a02a-7c116fc24e3b")) as EquipmentType;
				if (cy != null)
				{
					cy.Name = "CY";
					cy.Description = "Chimney Stack";
					cy.IS_TEMPLATE = (int)TemplateType.TATemplate;
					cy.Namespace = NS_BOROUGE;
					cy.Save();
					result.Add(cy);
				}
				EquipmentType da = metaClass.GetOrCreateInstance(new Guid("2547d1de-9ff2-4696-961e-a719451bd27f")) as EquipmentType;
				if (da != null)
				{
					da.Name = "DA";
					da.Description = "Dampers";
					da.IS_TEMPLATE = (int)TemplateType.TATemplate;
					da.Namespace = NS_BOROUGE;
					da.Save();
					result.Add(da);
				}
				EquipmentType dy = metaClass.GetOrCreateInstance(new Guid("a7d51d92-e1a3-4ab2-99be-ab78bd76206f")) as EquipmentType;
				if (dy != null)
				{
					dy.Name = "DY";
					dy.Description = "Dryers";
					dy.IS_TEMPLATE = (int)TemplateType.TATemplate;
					dy.Namespace = NS_BOROUGE;
					dy.Save();
					result.Add(dy);
				}
				EquipmentType eg = metaClass.GetOrCreateInstance(new Guid("4b0ea8c1-a807-47b4-87e6-7d9dcc59107a")) as EquipmentType;
				if (eg != null)
				{
					eg.Name = "EG";
					eg.Description = "Generators";
					eg.IS_TEMPLATE = (int)TemplateType.TATemplate;
					eg.Namespace = NS_BOROUGE;
					eg.Save();
					result.Add(eg);
				}
				EquipmentType el = metaClass.GetOrCreateInstance(new Guid("08807912-acd4-4f0f-ac87-e2b72e018a00")) as EquipmentType;
				if (el != null)
				{
					el.Name = "EL";
					el.Description = "Electrical, General";
					el.IS_TEMPLATE = (int)TemplateType.TATemplate;
					el.Namespace = NS_BOROUGE;
					el.Save();
					result.Add(el);
				}
				EquipmentType em = metaClass.GetOrCreateInstance(new Guid("b1d1b0a9-3ef4-4237-96e9-7ddba071f221")) as EquipmentType;
				if (em != null)
				{
					em.Name = "EM";
					em.Description = "Motors";
					em.IS_TEMPLATE = (int)TemplateType.TATemplate;
					em.Namespace = NS_BOROUGE;
					em.Save();
					result.Add(em);
				}
				EquipmentType er = metaClass.GetOrCreateInstance(new Guid("f8245330-345c-4e57-b868-bc15dcff35a7")) as EquipmentType;
				if (er != null)
				{
					er.Name = "ER";
					er.Description = "Evacuation Equipment";
					er.IS_TEMPLATE = (int)TemplateType.TATemplate;
					er.Namespace = NS_BOROUGE;
					er.Save();
					result.Add(er);
				}
				EquipmentType es = metaClass.GetOrCreateInstance(new Guid("dd6da5cc-b788-4d81-b298-830dd028703e")) as EquipmentType;
				if (es != null)
				{
					es.Name = "ES";
					es.Description = "Emergency Shutdown";
					es.IS_TEMPLATE = (int)TemplateType.TATemplate;
					es.Namespace = NS_BOROUGE;
					es.Save();
					result.Add(es);
				}
				EquipmentType fa = metaClass.GetOrCreateInstance(new Guid("0bac72aa-710f-4a59-9037-384990d56f19")) as EquipmentType;
				if (fa != null)
				{
					fa.Name = "FA";
					fa.Description = "Flame Arrestor";
					fa.IS_TEMPLATE = (int)TemplateType.TATemplate;
					fa.Namespace = NS_BOROUGE;
					fa.Save();
					result.Add(fa);
				}
				EquipmentType fc = metaClass.GetOrCreateInstance(new Guid("b7a6451a-9f5b-40e1-94c3-09f449447464")) as EquipmentType;
				if (fc != null)
				{
					fc.Name = "FC";
					fc.Description = "Converters";
					fc.IS_TEMPLATE = (int)TemplateType.TATemplate;
					fc.Namespace = NS_BOROUGE;
					fc.Save();
					result.Add(fc);
				}
				EquipmentType fe = metaClass.GetOrCreateInstance(new Guid("1ef1eefd-8fa8-44e6-bae1-ff4c41a56a53")) as EquipmentType;
				if (fe != null)
				{
					fe.Name = "FE";
					fe.Description = "Flares";
					fe.IS_TEMPLATE = (int)TemplateType.TATemplate;
					fe.Namespace = NS_BOROUGE;
					fe.Save();
					result.Add(fe);
				}
				EquipmentType ff = metaClass.GetOrCreateInstance(new Guid("9d44687b-dc19-46dc-81f2-612581c8e420")) as EquipmentType;
				if (ff != null)
				{
					ff.Name = "FF";
					ff.Description = "Firefighting Equipment";
					ff.IS_TEMPLATE = (int)TemplateType.TATemplate;
					ff.Namespace = NS_BOROUGE;
					ff.Save();
					result.Add(ff);
				}
				EquipmentType fg = metaClass.GetOrCreateInstance(new Guid("0aeca206-97cf-4820-b9ee-c3f6df02a741")) as EquipmentType;
				if (fg != null)
				{
					fg.Name = "FG";
					fg.Description = "Fire & Gas Detectors";
					fg.IS_TEMPLATE = (int)TemplateType.TATemplate;
					fg.Namespace = NS_BOROUGE;
					fg.Save();
					result.Add(fg);
				}
				// Named `fl_` for the same scope reason. Its code "FL" matches an entry of the
				// first group, which carries the other namespace.
				EquipmentType fl_ = metaClass.GetOrCreateInstance(new Guid("f56007d4-337b-4f2e-8c48-9cc8d0a5b781")) as EquipmentType;
				if (fl_ != null)
				{
					fl_.Name = "FL";
					fl_.Description = "Filters & Strainers";
					fl_.IS_TEMPLATE = (int)TemplateType.TATemplate;
					fl_.Namespace = NS_BOROUGE;
					fl_.Save();
					result.Add(fl_);
				}
				// Its Description text equals the one on the block above, so entries cannot be
				// told apart by description alone; the code and the Guid differ.
				EquipmentType fs = metaClass.GetOrCreateInstance(new Guid("d5084822-3006-442b-8017-6d129ecb3a66")) as EquipmentType;
				if (fs != null)
				{
					fs.Name = "FS";
					fs.Description = "Filters & Strainers";
					fs.IS_TEMPLATE = (int)TemplateType.TATemplate;
					fs.Namespace = NS_BOROUGE;
					fs.Save();
					result.Add(fs);
				}
				EquipmentType gb = metaClass.GetOrCreateInstance(new Guid("b20833a1-86a4-471a-978e-98fb8dd250e2")) as EquipmentType;
				if (gb != null)
				{
					gb.Name = "GB";
					gb.Description = "Drivers & Reducers";
					gb.IS_TEMPLATE = (int)TemplateType.TATemplate;
					gb.Namespace = NS_BOROUGE;
					gb.Save();
					result.Add(gb);
				}
				EquipmentType gt = metaClass.GetOrCreateInstance(new Guid("44cfa763-f3d3-4dcb-906e-1043d03c5e92")) as EquipmentType;
				if (gt != null)
				{
					gt.Name = "GT";
					gt.Description = "Gas Turbines";
					gt.IS_TEMPLATE = (int)TemplateType.TATemplate;
					gt.Namespace = NS_BOROUGE;
					gt.Save();
					result.Add(gt);
				}
				EquipmentType hb = metaClass.GetOrCreateInstance(new Guid("0e06546b-4a84-46a5-a08f-52f260d7af89")) as EquipmentType;
				if (hb != null)
				{
					hb.Name = "HB";
					hb.Description = "Heaters & Boilers";
					hb.IS_TEMPLATE = (int)TemplateType.TATemplate;
					hb.Namespace = NS_BOROUGE;
					hb.Save();
					result.Add(hb);
				}
				// Named `he_` because `he` is already declared in this method; the code "HE"
				// matches the first group's entry.
				EquipmentType he_ = metaClass.GetOrCreateInstance(new Guid("f7c5d8e1-72f7-4105-aea9-4eb5284ec7ee")) as EquipmentType;
				if (he_ != null)
				{
					he_.Name = "HE";
					he_.Description = "Heat Exchangers";
					he_.IS_TEMPLATE = (int)TemplateType.TATemplate;
					he_.Namespace = NS_BOROUGE;
					he_.Save();
					result.Add(he_);
				}
				// Named `hv_` for the same reason; the code "HV" matches the first group's entry,
				// which has a different description.
				EquipmentType hv_ = metaClass.GetOrCreateInstance(new Guid("5c9bd7fb-1f6f-423a-a338-07da572618e3")) as EquipmentType;
				if (hv_ != null)
				{
					hv_.Name = "HV";
					hv_.Description = "HVAC Equipment";
					hv_.IS_TEMPLATE = (int)TemplateType.TATemplate;
					hv_.Namespace = NS_BOROUGE;
					hv_.Save();
					result.Add(hv_);
				}
				// Named `in_` rather than reusing `@in`, which is already declared; the code "IN"
				// matches the first group's entry.
				EquipmentType in_ = metaClass.GetOrCreateInstance(new Guid("51ddec1d-52a8-4cb9-9d12-ee099eadc210")) as EquipmentType;
				if (in_ != null)
				{
					in_.Name = "IN";
					in_.Description = "Instruments, General";
					in_.IS_TEMPLATE = (int)TemplateType.TATemplate;
					in_.Namespace = NS_BOROUGE;
					in_.Save();
					result.Add(in_);
				}
				EquipmentType ip = metaClass.GetOrCreateInstance(new Guid("03ce241e-fe38-4504-a4fb-d7567abfe8cf")) as EquipmentType;
				if (ip != null)
				{
					ip.Name = "IP";
					ip.Description = "Input Devices";
					ip.IS_TEMPLATE = (int)TemplateType.TATemplate;
					ip.Namespace = NS_BOROUGE;
					ip.Save();
					result.Add(ip);
				}
				EquipmentType jb = metaClass.GetOrCreateInstance(new Guid("d87f0d8e-cb7e-48b9-8690-4534c147b061")) as EquipmentType;
				if (jb != null)
				{
					jb.Name = "JB";
					jb.Description = "Junction Boxes";
					jb.IS_TEMPLATE = (int)TemplateType.TATemplate;
					jb.Namespace = NS_BOROUGE;
					jb.Save();
					result.Add(jb);
				}
				EquipmentType lc = metaClass.GetOrCreateInstance(new Guid("da269c0a-5d85-42f2-ab9a-18354f659f03")) as EquipmentType;
				if (lc != null)
				{
					lc.Name = "LC";
					lc.Description = "Fire Suppression Equipment";
					lc.IS_TEMPLATE = (int)TemplateType.TATemplate;
					lc.Namespace = NS_BOROUGE;
					lc.Save();
					result.Add(lc);
				}
				// Same steps, with the second namespace.
				EquipmentType lf = metaClass.GetOrCreateInstance(new Guid("7e4e571b-9dcf-449e-bff2-36b2a0f22bc5")) as EquipmentType;
				if (lf != null)
				{
					lf.Name = "LF";
					lf.Description = "Lifting Equipment";
					lf.IS_TEMPLATE = (int)TemplateType.TATemplate;
					lf.Namespace = NS_BOROUGE;
					lf.Save();
					result.Add(lf);
				}
				EquipmentType lo = metaClass.GetOrCreateInstance(new Guid("6b20f759-3394-428e-863b-2b55c4660ae3")) as EquipmentType;
				if (lo != null)
				{
					lo.Name = "LO";
					lo.Description = "Instrumentation Loops";
					lo.IS_TEMPLATE = (int)TemplateType.TATemplate;
					lo.Namespace = NS_BOROUGE;
					lo.Save();
					result.Add(lo);
				}
				EquipmentType me = metaClass.GetOrCreateInstance(new Guid("e1b5be10-41b4-44dd-912c-d7c5cc5f31f7")) as EquipmentType;
				if (me != null)
				{
					me.Name = "ME";
					me.Description = "Mechanical, General";
					me.IS_TEMPLATE = (int)TemplateType.TATemplate;
					me.Namespace = NS_BOROUGE;
					me.Save();
					result.Add(me);
				}
				EquipmentType mi = metaClass.GetOrCreateInstance(new Guid("51517463-e582-4faa-9dfd-5a3c4b36339e")) as EquipmentType;
				if (mi != null)
				{
					mi.Name = "MI";
					mi.Description = "Mixers";
					mi.IS_TEMPLATE = (int)TemplateType.TATemplate;
					mi.Namespace = NS_BOROUGE;
					mi.Save();
					result.Add(mi);
				}
				EquipmentType rm = metaClass.GetOrCreateInstance(new Guid("1148906f-4cc1-4ef2-92f7-f3e340ef6e03")) as EquipmentType;
				if (rm != null)
				{
					rm.Name = "RM";
					rm.Description = "Rotating Miscellaneous";
					rm.IS_TEMPLATE = (int)TemplateType.TATemplate;
					rm.Namespace = NS_BOROUGE;
					rm.Save();
					result.Add(rm);
				}
				// Same steps; the list position of this entry depends only on how many earlier
				// blocks succeeded.
				EquipmentType mp = metaClass.GetOrCreateInstance(new Guid("0c0d8c90-b699-4cb9-b0f9-2e4ffc2d0b7a")) as EquipmentType;
				if (mp != null)
				{
					mp.Name = "MP";
					mp.Description = "Mobile Handling Equipment";
					mp.IS_TEMPLATE = (int)TemplateType.TATemplate;
					mp.Namespace = NS_BOROUGE;
					mp.Save();
					result.Add(mp);
				}
				EquipmentType mv = metaClass.GetOrCreateInstance(new Guid("20a33241-c7da-46d5-8510-419035b5f8f7")) as EquipmentType;
				if (mv != null)
				{
					mv.Name = "MV";
					mv.Description = "Manual Valve";
					mv.IS_TEMPLATE = (int)TemplateType.TATemplate;
					mv.Namespace = NS_BOROUGE;
					mv.Save();
					result.Add(mv);
				}
				EquipmentType no = metaClass.GetOrCreateInstance(new Guid("a7477396-30d5-4fc3-8c50-4b0721def398")) as EquipmentType;
				if (no != null)
				{
					no.Name = "NO";
					no.Description = "Nozzles";
					no.IS_TEMPLATE = (int)TemplateType.TATemplate;
					no.Namespace = NS_BOROUGE;
					no.Save();
					result.Add(no);
				}
				EquipmentType oh = metaClass.GetOrCreateInstance(new Guid("cfe2f85d-1e2a-41a9-9ac8-43b067857310")) as EquipmentType;
				if (oh != null)
				{
					oh.Name = "OH";
					oh.Description = "Miscellaneous - Others";
					oh.IS_TEMPLATE = (int)TemplateType.TATemplate;
					oh.Namespace = NS_BOROUGE;
					oh.Save();
					result.Add(oh);
				}
				EquipmentType pc = metaClass.GetOrCreateInstance(new Guid("f77db9ff-8302-46bd-b878-be70b0c350e8")) as EquipmentType;
				if (pc != null)
				{
					pc.Name = "PC";
					pc.Description = "Cables & Terminations";
					pc.IS_TEMPLATE = (int)TemplateType.TATemplate;
					pc.Namespace = NS_BOROUGE;
					pc.Save();
					result.Add(pc);
				}
				EquipmentType pe = metaClass.GetOrCreateInstance(new Guid("26fdabf9-ef55-4f63-9823-6f6bc84a765f")) as EquipmentType;
				if (pe != null)
				{
					pe.Name = "PE";
					pe.Description = "PSE";
					pe.IS_TEMPLATE = (int)TemplateType.TATemplate;
					pe.Namespace = NS_BOROUGE;
					pe.Save();
					result.Add(pe);
				}
				// Named `pi_` because `pi` is already declared; the code "PI" matches the first
				// group's entry.
				EquipmentType pi_ = metaClass.GetOrCreateInstance(new Guid("1f33a943-2274-42d8-b492-dc77288634d1")) as EquipmentType;
				if (pi_ != null)
				{
					pi_.Name = "PI";
					pi_.Description = "Piping, Flowline, General";
					pi_.IS_TEMPLATE = (int)TemplateType.TATemplate;
					pi_.Namespace = NS_BOROUGE;
					pi_.Save();
					result.Add(pi_);
				}
				EquipmentType pl = metaClass.GetOrCreateInstance(new Guid("16f69b90-a984-4b53-a61b-ddba0d007e61")) as EquipmentType;
				if (pl != null)
				{
					pl.Name = "PL";
					pl.Description = "Piping, Pipeline";
					pl.IS_TEMPLATE = (int)TemplateType.TATemplate;
					pl.Namespace = NS_BOROUGE;
					pl.Save();
					result.Add(pl);
				}
				EquipmentType pr = metaClass.GetOrCreateInstance(new Guid("51219686-5cf6-4022-9cb8-24f40d845aa4")) as EquipmentType;
				if (pr != null)
				{
					pr.Name = "PR";
					pr.Description = "Process Sensor";
					pr.IS_TEMPLATE = (int)TemplateType.TATemplate;
					pr.Namespace = NS_BOROUGE;
					pr.Save();
					result.Add(pr);
				}
				EquipmentType ps = metaClass.GetOrCreateInstance(new Guid("6bc95e7a-e867-497f-b1fa-d49abfd6e05c")) as EquipmentType;
				if (ps != null)
				{
					ps.Name = "PS";
					ps.Description = "PSV";
					ps.IS_TEMPLATE = (int)TemplateType.TATemplate;
					ps.Namespace = NS_BOROUGE;
					ps.Save();
					result.Add(ps);
				}
				EquipmentType pt = metaClass.GetOrCreateInstance(new Guid("7912f1e3-f0a3-4ded-82c2-d7a309209736")) as EquipmentType;
				if (pt != null)
				{
					pt.Name = "PT";
					pt.Description = "Power Transformers";
					pt.IS_TEMPLATE = (int)TemplateType.TATemplate;
					pt.Namespace = NS_BOROUGE;
					pt.Save();
					result.Add(pt);
				}
				EquipmentType pu = metaClass.GetOrCreateInstance(new Guid("9b18c662-707f-45b2-8761-984fe6160c75")) as EquipmentType;
				if (pu != null)
				{
					pu.Name = "PU";
					pu.Description = "Pumps";
					pu.IS_TEMPLATE = (int)TemplateType.TATemplate;
					pu.Namespace = NS_BOROUGE;
					pu.Save();
					result.Add(pu);
				}
				// Same steps, with the second namespace.
				EquipmentType re = metaClass.GetOrCreateInstance(new Guid("12b498ea-20fe-473e-865d-703eeea3a2f0")) as EquipmentType;
				if (re != null)
				{
					re.Name = "RE";
					re.Description = "Regulators";
					re.IS_TEMPLATE = (int)TemplateType.TATemplate;
					re.Namespace = NS_BOROUGE;
					re.Save();
					result.Add(re);
				}
				EquipmentType rp = metaClass.GetOrCreateInstance(new Guid("5e7efd74-1cc9-4a85-bac2-81de530da584")) as EquipmentType;
				if (rp != null)
				{
					rp.Name = "RP";
					rp.Description = "Reactor";
					rp.IS_TEMPLATE = (int)TemplateType.TATemplate;
					rp.Namespace = NS_BOROUGE;
					rp.Save();
					result.Add(rp);
				}
				// Named `ro_` because `ro` is already declared; the code "RO" matches the first
				// group's entry, with a different description.
				EquipmentType ro_ = metaClass.GetOrCreateInstance(new Guid("5c808a30-daac-4251-b847-215c42085555")) as EquipmentType;
				if (ro_ != null)
				{
					ro_.Name = "RO";
					ro_.Description = "Orifice Plates";
					ro_.IS_TEMPLATE = (int)TemplateType.TATemplate;
					ro_.Namespace = NS_BOROUGE;
					ro_.Save();
					result.Add(ro_);
				}
				EquipmentType se = metaClass.GetOrCreateInstance(new Guid("29a035e8-9e97-4dd6-af5b-9efdde80eb03")) as EquipmentType;
				if (se != null)
				{
					se.Name = "SE";
					se.Description = "Ejectors, Eductor";
					se.IS_TEMPLATE = (int)TemplateType.TATemplate;
					se.Namespace = NS_BOROUGE;
					se.Save();
					result.Add(se);
				}
				EquipmentType sg = metaClass.GetOrCreateInstance(new Guid("856e6dd4-65e7-428a-a6a5-697c4b91e58d")) as EquipmentType;
				if (sg != null)
				{
					sg.Name = "SG";
					sg.Description = "Switchgears / Switchboard";
					sg.IS_TEMPLATE = (int)TemplateType.TATemplate;
					sg.Namespace = NS_BOROUGE;
					sg.Save();
					result.Add(sg);
				}
				EquipmentType sm = metaClass.GetOrCreateInstance(new Guid("c50f5a1b-354e-4068-85d5-6628dd65f70a")) as EquipmentType;
				if (sm != null)
				{
					sm.Name = "SM";
					sm.Description = "Sump Tank";
					sm.IS_TEMPLATE = (int)TemplateType.TATemplate;
					sm.Namespace = NS_BOROUGE;
					sm.Save();
					result.Add(sm);
				}
				EquipmentType st = metaClass.GetOrCreateInstance(new Guid("9bd8ea19-1ce5-4f6c-80c4-89e0e50f2e31")) as EquipmentType;
				if (st != null)
				{
					st.Name = "ST";
					st.Description = "Steam Turbines";
					st.IS_TEMPLATE = (int)TemplateType.TATemplate;
					st.Namespace = NS_BOROUGE;
					st.Save();
					result.Add(st);
				}
				EquipmentType sx = metaClass.GetOrCreateInstance(new Guid("28fe7788-6d9e-4fe7-b873-34dd6bbaf149")) as EquipmentType;
				if (sx != null)
				{
					sx.Name = "SX";
					sx.Description = "Switches, Electrical";
					sx.IS_TEMPLATE = (int)TemplateType.TATemplate;
					sx.Namespace = NS_BOROUGE;
					sx.Save();
					result.Add(sx);
				}
				EquipmentType ta = metaClass.GetOrCreateInstance(new Guid("a4b7f91f-40f4-45f2-a2b7-f8a219b6c364")) as EquipmentType;
				if (ta != null)
				{
					ta.Name = "TA";
					ta.Description = "Storage Tanks";
					ta.IS_TEMPLATE = (int)TemplateType.TATemplate;
					ta.Namespace = NS_BOROUGE;
					ta.Save();
					result.Add(ta);
				}
				EquipmentType tc = metaClass.GetOrCreateInstance(new Guid("9c9951fa-7f5a-4019-b9a3-853055607b60")) as EquipmentType;
				if (tc != null)
				{
					tc.Name = "TC";
					tc.Description = "Telecom equipment";
					tc.IS_TEMPLATE = (int)TemplateType.TATemplate;
					tc.Namespace = NS_BOROUGE;
					tc.Save();
					result.Add(tc);
				}
				EquipmentType te = metaClass.GetOrCreateInstance(new Guid("3c14e91c-f0a1-4ff8-9bab-5d941e46f504")) as EquipmentType;
				if (te != null)
				{
					te.Name = "TE";
					te.Description = "Turbo-Expanders";
					te.IS_TEMPLATE = (int)TemplateType.TATemplate;
					te.Namespace = NS_BOROUGE;
					te.Save();
					result.Add(te);
				}
				EquipmentType tn = metaClass.GetOrCreateInstance(new Guid("88d3d772-f6ee-46bc-905c-e2424b85844e")) as EquipmentType;
				if (tn != null)
				{
					tn.Name = "TN";
					tn.Description = "Transducers";
					tn.IS_TEMPLATE = (int)TemplateType.TATemplate;
					tn.Namespace = NS_BOROUGE;
					tn.Save();
					result.Add(tn);
				}
				// Named `tr_` because `tr` is already declared; the code "TR" matches the first
				// group's entry.
				EquipmentType tr_ = metaClass.GetOrCreateInstance(new Guid("5676b220-a8c4-4466-9c22-d385a71fc15c")) as EquipmentType;
				if (tr_ != null)
				{
					tr_.Name = "TR";
					tr_.Description = "Transmitters";
					tr_.IS_TEMPLATE = (int)TemplateType.TATemplate;
					tr_.Namespace = NS_BOROUGE;
					tr_.Save();
					result.Add(tr_);
				}
				EquipmentType up = metaClass.GetOrCreateInstance(new Guid("f9228cec-0b11-47d4-9165-7d974e683570")) as EquipmentType;
				if (up != null)
				{
					up.Name = "UP";
					up.Description = "UPS and PWR Supplies";
					up.IS_TEMPLATE = (int)TemplateType.TATemplate;
					up.Namespace = NS_BOROUGE;
					up.Save();
					result.Add(up);
				}
				EquipmentType va = metaClass.GetOrCreateInstance(new Guid("59c4088f-456c-4a32-8734-59f0be25c72f")) as EquipmentType;
				if (va != null)
				{
					va.Name = "VA";
					va.Description = "Valves";
					va.IS_TEMPLATE = (int)TemplateType.TATemplate;
					va.Namespace = NS_BOROUGE;
					va.Save();
					result.Add(va);
				}
				// Named `ve_` because `ve` is already declared; the code "VE" matches the first
				// group's entry.
				EquipmentType ve_ = metaClass.GetOrCreateInstance(new Guid("7aa0b91a-f1d3-499b-b117-3af6c35cc08a")) as EquipmentType;
				if (ve_ != null)
				{
					ve_.Name = "VE";
					ve_.Description = "Vessels";
					ve_.IS_TEMPLATE = (int)TemplateType.TATemplate;
					ve_.Namespace = NS_BOROUGE;
					ve_.Save();
					result.Add(ve_);
				}
				// Last block. A new entry must follow the same four assignments, then Save and
				// Add, and needs its own Guid literal, since each block's fixed Guid is what makes
				// repeated runs address the same identity.
				EquipmentType xr = metaClass.GetOrCreateInstance(new Guid("b23587bf-0338-4fb4-be72-336809fd8d02")) as EquipmentType;
				if (xr != null)
				{
					xr.Name = "XR";
					xr.Description = "Transformers";
					xr.IS_TEMPLATE = (int)TemplateType.TATemplate;
					xr.Namespace = NS_BOROUGE;
					xr.Save();
					result.Add(xr);
				}
			}
			// Returns the entries in block order, first group then second, with no gap where a
			// block was skipped. When every block succeeds the count is 107; when the meta class
			// is missing it is zero.
			return result;
		}
	}

}
