/*
 * Wraps each JSON object of a DalvaVo import in an item that answers field lookups by target name.
 * Each concrete class reports the meta proxy it feeds and builds its external key from one JSON
 * property plus the "Project" property through ConcatProjectIDAndKey. In TryGetValue it either
 * renames a target name to a JSON property or computes the value, and otherwise falls back to the
 * base lookup. DataIsValid is shared by all items and rejects an item whose key is null, empty or
 * lacks DalvavoBaseProxy.TA_SEP. Every item keeps the root it was built with, and a null root
 * throws in the constructor.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using CYVIVEX.Interface;
using CYVIVEX.Json;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.Interface.JSON
{
   /// <summary>
   /// Inherits the document item's FILEPATH key and its "KEY" handling. Only the proxy name and the
   /// LK_WORKORDER mapping differ.
   /// </summary>
   public class PreparationDocumentJsonDynamicItem : DocumentJsonDynamicItem
   {
      public PreparationDocumentJsonDynamicItem(JObject content, DalvavoJsonDynamicRoot root) : base(content, root)
      {
      }

      /// <summary>
      /// The name is a constant, so the emptiness check always succeeds and the method always
      /// returns true.
      /// </summary>
      public override Boolean TryGetMetaProxyName(out String name)
      {
         name = "PX_PREPARATION_DOCUMENT";
         return !String.IsNullOrEmpty(name);
      }

      /// <inheritdoc/>
      public override Boolean TryGetValue(String name, out object value)
      {
         // A null or empty name skips the mapping and goes straight to the inherited lookup.
         if (!(String.IsNullOrEmpty(name)))
         {
            if (name.Equals("LK_WORKORDER", StringComparison.OrdinalIgnoreCase))
            {
               // Here base is DocumentJsonDynamicItem, so the lookup of "Workorder" first passes
               // its "KEY" check, which does not match, and then reaches the plain JSON lookup.
               return base.TryGetValue("Workorder", out value);
            }
         }
         // All other names, "KEY" included, are handled by the document item, so KEY still yields
         // the FILEPATH-based key.
         return base.TryGetValue(name, out value);
      }
   }

   /// <summary>
   /// Item for document records. Its key is project-scoped from the FILEPATH property, and "KEY" is
   /// answered with that key.
   /// </summary>
   public class DocumentJsonDynamicItem : DalvavoJsonDynamicItem
   {
      public DocumentJsonDynamicItem(JObject content, DalvavoJsonDynamicRoot root) : base(content, root)
      {
      }

      /// <summary>
      /// With "Project" = "P1" and FILEPATH present, the result is CreateTurnaroundKey("P1",
      /// &lt;FILEPATH&gt;). Without a project it is the raw path, and without a path it is null.
      /// </summary>
      protected override string GetExternalPrimaryKeyValue()
      {
         return base.ConcatProjectIDAndKey("FILEPATH");
      }

      public override Boolean TryGetMetaProxyName(out String name)
      {
         name = "PX_MATAP_DOCUMENT";
         return !String.IsNullOrEmpty(name);
      }

      /// <inheritdoc/>
      public override Boolean TryGetValue(String name, out object value)
      {
         if (!(String.IsNullOrEmpty(name)))
         {
            // The name is matched case-insensitively, and the JSON's own KEY property, if any, is
            // never read.
            if (name.Equals("KEY", StringComparison.OrdinalIgnoreCase))
            {
               // Returns true even when the key is null because FILEPATH is missing. Such an item
               // is rejected later, by DataIsValid.
               value = this.GetExternalPrimaryKeyValue();
               return true;
            }
         }
         return base.TryGetValue(name, out value);
      }
   }

   /// <summary>
   /// Item for equipment groups, keyed by the EQUIPMENT_GROUP property. "ID" is answered with the
   /// project-scoped key.
   /// </summary>
   public class EquipmentGroupJsonDynamicItem : DalvavoJsonDynamicItem
   {
      public EquipmentGroupJsonDynamicItem(JObject content, DalvavoJsonDynamicRoot root) : base(content, root)
      {
      }

      /// <inheritdoc/>
      protected override string GetExternalPrimaryKeyValue()
      {
         return base.ConcatProjectIDAndKey("EQUIPMENT_GROUP");
      }

      /// <inheritdoc/>
      public override bool TryGetValue(string name, out object value)
      {
         if (!(String.IsNullOrEmpty(name)))
         {
            if (name.Equals("ID", StringComparison.OrdinalIgnoreCase))
            {
               // Returns true even if the key is null, so success here does not prove that a value
               // exists.
               value = this.GetExternalPrimaryKeyValue();
               return true;
            }
         }
         return base.TryGetValue(name, out value);
      }

      /// <summary>
      /// Always succeeds, because the name is fixed.
      /// </summary>
      public override bool TryGetMetaProxyName(out string name)
      {
         name = "PX_EQUIPMENT_GROUP";
         return true;
      }
   }

   /// <summary>
   /// Same pattern as the equipment group item, keyed by the EQUIPMENT_TYPE property.
   /// </summary>
   public class EquipmentTypeJsonDynamicItem : DalvavoJsonDynamicItem
   {
      public EquipmentTypeJsonDynamicItem(JObject content, DalvavoJsonDynamicRoot root) : base(content, root)
      {
      }

      /// <inheritdoc/>
      protected override string GetExternalPrimaryKeyValue()
      {
         return base.ConcatProjectIDAndKey("EQUIPMENT_TYPE");
      }

      /// <inheritdoc/>
      public override bool TryGetValue(string name, out object value)
      {
         if (!(String.IsNullOrEmpty(name)))
         {
            //Overwrite the value
            if (name.Equals("ID", StringComparison.OrdinalIgnoreCase))
            {
               // Any raw ID in the JSON is hidden behind the computed key.
               value = this.GetExternalPrimaryKeyValue();
               return true;
            }
         }
         return base.TryGetValue(name, out value);
      }

      public override bool TryGetMetaProxyName(out string name)
      {
         name = "PX_EQUIPMENT_TYPE";
         return true;
      }
   }

   /// <summary>
   /// Item for users, keyed by the DesktopLogin property. Besides the key, it renames the two login
   /// fields and converts four rights fields from their text labels to the integer values of the
   /// matching enums.
   /// </summary>
   public class UserJsonDynamicItem : DalvavoJsonDynamicItem
   {

      public UserJsonDynamicItem(JObject content, DalvavoJsonDynamicRoot root) : base(content, root)
      {
      }

      /// <inheritdoc/>
      protected override string GetExternalPrimaryKeyValue()
      {
         return base.ConcatProjectIDAndKey("DesktopLogin");
      }

      /// <inheritdoc/>
      public override bool TryGetValue(string name, out object value)
      {
         if (!(String.IsNullOrEmpty(name)))
         {
            //Overwrite the value
            if (name.Equals("ID", StringComparison.OrdinalIgnoreCase))
            {
               // As in the other items, this returns true even when DesktopLogin is missing and
               // the key is null.
               value = this.GetExternalPrimaryKeyValue();
               return true;
            }

            //These are filled plain - no change by DalvaVo
            if (name.Equals("DESKTOP_LOGIN", StringComparison.OrdinalIgnoreCase))
            {
               return base.TryGetValue("DesktopLogin", out value);
            }

            if (name.Equals("MOBILE_LOGIN", StringComparison.OrdinalIgnoreCase))
            {
               return base.TryGetValue("MobileLogin", out value);
            }

            //Work through the right columns
            if (name.Equals("REPORTING_USERRIGHTS", StringComparison.OrdinalIgnoreCase) &&
                this.TryGetValue("ReportingUserrights", out string reportingRights))
            {
               //Re-calculate the value
               if (reportingRights.Equals("Company Restrictive Reporting Right", StringComparison.OrdinalIgnoreCase))
               {
                  // The label is read through the string-typed TryGetValue overload and compared
                  // case-insensitively, so "read right" gives (int)ReportingUserRights.Read. A
                  // label that matches none of the four branches, or a missing property, leaves
                  // this block and ends in base.TryGetValue with the original name.
                  value = (int)ReportingUserRights.CompanyRestrictive;
                  return true;
               }
               if (reportingRights.Equals("No rights", StringComparison.OrdinalIgnoreCase))
               {
                  value = (int)ReportingUserRights.NoRight;
                  return true;
               }
               if (reportingRights.Equals("General Progress Reporting Right", StringComparison.OrdinalIgnoreCase))
               {
                  value = (int)ReportingUserRights.Progress;
                  return true;
               }
               if (reportingRights.Equals("Read Right", StringComparison.OrdinalIgnoreCase))
               {
                  value = (int)ReportingUserRights.Read;
                  return true;
               }
            }//<if ... REPORTING_USERRIGHTS

            // Because of the &&, the rights text is read only when the target name matches. Five
            // punch point labels are known, and "No rights" maps to PunchPointUserRights.NoRight.
            if (name.Equals("PUNCHPOINT_USERRIGHTS", StringComparison.OrdinalIgnoreCase) &&
                this.TryGetValue("PunchpointUserrights", out string punchpointRights))
            {
               //Re-calculate the value
               if (punchpointRights.Equals("Create Punchpoint", StringComparison.OrdinalIgnoreCase))
               {
                  value = (int)PunchPointUserRights.CreatePunchpoint;
                  return true;
               }
               if (punchpointRights.Equals("No rights", StringComparison.OrdinalIgnoreCase))
               {
                  value = (int)PunchPointUserRights.NoRight;
                  return true;
               }
               if (punchpointRights.Equals("Issue Punchpoint", StringComparison.OrdinalIgnoreCase))
               {
                  value = (int)PunchPointUserRights.IssuePunchpoint;
                  return true;
               }
               if (punchpointRights.Equals("Resolve Punchpoint", StringComparison.OrdinalIgnoreCase))
               {
                  value = (int)PunchPointUserRights.ResolvePunchpoint;
                  return true;
               }
               if (punchpointRights.Equals("Accept Punchpoint", StringComparison.OrdinalIgnoreCase))
               {
                  value = (int)PunchPointUserRights.AcceptPunchpoint;
                  return true;
               }
            }

            // Five scope change labels are converted. Any other text falls through to the base
            // lookup.
            if (name.Equals("SCOPECHANGE_USERRIGHTS", StringComparison.OrdinalIgnoreCase) &&
                this.TryGetValue("ScopechangeUserrights", out string scopeChangeRights))
            {
               //Re-calculate the value
               if (scopeChangeRights.Equals("No rights", StringComparison.OrdinalIgnoreCase))
               {
                  value = (int)ScopeChangeUserRights.NoRight;
                  return true;
               }

               if (scopeChangeRights.Equals("Issue Scopechange", StringComparison.OrdinalIgnoreCase))
               {
                  value = (int)ScopeChangeUserRights.Issue;
                  return true;
               }

               if (scopeChangeRights.Equals("Create Scopechange", StringComparison.OrdinalIgnoreCase))
               {
                  value = (int)ScopeChangeUserRights.Create;
                  return true;
               }

               if (scopeChangeRights.Equals("Technical Approve Scopechange", StringComparison.OrdinalIgnoreCase))
               {
                  value = (int)ScopeChangeUserRights.TechnicalApprove;
                  return true;
               }

               if (scopeChangeRights.Equals("Financial Approve Scopechange", StringComparison.OrdinalIgnoreCase))
               {
                  value = (int)ScopeChangeUserRights.FinancialApprove;
                  return true;
               }
            }

            // The superuser labels differ from the others: "No superuser rights" rather than "No
            // rights", so a plain "No rights" here is not converted.
            if (name.Equals("SUPERUSER_USERRIGHTS", StringComparison.OrdinalIgnoreCase) &&
                this.TryGetValue("SuperuserUserrights", out string superuserRights))
            {
               //Re-calculate the value
               if (superuserRights.Equals("No superuser rights", StringComparison.OrdinalIgnoreCase))
               { 
                  value = (int)SuperUserUserRights.NoSuperUser;
                  return true;
               }

               if (superuserRights.Equals("Contractor Superuser", StringComparison.OrdinalIgnoreCase))
               { 
                  value = (int)SuperUserUserRights.Contractor;
                  return true;              
               }

               if (superuserRights.Equals("Operator Superuser", StringComparison.OrdinalIgnoreCase))
               {
                  value = (int)SuperUserUserRights.Operator;
                  return true;
               }

               if (superuserRights.Equals("Supersuperuser", StringComparison.OrdinalIgnoreCase))
               {
                  value = (int)SuperUserUserRights.SuperSuperUser;
                  return true;
               }
            }
         }

         // Reached for unmatched names and for rights labels no branch knows. The base lookup then
         // runs with the target name, e.g. REPORTING_USERRIGHTS, not with the JSON property the
         // label came from.
         return base.TryGetValue(name, out value);
      }


      /// <summary>
      /// Always true.
      /// </summary>
      public override bool TryGetMetaProxyName(out string name)
      {
         name = "PX_USER";
         return true;
      }
   }


   /// <summary>
   /// Item for subsystems, keyed by the SUBSYSTEM property. PX_DESCR is read from
   /// SUBSYSTEMDESCRIPTION.
   /// </summary>
   public class SubSystemJsonDynamicItem : DalvavoJsonDynamicItem
   {
      public SubSystemJsonDynamicItem(JObject content, DalvavoJsonDynamicRoot root) : base(content, root)
      {
      }

      /// <inheritdoc/>
      protected override string GetExternalPrimaryKeyValue()
      {
         return base.ConcatProjectIDAndKey("SUBSYSTEM");
      }

      public override bool TryGetValue(string name, out object value)
      {
         if (!(String.IsNullOrEmpty(name)))
         {
            if (name.Equals("ID", StringComparison.OrdinalIgnoreCase))
            {
               value = this.GetExternalPrimaryKeyValue();
               return true;
            }
            //This piece is necessary to avoid a ckeck failure inside zzz_tbl_fct_check_post_import because the x_pk is used in object computation that generates an EXCEPTION
            //so the warning message says X_PK looks wrong, containing 2x ~
            if (name.Equals("PX_DESCR", StringComparison.OrdinalIgnoreCase))
            {
               // Returns whatever the base finds for SUBSYSTEMDESCRIPTION, including false when it
               // is absent. PX_DESCR itself is then not looked up.
               return base.TryGetValue("SUBSYSTEMDESCRIPTION", out value);
            }
         }
         return base.TryGetValue(name, out value);
      }

      public override bool TryGetMetaProxyName(out string name)
      {
         name = "PX_SUBSYSTEM";
         return true;
      }
   }

   /// <summary>
   /// Item for main systems, keyed by the SYSTEM property, reporting the proxy name PX_MAIN_SYSTEM.
   /// </summary>
   public class SystemJsonDynamicItem : DalvavoJsonDynamicItem
   {
      public SystemJsonDynamicItem(JObject content, DalvavoJsonDynamicRoot root) : base(content, root)
      {
      }

      /// <inheritdoc/>
      protected override string GetExternalPrimaryKeyValue()
      {
         return base.ConcatProjectIDAndKey("SYSTEM");
      }

      public override bool TryGetValue(string name, out object value)
      {
         if (!(String.IsNullOrEmpty(name)))
         {
            //Overwrite the value
            if (name.Equals("ID", StringComparison.OrdinalIgnoreCase))
            {
               value = this.GetExternalPrimaryKeyValue();
               return true;
            }
            //This piece is necessary to avoid a ckeck failure inside zzz_tbl_fct_check_post_import because the x_pk is used in object computation that generates an EXCEPTION
            //so the warning message says X_PK looks wrong, containing 2x ~
            if (name.Equals("PX_DESCR", StringComparison.OrdinalIgnoreCase))
            {
               // As in the subsystem item, PX_DESCR comes from SYSTEMDESCRIPTION, with no fallback
               // to a PX_DESCR property.
               return base.TryGetValue("SYSTEMDESCRIPTION", out value);
            }
         }

         return base.TryGetValue(name, out value);
      }
      public override bool TryGetMetaProxyName(out string name)
      {
         name = "PX_MAIN_SYSTEM";
         return true;
      }
   }

   /// <summary>
   /// Item for material rows. Its key combines the project-scoped OPERATIONID with MATERIALNR, and
   /// most target names are plain renames of JSON properties.
   /// </summary>
   public class MaterialJsonDynamicItem : DalvavoJsonDynamicItem
   {
      public MaterialJsonDynamicItem(JObject content, DalvavoJsonDynamicRoot root) : base(content, root)
      {
      }

      /// <inheritdoc/>
      protected override string GetExternalPrimaryKeyValue()
      {
         // A project-scoped operation key K and MATERIALNR "4711" give "K|4711". Without a string
         // MATERIALNR the key is just K.
         String key = base.ConcatProjectIDAndKey("OPERATIONID");

         //just to not crash in case of we do not receive MATERIALNR in json
         if (base.TryGetValue("MATERIALNR", out object materialNumber) && materialNumber is String)
            key += '|' + (String)materialNumber;

         // If OPERATIONID is missing, key is null, and C# concatenation treats null as empty. The
         // result is then "|4711", not null.
         return key;
      }

      public override Boolean TryGetValue(String name, out object value)
      {
         if (!(String.IsNullOrEmpty(name)))
         {
            //Overwrite the value
            if (name.Equals("ID", StringComparison.OrdinalIgnoreCase))
            {
               // Returns true even when the key is null.
               value = this.GetExternalPrimaryKeyValue();
               return true;
            }

            // This and the following branches only rename. Each reads one JSON property through
            // the base lookup and returns its result unchanged, so a missing property yields false
            // rather than a lookup of the target name.
            if (name.Equals("MATERIAL_NUMBER", StringComparison.OrdinalIgnoreCase))
            {
               return base.TryGetValue("MATERIALNR", out value);
            }

            if (name.Equals("MATERIAL_DESCRIPTION", StringComparison.OrdinalIgnoreCase))
            {
               return base.TryGetValue("MaterialDescr", out value);
            }

            if (name.Equals("ITEM_CATEGORY", StringComparison.OrdinalIgnoreCase))
            {
               return base.TryGetValue("ITEMCATEGORY", out value);
            }

            if (name.Equals("LK_OPERATION_NUMBER", StringComparison.OrdinalIgnoreCase))
            {
               return base.TryGetValue("OPERTAIONNR", out value);
            }

            if (name.Equals("REQUIREMENT_QUANTITY", StringComparison.OrdinalIgnoreCase))
            {
               return base.TryGetValue("QUANTITY", out value);
            }

            if (name.Equals("BASE_UNIT_OF_MEASURE", StringComparison.OrdinalIgnoreCase))
            {
               return base.TryGetValue("UNIT", out value);
            }

            if (name.Equals("ITEM_NUMBER", StringComparison.OrdinalIgnoreCase))
            {
               return base.TryGetValue("BOMITEMNR", out value);
            }

            // SHORTTEXT is filled from RESERVATIONSTATUS, not from a text property.
            if (name.Equals("SHORTTEXT", StringComparison.OrdinalIgnoreCase))
            {
               return base.TryGetValue("RESERVATIONSTATUS", out value);
            }
         }
         return base.TryGetValue(name, out value);
      }

      public override bool TryGetMetaProxyName(out string name)
      {
         name = "PX_MATERIAL";
         return true;
      }
   }

   /// <summary>
   /// Item for companies, keyed by the COMPANYCODE property.
   /// </summary>
   public class CompanyJsonDynamicItem : DalvavoJsonDynamicItem
   {
      public CompanyJsonDynamicItem(JObject content, DalvavoJsonDynamicRoot root) : base(content, root)
      {
      }

      /// <inheritdoc/>
      protected override string GetExternalPrimaryKeyValue()
      {
         return base.ConcatProjectIDAndKey("COMPANYCODE");
      }

      /// <inheritdoc/>
      public override bool TryGetValue(string name, out object value)
      {
         if (!(String.IsNullOrEmpty(name)))
         {
            //Overwrite the value
            if (name.Equals("ID", StringComparison.OrdinalIgnoreCase))
            {
               value = this.GetExternalPrimaryKeyValue();
               return true;
            }
         }
         return base.TryGetValue(name, out value);
      }
      public override bool TryGetMetaProxyName(out string name)
      {
         name = "PX_COMPANY";
         return true;
      }
   }

   /// <summary>
   /// Item for equipment, keyed by the EQUIPMENTID property.
   /// </summary>
   public class EquipmentJsonDynamicItem : DalvavoJsonDynamicItem
   {
      public EquipmentJsonDynamicItem(JObject content, DalvavoJsonDynamicRoot root) : base(content, root)
      {
      }

      protected override string GetExternalPrimaryKeyValue()
      {
         return base.ConcatProjectIDAndKey("EQUIPMENTID");
      }

      public override bool TryGetValue(string name, out object value)
      {
         if (!(String.IsNullOrEmpty(name)))
         {
            //Overwrite the value
            if (name.Equals("ID", StringComparison.OrdinalIgnoreCase))
            {
               value = this.GetExternalPrimaryKeyValue();
               return true;
            }

            //Handle specialties
            if (name.Equals("EQUIPMENT_TYPE", StringComparison.OrdinalIgnoreCase))
            {
               // Type and group are returned as they stand in the JSON. No project prefix is added
               // here, unlike the ID keys that the type and group items build.
               return base.TryGetValue("EQUIPMENTTYPE", out value);
            }
            if (name.Equals("EQUIPMENT_GROUP", StringComparison.OrdinalIgnoreCase))
            {
               return base.TryGetValue("EQUIPMENTGROUP", out value);
            }
         }
         return base.TryGetValue(name, out value);
      }

      public override bool TryGetMetaProxyName(out string name)
      {
         name = "PX_EQUIPMENT";
         return true;
      }
   }

   /// <summary>
   /// Common base for DalvaVo JSON items: builds project-scoped keys and passes the root to every
   /// item.
   /// </summary>
   public abstract class DalvavoJsonDynamicItem : JsonDynamicItem
   {
      /// <summary>
      /// Set once by the constructor and never null afterwards, since the constructor rejects null.
      /// </summary>
      protected DalvavoJsonDynamicRoot Root { get; private set; }

      public DalvavoJsonDynamicItem(JObject content, DalvavoJsonDynamicRoot root) : base(content)
      {
         this.Root = root ?? throw new ArgumentNullException(nameof(root));
      }

      /// <inheritdoc/>
      public abstract override bool TryGetMetaProxyName(out string name);

      /// <summary>
      /// Returns the external primary key of the item.
      /// </summary>
      protected abstract string GetExternalPrimaryKeyValue();

      /// <inheritdoc/>
      public override bool DataIsValid()
      {
         // Validity rests on the key alone: it must exist, be non-empty and contain
         // DalvavoBaseProxy.TA_SEP. A key built without a project ID is the raw field value, and
         // it passes only if that value itself contains the separator.
         String s = GetExternalPrimaryKeyValue();
         return !(String.IsNullOrEmpty(s)) &&
                (s.Contains(DalvavoBaseProxy.TA_SEP));
      }

      #region Value/Item access

      /// <summary>
      /// Overwrite this method to define how the "concatenated key" (e.g. "PROJECTID~SYSTEM") shall be generated.
      /// </summary>
      protected virtual string ConcatProjectIDAndKey(String key, String projectKey = "Project")
      {
         // Uses base.TryGetValue, the plain JSON lookup, so subclass overrides such as "ID" cannot
         // recurse into this method. The field must come back as a non-empty string, otherwise the
         // result is null. {"SYSTEM":"S1","Project":"P7"} gives CreateTurnaroundKey("P7","S1"),
         // and {"SYSTEM":"S1"} gives "S1".
         if ((base.TryGetValue(key, out object o)) &&
             (o is String s) && (!(String.IsNullOrEmpty(s))))
         {
            //The concat key. Add the project ID if possible
            if ((base.TryGetValue(projectKey, out object p)) &&
                (p is String pid) && (!(String.IsNullOrEmpty(pid))))
            {
               return DalvavoBaseProxy.CreateTurnaroundKey(pid, s);
            }//<if ... concat the found project ID

            //return the simple value
            return s;
         }//<if... the import result is valid

         return null;
      }

      /// <summary>
      /// Try to get the value of the given item as <see cref="DateTime"/> value.
      /// </summary>
      /// <param name="name">Name of the searched item</param>
      /// <param name="value">Result</param>
      /// <returns>True if the item is set correctly, false otherwise.</returns>
      protected Boolean TryGetDateTimeValue(String name, out System.DateTime value)
      {
         // Callers get default(DateTime) whenever this returns false.
         value = default;

         //Getting the value may cause a JArray exception if the value is empty.
         //So just not get the item
         Boolean success = base.TryGetValue(name, out object o);
         if (success)
         {
            // The string is parsed with DateTime.TryParse under the current culture, so the same
            // text can parse differently under other culture settings.
            if (o is String s && DateTime.TryParse(s, out DateTime result))
            {
               value = result;
               return true;
            }
         }

         //Handle the OADate case seems to appear sometime
         if (success && o is double dbl)
         {
            // A number is read as an OLE Automation date: whole days count from the OLE base date
            // and the fraction is the time of day, so x.5 is noon. FromOADate throws
            // ArgumentException for values outside its range. A string that fails to parse is not
            // a double, so it ends in false.
            value = DateTime.FromOADate(dbl);
            return true;
         }

         //Alle was crap...
         return false;
      }

      #endregion

   }//Class DynamicItem

}//Namespace
