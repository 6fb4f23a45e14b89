/*
 * Supplies a fixed set of Guid identifiers from one static class, each exposed as a get-only
 * static property whose expression body parses a literal string into a new Guid on every read.
 * Nothing is stored between reads except NAME_METAPROPERTY_UID, a static field parsed once when
 * the class is initialized. The members share no other state and need no call order; a caller just
 * reads the property it needs. Prefixes such as DALVAVO_, REF_, REF_PX_, PX_, SYSCLS_ and MROCLS_
 * only group entries by name, and entries with similar suffixes under different prefixes hold
 * different values.
 */
using System;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// Being static, the class cannot be instantiated or inherited, so every access goes through
    /// the type name, as in GuidUtility.DALVAVO_MODULE_UID. These are properties, not constants
    /// (Guid cannot be const), so none of them can appear as a constant case label, an attribute
    /// argument or a default parameter value. Callers compare with == or Equals, or use the
    /// returned value as a dictionary key.
    /// </summary>
    public static class GuidUtility
    {
        /// <summary>
        /// The getter runs new Guid(string) on every read, so each access parses the text again and
        /// returns a fresh struct copy. Two reads still compare equal because Guid equality is by
        /// value. A malformed literal compiles fine but throws FormatException only when that
        /// property is first read. In a tight loop, copying the property into a local once avoids
        /// repeated parsing.
        /// </summary>
        public static Guid DALVAVO_MODULE_UID => new Guid("8109FC63-FF31-4FE4-965F-7B6185F2324B");
        /// <summary>
        /// Hex digits parse case-insensitively, so this lowercase literal and the uppercase one
        /// above are read the same way. ToString() writes lowercase, so
        /// DALVAVO_MODULE_UID.ToString() does not match the uppercase text of its own literal in an
        /// ordinal string comparison. Comparing Guid values avoids that mismatch.
        /// </summary>
        public static Guid DALVAVO_BASECLASS_UID => new Guid("c36b7706-22d4-4625-9adc-594a0909351e");
        public static Guid DALVAVO_ACTIVITY_CODE_UID => new Guid("fbe1d255-b8bc-4d04-9ddf-11f5c984eee7");
        public static Guid DALVAVO_DYNAMIC_OBJECT_UID => new Guid("b20c1e21-269e-416b-821a-e3c59101f998");
        public static Guid DALVAVO_COMMISSIONING_CODE_UID => new Guid("764a2653-f7d7-4c87-9945-d62e93e785c4");
        public static Guid DALVAVO_COMMISSIONING_TASK_INSPECTION_UID => new Guid("74195feb-be6f-49ce-a955-250e81d18fe2");
        public static Guid DALVAVO_COMMISSIONING_WORKPACKAGE_UID => new Guid("0dd19716-1733-4716-8c84-8c73c0abe10e");
        public static Guid DALVAVO_DELIVERY_UID => new Guid("023ed162-d89e-41b1-89ed-704a0276cfa9");
        public static Guid DALVAVO_EQUIPMENT_UID => new Guid("4a818e12-4e42-45e7-8124-59105accf107");
        public static Guid DALVAVO_JOB_ITEM_UID => new Guid("630ed5bd-7122-4d26-8415-209fc9e45bd4");
        public static Guid DALVAVO_JOB_TYPE_UID => new Guid("5a6f04f0-5cd3-48a4-b911-e2b25fd247bf");
        public static Guid DALVAVO_MATERIAL_UID => new Guid("a14bf742-c7a8-4b2d-8ac9-b3f67e3c547a");
        public static Guid DALVAVO_NOTIFICATION_UID => new Guid("54df0dbd-073a-4cab-9cbd-a8718ea81bfb");
        public static Guid DALVAVO_OPERATION_UID => new Guid("c62129aa-067a-4653-8e94-1f7780bc2ae5");
        public static Guid DALVAVO_PUNCHPOINT_UID => new Guid("f05773aa-c89c-42d9-b92a-09947877d580");
        /// <summary>
        /// The four lettered variants each hold their own value, distinct from
        /// DALVAVO_PUNCHPOINT_UID above and from one another. Code that must match any of them has
        /// to test each property separately.
        /// </summary>
        public static Guid DALVAVO_PUNCHPOINT_A_UID => new Guid("59d229e3-58cc-4b7f-84fc-339ee855c6ed");
        public static Guid DALVAVO_PUNCHPOINT_B_UID => new Guid("fe199320-276b-45a3-891b-42d179374c5a");
        public static Guid DALVAVO_PUNCHPOINT_C_UID => new Guid("f5ceb2dd-9af8-441d-a708-edab394bcaf1");
        public static Guid DALVAVO_PUNCHPOINT_D_UID => new Guid("62cd19c7-9f1d-4503-a78e-fbf5f2d7ff13");
        public static Guid DALVAVO_TRANSPORT_STATION_UID => new Guid("760615c4-ef65-4576-8e6e-64495a80710e");
        public static Guid DALVAVO_WORKORDER_UID => new Guid("b58e00bd-a160-45b8-aa88-d3009480d2b0");
        public static Guid DALVAVO_ENGINEERING_OBJECT_UID => new Guid("10ab7527-91c1-4f3d-98ed-1301934afe61");
        public static Guid DALVAVO_QRF_ITEM_UID => new Guid("42a342d9-dc60-4f11-b428-9aa9142cf2c7");
        public static Guid DALVAVO_QRF_SHEET_UID => new Guid("749599f6-07ac-4860-9c61-b21f0b123575");
        public static Guid DALVAVO_QRF_TEMPLATE_UID => new Guid("c8cc69da-7bd7-43be-84c2-5c4649e3b5e5");
        public static Guid DALVAVO_FUNCTIONALITY_UID => new Guid("c489cd40-924a-4a5c-ac8b-2aa00fe45155");
        public static Guid DALVAVO_ADMINTOOL_UID => new Guid("3649a369-56c4-4d2a-ab87-dbfd929ac2d7");
        public static Guid DALVAVO_USE_CASE_ADMIN_TOOL_QUERY_UID => new Guid("6cafea0a-7278-48c5-8028-2f9233f2a431");
        public static Guid DALVAVO_PROJECT_UID => new Guid("dc8e7684-2691-4a2a-bdd8-ac3fd0bb67dd");
        public static Guid DALVAVO_ENGINEERING_PROJECT_UID => new Guid("9161512e-65d0-4cb7-9dad-fcbf108581c5");
        public static Guid DALVAVO_TA_PROJECT_UID => new Guid("99212435-5d09-4e7f-8b37-20a5be7e10f9");
        public static Guid DALVAVO_STATIC_OBJECT_UID => new Guid("de8bc050-7d51-4752-ba95-997baf3f24b3");
        public static Guid DALVAVO_EQUIPMENT_GROUP_UID => new Guid("65540c4d-fc16-479b-bcb4-bc2c31896651");
        public static Guid DALVAVO_EQUIPMENT_TYPE_UID => new Guid("ff91655c-445b-4d7a-8c49-b51be019f9d6");
        public static Guid DALVAVO_FUNCTIONAL_LOCATION_UID => new Guid("655cb58a-ce51-4f09-89da-4b039bc814c5");
        public static Guid DALVAVO_MAIN_SYSTEM_UID => new Guid("7594d97b-e8f1-4deb-a29f-768dbd926ae0");
        public static Guid DALVAVO_MEDIUM_UID => new Guid("55bf5ea6-0d4e-480c-9c25-7301aaef7942");
        public static Guid DALVAVO_LOCATION_UID => new Guid("6539bbea-762e-4559-9af8-13129e055698");
        public static Guid DALVAVO_PLANT_UID => new Guid("3e3d3836-076a-437f-9c19-7f3e2258d270");
        public static Guid DALVAVO_SUBSYSTEM_UID => new Guid("b3b903d4-a497-4c98-a6e6-16e841b6dfa5");
        public static Guid DALVAVO_ZONE_UID => new Guid("a2970284-b076-4805-a643-bfed60d72885");
        public static Guid DALVAVO_WALLPAPER_VIEW_UID => new Guid("83c80fd5-4f99-4299-b2e2-b3cc6c2dc6a9");
        public static Guid DALVAVO_FILTER_UID => new Guid("952eed84-47d9-497f-8d5f-f2e084942252");
        public static Guid DALVAVO_VIEW_UID => new Guid("f353adc3-a95d-4d98-9824-1613eabfbf84");
        public static Guid DALVAVO_TEMPLATE_VIEW_UID => new Guid("9972F699-E4AE-40DC-98DA-AD4D0A2AFE03");
        /// <summary>
        /// MROCLS_ and SYSCLS_ entries sit among the DALVAVO_ ones in the same class. The prefix is
        /// only part of the name, and member order inside the class has no effect on any value or
        /// lookup.
        /// </summary>
        public static Guid MROCLS_MRO_INSPECTION_TASK_UID => new Guid("836f4d58-a466-4bb4-8d34-1b056077a431");
        public static Guid MROCLS_MRO_TASK_UID => new Guid("671aa34c-b6ca-4b64-8b87-ecaafb7b9a1c");
        public static Guid MROCLS_MRO_PROGRESS_TASK_UID => new Guid("c8a53169-bad2-436a-ac5d-563dcf15da61");
        public static Guid MROCLS_PROJECTINFORMATION_UID => new Guid("62d96a77-98f8-416f-a5c5-122dd74dc600");
        public static Guid MROCLS_PROJECT_UID => new Guid("24b881ff-8576-467d-ae43-596c22e43a26");
        public static Guid SYSCLS_GEO_UID => new Guid("4fde95f7-7fe1-4538-b9a5-eb82a101af62");
        public static Guid SYSCLS_POIGROUPITEM_UID => new Guid("c776d15f-195b-4011-9a74-7586a098fa70");
        public static Guid SYSCLS_OBJECT_WITH_ICON_UID => new Guid("dbdb7158-f5b3-43e6-b50b-3d3c90206a58");
        public static Guid SYSCLS_STATUSCOLOR_UID => new Guid("1e84cf6c-cf6d-49b7-8eaf-c013cb384dc5");
        public static Guid SYSCLS_CHILDITEMTEMPLATE_UID => new Guid("0000dae1-cf17-4bcd-987d-9c83e4713041");
        public static Guid SYSCLS_CHILDAREATEMPLATE_UID => new Guid("00009eea-33e9-43d2-80e9-8022c645fe1e");
        public static Guid SYSCLS_SORTEDITEM_UID => new Guid("1da5fd30-ca81-40db-b43a-57e914075261");
        public static Guid SYSCLS_POIGROUP_UID => new Guid("5ca1bced-c2c4-42ac-b548-db7e9359a38f");
        public static Guid SYSCLS_OBJECTWITHIDMARKER_UID => new Guid("011d7d45-d773-46cc-bf1c-9dbb62e99687");
        public static Guid SYSCLS_OFFLINE_SYNC_CONFIGURATION_UID => new Guid("efdb1089-3f50-40e6-a66d-6b0f1603c7dd");
        public static Guid SYSCLS_OFFLINE_SYNC_LEVEL_UID => new Guid("D1E7055D-A967-42CB-A258-1DD503BDA865");
        public static Guid DALVAVO_OPERATION_CLASSIFICATION_UID => new Guid("ff609bc5-6b55-4809-9444-582913298ccf");
        public static Guid DALVAVO_PROJECT_CLASSIFICATION_UID => new Guid("d284023f-e151-4836-a160-e88c2ac1c8f7");
        /// <summary>
        /// REF_ entries are not derived from their DALVAVO_ namesakes. For example,
        /// REF_LOCATION_UID and DALVAVO_LOCATION_UID are separate literals with different digits,
        /// so a value read from one never equals the other.
        /// </summary>
        public static Guid REF_LOCATION_UID => new Guid("2448ce14-a081-4475-bd42-a6401abca7e5");
        public static Guid REF_ENGINEERING_PROJECT_UID => new Guid("dd2fb065-860a-4c03-a80b-3eabd6e78b69");
        public static Guid REF_TA_PROJECT_UID => new Guid("12c992a0-6031-4ebd-bcdd-31203d7c338e");
        public static Guid REF_DALVAVO_BASE_OBJECT_UID => new Guid("37653d40-36cd-4aa0-86b6-5345fe2783b8");
        public static Guid REF_COMPANY_UID => new Guid("11b2a5c6-cb39-4b76-b75d-772bef1b3df3");
        public static Guid REF_FUNCTIONALITY_UID => new Guid("728ee3fb-48be-4424-ae36-3375b41debe6");
        public static Guid REF_ICON_UID => new Guid("eebdd328-b6c3-4e4a-82ca-97520e95f879");
        public static Guid REF_SYSTEM_UID => new Guid("86ff8d70-db2c-4031-9e57-631d96fe2952");
        public static Guid REF_ZONE_UID => new Guid("7c0797e3-1390-40ad-81a7-dffa333428de");
        public static Guid REF_PLOT_PLAN_UID => new Guid("c3bc602c-0e8f-454d-b120-b80ae3b0eb2b");
        public static Guid REF_PLANT_SECTION_UID => new Guid("6bc8caf9-9708-40ad-b085-fcffad0ee316");
        public static Guid REF_MEDIUM_UID => new Guid("a11c46c6-ea34-4848-be29-54cb4d47aea2");
        public static Guid REF_SUBSYSTEM_UID => new Guid("3ae99d8d-56cf-4ccf-90e9-0f2537fbfa1f");
        public static Guid REF_EQUIPMENT_TYPE_UID => new Guid("989e9919-2fd6-4b3d-937c-e4900e34b4b3");
        public static Guid REF_FUNCTIONAL_LOCATION_UID => new Guid("165c6b4e-8e2f-470e-9e42-99fe151e1b1b");
        public static Guid REF_EQUIPMENT_GROUP_UID => new Guid("204130e0-7dc8-45e3-86df-cc46392f957b");
        public static Guid REF_JOB_TYPE_UID => new Guid("c613f49b-0688-4e91-a438-382901bdb948");
        public static Guid REF_OPERATION_UID => new Guid("9282808b-3aef-4719-ab01-472ab9c90995");
        public static Guid REF_WORKORDER_UID => new Guid("bad80f99-02af-4952-af5e-294b2ed89aaf");
        public static Guid REF_USER_UID => new Guid("604be134-3837-4b07-9d83-a73fd922d718");
        public static Guid REF_ACTIVITY_CODE_UID => new Guid("86b9497b-9ee8-4433-8067-8f471de7339d");
        public static Guid REF_COMMISSIONING_TASK_UID => new Guid("af6aec07-8f86-46c1-9f96-8aea25e36b7d");
        public static Guid REF_EQUIPMENT_UID => new Guid("6f141e9d-b089-4a3d-86f7-2b456fc28367");
        public static Guid REF_QUERY_UID => new Guid("f9f2b783-047d-4a6f-a66f-c72ace3b3364");
        public static Guid REF_BASECLASS_UID => new Guid("59ddc19a-922a-4303-b52d-b23d8d166aec");
        public static Guid REF_PROJECT_UID => new Guid("57ed0b0a-a7a5-4eaf-9ffb-d879784e3628");
        /// <summary>
        /// This value differs from DALVAVO_COMMISSIONING_WORKPACKAGE_UID, just as
        /// REF_COMMISSIONNING_CODE_UID below differs from DALVAVO_COMMISSIONING_CODE_UID.
        /// </summary>
        public static Guid REF_DALVAVO_COMMISSIONING_WORKPACAGE_UID => new Guid("67f36648-0028-4687-9729-ed123bb4e8af");
        public static Guid DALVAVO_QUERY_UID => new Guid("aa522567-a715-471d-bd46-28fec73cc6e9");
        public static Guid REF_COMMISSIONNING_CODE_UID => new Guid("d7050706-80b9-4c66-8420-e2ffb62cbabb");
        /// <summary>
        /// These three names omit the _UID suffix, as do the REF_PX_ and INTERFACE_ADMIN_ entries
        /// further down. They are still Guid properties built exactly like the rest, so the suffix
        /// says nothing about the type or how the value is produced.
        /// </summary>
        public static Guid DALVAVO_BASE_ACTION => new Guid("0BE90333-8759-4582-A57C-3B326B6F8FD9");
        public static Guid DALVAVO_IMPORT_ACTION => new Guid("14ABDEA8-95E7-4C38-BD0F-8891D0DE6B82");
        public static Guid DALVAVO_STANDARD_ACTION => new Guid("3B528CB5-6C33-484E-8D73-8F6A9F290203");
        public static Guid DALVAVO_APPLICATION_UID => new Guid("64C31DD3-FC7F-4CC4-9EFA-28CFD536667B");


        /// <summary>
        /// The REF_ login entries here and the unprefixed login entries further down are separate
        /// values. REF_MOBILE_LOGIN_UID does not equal MOBILE_LOGIN_UID, and the same holds for the
        /// manual, NFC and web pairs.
        /// </summary>
        public static Guid REF_MOBILE_LOGIN_UID => new Guid("89dd620e-e1fd-4e74-adc0-0ac84957594a");
        public static Guid REF_MANUAL_LOGIN_UID => new Guid("dcfad176-5fef-45ea-8a28-b99bc056ac40");
        public static Guid REF_NFC_LOGIN_UID => new Guid("6bf5f2b4-7413-424d-a2b3-eae7abd485bf");
        public static Guid REF_WEB_LOGIN_UID => new Guid("ee987ba5-279c-4acc-b722-923d1717fa22");

        // File Document
        public static Guid DALVAVO_FILE_DOCUMENT_UID => new Guid("182b985b-ade2-47a6-86b3-e96a97c7f408");
        public static Guid CALCULATION_DOCUMENT_UID => new Guid("696c7528-f460-4126-93a1-4bafba7131c9");
        public static Guid EXCEL_IMPORT_DOCUMENT_UID => new Guid("8c940b37-e388-48e4-8e04-4651dbfdc7ea");
        public static Guid EXECUTION_DOCUMENT_UID => new Guid("0a562807-2085-4630-9890-60030ca99bc7");
        public static Guid HSE_DOCUMENT_UID => new Guid("ce4a6ea1-8027-4b23-9cfc-ad839a8c9a46");
        /// <summary>
        /// PLOT_PLAN_UID also differs from PX_PLOT_PLAN_UID and REF_PX_PLOT_PLAN, so plot plan
        /// wording appears under several naming schemes, each with its own literal.
        /// </summary>
        public static Guid PLOT_PLAN_UID => new Guid("c2e3d5ca-167b-4d44-920e-550df3c0d69a");
        public static Guid PREPARATION_DOCUMENT_UID => new Guid("1c791e42-ac3f-402c-bd83-a608e0a9f034");
        public static Guid PUNCHPOINT_ATTACHMENT_UID => new Guid("460cfb5f-5ba0-4d8d-a9eb-b77a15e7947f");
        public static Guid SCOPE_CHANGE_ATTACHMENT_UID => new Guid("92b9f23d-ffa5-4ca0-9661-7e7e5d0da501");
        public static Guid TIMESHEET_UID => new Guid("8a09468c-c3f8-4659-806e-db0d60bc4a9a");

        public static Guid DALVAVO_LOGIN_UID => new Guid("9a418483-9bf4-4665-9d8d-053e9bbd097d");
        public static Guid MANUAL_LOGIN_UID => new Guid("30a6b960-1101-4540-89b0-1cb29aee1a95");
        public static Guid NFC_LOGIN_UID => new Guid("a116ba27-6f4b-482e-8554-5d35e57249dd");
        public static Guid MOBILE_LOGIN_UID => new Guid("614f6b34-8422-4a95-9869-69786d155da3");
        public static Guid WEB_LOGIN_UID => new Guid("f8afdb6a-dd93-4f3b-a94c-91a893fed4cd");
        /// <summary>
        /// DALVAVO_USER_UID, REF_USER_UID, REF_PX_USER and PX_USER_UID are four distinct literals.
        /// A user-related comparison must name the exact property it means.
        /// </summary>
        public static Guid DALVAVO_USER_UID => new Guid("4df9f54f-8580-4cfa-9243-6de7e4ff26a9");
        public static Guid DALVAVO_USERGROUP_UID => new Guid("10ea5139-a557-47ed-bf8f-43038802b861");

        /// <summary>
        /// COMPANY_UID differs from REF_COMPANY_UID, PX_COMPANY_UID, REF_PX_COMPANY,
        /// DALVAVO_QCS_COMPANY_UID and DALVAVO_COMPANY_SCOPE_UID. COMPANY_ICON_UID is a separate
        /// value from all of them as well.
        /// </summary>
        public static Guid COMPANY_UID => new Guid("835db224-8fe4-4c41-8091-5c0277bdccc1");
        public static Guid COMPANY_ICON_UID => new Guid("d7bf900b-f84e-44a6-9837-2bfd56362445");

        public static Guid MOBILE_USERGROUPS_UID => new Guid("66574acd-fbf2-49c6-a4b6-f1447482069b");

        public static Guid ICON_QUERY_UID => new Guid("d7b3d2d1-d3c1-4f24-8ce4-456fdb4eb81e");

        public static Guid WORKORDER_SEARCH_QUERY_UID => new Guid("dac585e6-e973-44f5-a34e-3e19d0d964fc");

        public static Guid DALVAVO_RELATIONDATA_UID => new Guid("96aaa075-d0e9-4082-8952-e4e4d43dce22");
        /// <summary>
        /// This entry and RELATION_COLUMN_WHITELIST_UID, the last member of the class, share words
        /// in their names but hold different literals. Swapping one for the other changes which
        /// identifier a caller passes.
        /// </summary>
        public static Guid COLUMN_WHITELIST_RELATIONDATA_UID => new Guid("585f3622-cca9-4e53-8aab-62c59619d797");

        public static Guid DALVAVO_URL_DOCUMENT_UID => new Guid("412c544c-abfb-4b21-b523-42a274bae90a");

        public static Guid QUICK_ACCESS_ITEM_UID => new Guid("c48f9119-d100-43bf-a6cb-4452477c5e9e");

        public static Guid REPORT_UID => new Guid("d2a7963c-1dc7-46ba-9ac2-609c13bc7c40");
        public static Guid S_CURVE_DOC_UID => new Guid("4db27402-208a-4b7d-8ad1-99d5fd65cefb");

        /// <summary>
        /// Worked example of the naming schemes: REF_PX_OPERATION, PX_OPERATION_UID,
        /// REF_OPERATION_UID and DALVAVO_OPERATION_UID are four different literals. Each reads as a
        /// different Guid, and none of them can stand in for another in a comparison.
        /// </summary>
        public static Guid REF_PX_OPERATION => new Guid("D62B0486-8D99-4528-9060-4861D59E41DA");
        public static Guid REF_PX_MATERIAL => new Guid("3A73743D-6B02-4314-9B65-F6AE52CF2C52");
        public static Guid REF_PX_MEDIUM => new Guid("A3A4F22B-67A1-475D-95CC-59DE3A3C481D");
        public static Guid REF_PX_MAIN_SYSTEM => new Guid("A5AC10C3-FAB8-47E0-8ED4-6522F576C924");
        public static Guid REF_PX_SUBSYSTEM => new Guid("2B0EC2B0-7B4C-490F-A2DF-8CEF38BC7360");
        public static Guid REF_PX_PLOT_PLAN => new Guid("53913064-3303-4E86-918D-DCDC3B323341");
        public static Guid REF_PX_ZONE => new Guid("EAADAE47-DEB6-4227-B689-42D6AAF8541B");
        public static Guid REF_PX_PLANT => new Guid("97408DD0-5353-43E2-9ECB-BC39F4357E8E");
        public static Guid REF_PX_EQUIPMENT => new Guid("4057BE00-C073-4A8E-B4A9-12ED28CEE731");
        public static Guid REF_PX_PROJECT_TURNAROUND => new Guid("12289344-DE3D-4E7E-BF40-C63744C4C766");
        public static Guid REF_PX_PROJECT_ENGINEERING => new Guid("95C51791-8F7F-41F5-88E3-A73E3A7383B2");
        public static Guid REF_PX_WORKORDER => new Guid("CFC2D376-FBD2-4B20-A5F9-46BB93F7B022");
        public static Guid REF_PX_ACTIVITY_CODE => new Guid("4BD1678A-4167-413E-907A-9552D6CCF9B0");
        public static Guid REF_PX_COMPANY => new Guid("E06DCB03-1CA7-495E-A8DC-B26AF649B002");
        public static Guid REF_PX_USER => new Guid("5B00BAB3-D62C-4FE2-BD26-93C0CE097EB1");
        public static Guid REF_PX_EQUIPMENT_GROUP => new Guid("4929BECE-F9E4-4D8F-94BD-18EE699C14B3");
        public static Guid REF_PX_EQUIPMENT_TYPE => new Guid("2A236698-F120-4D9C-9DE0-57D33627E3B7");

        public static Guid COMOS_METAPROXY_PROPERTY_UID => new Guid("73EB54A9-5C13-493A-847F-BD42353956CD");

        // Other
        public static Guid NAME_METAPROPERTY_UID = Guid.Parse("4ec5281a-e0bd-4917-aff5-708352fc6953");

        /// <summary>
        /// NAME_METAPROPERTY_UID just above is a field filled by Guid.Parse once when the class is
        /// initialized; the members from here on go back to the property form. A malformed literal
        /// in that field would surface as a TypeInitializationException on first use of any member
        /// of GuidUtility. A bad property literal throws only when that one property is read.
        /// </summary>
        public static Guid PX_DALVAVO_ROOT_UID => new Guid("09c25ec9-9453-471e-9d50-3edbcb6240f5");
        public static Guid PX_DALVAVO_DATA_UID => new Guid("C4AAD4D6-9302-4169-A604-ED344111F658");
        public static Guid PX_OPERATION_UID => new Guid("219CF51F-3633-4742-97C6-A2BA6661CE20");
        public static Guid PX_WORKORDER_UID => new Guid("75B250DB-266A-4473-A3C3-05EDF5FE0595");
        public static Guid PX_ACTIVITY_CODE_UID => new Guid("85297328-6960-4F9D-96BC-F8C2DD3DA661");
        public static Guid PX_COMPANY_UID => new Guid("B204E0AF-828B-4B16-A5FF-C33575BA7C5B");
        public static Guid PX_PROJECT_UID => new Guid("DE6B5BB0-56DB-4F69-9D77-14068E8DCE20");
        /// <summary>
        /// PX_PROJECT_TURNAROUND_UID and PX_PROJECT_ENGINEERING_UID differ from
        /// REF_PX_PROJECT_TURNAROUND and REF_PX_PROJECT_ENGINEERING. They also differ from the
        /// DALVAVO_ and REF_ project entries such as DALVAVO_TA_PROJECT_UID and REF_TA_PROJECT_UID.
        /// </summary>
        public static Guid PX_PROJECT_TURNAROUND_UID => new Guid("F6057EC5-4E83-4F8F-80BC-6AFFBA95877C");
        public static Guid PX_PROJECT_ENGINEERING_UID => new Guid("DCA8D482-1C02-4303-A20D-18CA1AE512AD");
        public static Guid PX_EQUIPMENT_UID => new Guid("88F30FC7-A47E-43B5-8D05-4A1FE92AFB74");
        public static Guid PX_PLANT_UID => new Guid("32DD09B0-E964-4C7F-BEFA-39FE2780DD71");
        public static Guid PX_ZONE_UID => new Guid("303E8FDA-73EE-4A50-AB72-FDD47C3442B7");
        public static Guid PX_PLOT_PLAN_UID => new Guid("512A6A35-F92D-4729-85A2-744FEC8E584C");
        public static Guid PX_SUBSYSTEM_UID => new Guid("715E59DD-52A2-4B66-9C04-95F0DB4783A3");
        public static Guid PX_MAIN_SYSTEM_UID => new Guid("8FDD2CE9-B08D-4E4A-BA64-47192C7A8FC3");
        public static Guid PX_MEDIUM_UID => new Guid("E242E576-FF3E-49AE-9070-BD6F4E65B85B");
        public static Guid PX_MATERIAL_UID => new Guid("358C45FB-C37E-4016-AB3B-F8FD489C01F4");
        /// <summary>
        /// REF_PUNCHPOINT_UID differs from DALVAVO_PUNCHPOINT_UID and from its A to D variants.
        /// REF_PLOT_PLANT_PLAN_UID differs from REF_PLOT_PLAN_UID and PLOT_PLAN_UID, so similar
        /// names do not mean equal values.
        /// </summary>
        public static Guid REF_PUNCHPOINT_UID => new Guid("7bfe87cd-490a-482b-8fa8-c1ce1d7413fe");
        public static Guid REF_PLOT_PLANT_PLAN_UID => new Guid("0e3742a8-6ceb-457d-a55d-e68de42fe822");
        public static Guid PX_USER_UID => new Guid("E0C75E15-C5F4-4F59-906F-9B91454B85F0");
        /// <summary>
        /// These two names drop the underscore that REF_PX_EQUIPMENT_GROUP and
        /// REF_PX_EQUIPMENT_TYPE keep, and their values differ from those entries too.
        /// </summary>
        public static Guid PX_EQUIPMENTGROUP_UID => new Guid("1A5654A3-1FF5-4D86-AF2A-0E3091E8973E");
        public static Guid PX_EQUIPMENTTYPE_UID => new Guid("A98070E1-802E-4FEE-8958-0AA372CEFEA2");
        /// <summary>
        /// PX_DOCUMENT_UID is not DALVAVO_FILE_DOCUMENT_UID, and PX_PREPARATION_DOCUMENT_UID is not
        /// PREPARATION_DOCUMENT_UID. Each of these is its own literal.
        /// </summary>
        public static Guid PX_DOCUMENT_UID => new Guid("f9672918-4b7d-40bf-8854-dd3c2374b14c");
        public static Guid PX_PREPARATION_DOCUMENT_UID => new Guid("3243f030-27cc-4971-a8c2-a2a92d8c8a01");

        /// <summary>
        /// These entries omit the _UID suffix. Each of the three import-named entries below is its
        /// own literal, and none of them equals INTERFACE_ADMIN_DALVAVO.
        /// </summary>
        public static Guid INTERFACE_ADMIN_DALVAVO => new Guid("F2187A1D-F589-4F71-BE1D-409CEE0B9B4E");
        public static Guid INTERFACE_ADMIN_DALVAVO_IMPORT => new Guid("8BF65AE7-2FBA-4403-A0F7-1748A58FA743");
        public static Guid INTERFACE_ADMIN_DALVAVO_JSON_IMPORT => new Guid("ABB48602-97BD-44DD-AEC3-07F376BFCE21");
        public static Guid INTERFACE_ADMIN_DALVAVO_DOCUMENT_JSON_IMPORT => new Guid("78328642-c816-4d66-b500-f3211379e1f5");

        /// <summary>
        /// DALVAVO_DISPATCHING_UID and JOB_DISPATCHING_UID are different values.
        /// </summary>
        public static Guid DALVAVO_DISPATCHING_UID => new Guid("6D479746-7AA6-42C5-BD30-6A047B6E6111");
        public static Guid JOB_DISPATCHING_UID => new Guid("DDEAD266-7CB6-4894-A1CA-96E8FE81F510");

        // Context Management
        public static Guid DALVAVO_CONTEXT_UID => new Guid("00489055-ee8e-4de1-ba50-d242fa59314b");
        /// <summary>
        /// The content view and the three reference view item entries each carry a separate value.
        /// The DALVAVO_STD_ and DALVAVO_FUNC_ reference view items do not share
        /// DALVAVO_REFERENCE_VIEW_ITEM_UID's value.
        /// </summary>
        public static Guid DALVAVO_CONTENT_VIEW_UID => new Guid("46263E6A-FE94-43DC-AD17-8A1FC3CCCBCA");
        public static Guid DALVAVO_REFERENCE_VIEW_ITEM_UID => new Guid("85C1850F-85A2-441C-B2C7-AD58C709AEA2");
        public static Guid DALVAVO_STD_REFERENCE_VIEW_ITEM_UID => new Guid("6473805F-9CE8-49BD-BFE4-16F3422E34BF");
        public static Guid DALVAVO_FUNC_REFERENCE_VIEW_ITEM_UID => new Guid("263753F8-95EE-4B1E-B05B-1EAC93A44F57");

        /// <summary>
        /// Scope-named entries appear in two runs, here and again from DALVAVO_WO_SCOPE_UID onward.
        /// The class offers no collection of them, so code that needs several scope values reads
        /// each property by name.
        /// </summary>
        public static Guid MATAPMETASCOPE_UID => new Guid("14FE1E3E-32F7-4BD1-8F26-36BF185A7438");
        public static Guid DALVAVO_DOCUMENT_SCOPE_UID => new Guid("5E726B33-0749-4D7B-A3EE-FB36FA73E4B7");
        public static Guid DALVAVO_CONTENT_SCOPE_UID => new Guid("C21B58BB-7BD5-4CCD-B44C-428338ADB2C3");
        public static Guid DALVAVO_INFRA_SCOPE_UID => new Guid("A12695F8-4DD4-4C49-ACF0-F6696ABCACA5");
        public static Guid DALVAVO_QUERY_SCOPE_UID => new Guid("2BC88C6C-CA24-420B-AE66-3F58E567D1E4");

        /// <summary>
        /// These three query identifiers are separate from DALVAVO_QUERY_UID and from the query
        /// scope above.
        /// </summary>
        public static Guid DALVAVO_QUERY_MC_UID => new Guid("264454d6-c0d4-4df6-a65d-bb2009082680");
        public static Guid DALVAVO_OFFLINE_QUERY_UID => new Guid("63a391c5-c444-4ecf-b347-ad748af2e206");
        public static Guid DALVAVO_PROJECT_QUERY_UID => new Guid("a993e0f2-34c9-4af9-b9c3-3497f7b1f0b4");

        /// <summary>
        /// Both of these differ from DALVAVO_CONTEXT_UID, and DALVAVO_TEMPLATE_CONTEXT_UID also
        /// differs from DALVAVO_TEMPLATE_VIEW_UID.
        /// </summary>
        public static Guid DALVAVO_TEMPLATE_CONTEXT_UID => new Guid("36313B7D-DD77-4495-AC95-7EEFE8AF0C28");
        public static Guid DALVAVO_SLOT_CONTEXT_UID => new Guid("1C2EC938-6404-4732-8F42-7260923E6B73");

        public static Guid DALVAVO_NAMESPACE_MP_UID => new Guid("1ccf56a9-84b1-492b-a9f1-3e2c3fb15852");
        public static Guid DALVAVO_TENANT_MP_UID => new Guid("9fd20463-cf4a-4b91-9db2-3faf4f453768");
        public static Guid DALVAVO_SYSREL_SC2MP_UID => new Guid("05ca75e9-7e0d-405e-a8ff-9bd365a8c883");
        /// <summary>
        /// DALVAVO_APP_UID is a different value from DALVAVO_APPLICATION_UID, even though the
        /// names are close.
        /// </summary>
        public static Guid DALVAVO_APP_UID => new Guid("547C370C-741D-457D-ACA7-4ED9437230F5");
        public static Guid DALVAVO_QCS_COMPANY_UID => new Guid("667E40FD-7804-4691-8A19-E4B7652FFB0D");

        /// <summary>
        /// Within this run, DALVAVO_USER_SCOPE_UID and DALVAVO_COMPANY_SCOPE_UID differ from
        /// DALVAVO_USER_UID and COMPANY_UID. A scope value cannot replace the entry whose wording
        /// it shares.
        /// </summary>
        public static Guid DALVAVO_WO_SCOPE_UID => new Guid("68D8AAEB-D562-47F7-A2FE-D7CD81188A12");
        public static Guid DALVAVO_OPERATION_SCOPE_UID => new Guid("F764226A-3F17-45DC-A66B-35BE7A2A9143");
        public static Guid DALVAVO_ICON_SCOPE_UID => new Guid("0331fd71-f398-4e64-89cd-c2fdc5d60615");
        public static Guid DALVAVO_COMPANY_SCOPE_UID => new Guid("2C48ADD9-FCAC-4D1A-8653-2FFA7130F511");
        public static Guid DALVAVO_USER_SCOPE_UID => new Guid("FAD47749-0DDE-4627-ACD9-C38B801766AE");

        /// <summary>
        /// A new identifier is added as another get-only property with a literal in the same
        /// hyphenated form. In that form a typo in the literal breaks only reads of that one
        /// property, not the initialization of the whole class.
        /// </summary>
        public static Guid RELATION_COLUMN_WHITELIST_UID => new Guid("4259d02d-ef33-4b4f-ace7-de3ec5b4961e");
    }
}
