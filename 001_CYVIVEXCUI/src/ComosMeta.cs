/*
 * Meta classes for COMOS proxies. ComosMetaProxy keeps string properties describing a proxy type,
 * including a semicolon-separated CDevices list that SupportedCDevices turns into UIDs, and a
 * document type that falls back to the linked document type proxy when stored empty.
 * ComosMetaProxyProperty stores a control type and an import type as integers and maps them back
 * to enums, replacing unreadable or undefined values with fixed defaults. Each class resolves its
 * own system meta class from the environment's data factory, returning null without an
 * environment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Attributes;
using CYVIVEX.Interface;

namespace CYVIVEX.CUI
{
    public class ComosMetaProxy : MetaProxy
    {
        #region SystemClass

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_METAPROXY_UID);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Hands the base class the COMOS proxy system meta class, or null when this object has no
        /// environment.
        /// </summary>
        protected override MetaClass DeliverMetaMetaClassInstance()
        {
            if (Environment != null)
            {
                return SystemMetaClass(Environment);
            }
            return null;
        }

        #endregion SystemClass

        public virtual string HClass
        {
            get
            {
                string val;
                if (TryGetPropertyValue<string>("HCLASS", out val))
                    return val;
                else
                    return null;
            }
            set
            {
                TrySetPropertyValue<string>("HCLASS", value);
            }
        }

        public virtual string FClass
        {
            get
            {
                string val;
                if (TryGetPropertyValue<string>("FCLASS", out val))
                    return val;
                else
                    return null;
            }
            set
            {
                TrySetPropertyValue<string>("FCLASS", value);
            }
        }

        public virtual string CDevices 
        {
            get
            {
                string val;
                if (TryGetPropertyValue<string>("CDEVICES", out val))
                    return val;
                else
                    return null;
            }
            set
            {
                TrySetPropertyValue<string>("CDEVICES", value);
            }
        }

        /// <summary>
        /// Each entry of the CDevices text is converted by ComosNames.GetCDeviceUID in its original
        /// order; for "A;B" the result has two entries, and a trailing separator as in "A;" adds a
        /// call for the empty entry. Returns null, not an empty array, when CDevices is null or
        /// empty.
        /// </summary>
        public virtual string[] SupportedCDevices()
        {
            if (!string.IsNullOrEmpty(CDevices))
            {
                List<string> list = new List<string>();
                foreach (var cDevice in CDevices.Split(';'))
                {
                    list.Add(ComosNames.GetCDeviceUID(cDevice));
                }
                return list.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Three outcomes: null when the property cannot be read; when it reads as empty and a
        /// document type proxy is linked, the document group UID derived from that proxy's
        /// ComosUID; otherwise the stored text, which may be empty.
        /// </summary>
        public virtual string DocumentType
        {
            get
            {
                string val;
                if (TryGetPropertyValue<string>("DOCUMENT_TYPE", out val))
                {
                    if (string.IsNullOrEmpty(val))
                    {
                        var documentTypeProxy = this.DocumentTypeProxy;
                        if (documentTypeProxy != null)
                        {
                            return ComosNames.GetDocGroupUID(documentTypeProxy.ComosUID);
                        }
                    }
                    return val;
                }
                else 
                    return null;
            }
            set
            {
                TrySetPropertyValue<string>("DOCUMENT_TYPE", value);
            }
        }

        /// <summary>
        /// Returns null both when nothing is linked and when the linked object is not a
        /// ComosDocumentTypeProxy.
        /// </summary>
        public virtual ComosDocumentTypeProxy DocumentTypeProxy
        {
            get
            {
                var obj = GetLinkedObject("LK_DOCUMENT_TYPE");
                if (obj != null)
                {
                    var doctype = obj as ComosDocumentTypeProxy;
                    if (doctype != null)
                    {
                        return doctype;
                    }
                }
                return null;
            }
            set
            {
                SetLinkedObject("LK_DOCUMENT_TYPE", value);
            }
        }
    }

    public class ComosMetaProxyProperty : MetaProxyProperty
    {
        #region SystemClass

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            }
            else
            {
                return null;
            }
        }

        #endregion SystemClass

        #region CONTROL TYPE

        /// <summary>
        /// Stored as an int; a value that is unreadable or not a defined member of
        /// ComosUIControlType reads as undefined instead of being cast to an out-of-range enum
        /// value.
        /// </summary>
        public virtual ComosUIControlType ControlType
        {
            get
            {
                int val;
                if (TryGetPropertyValue<int>("CONTROL_TYPE", out val) && 
                    Enum.IsDefined(typeof(ComosUIControlType), val))
                    return (ComosUIControlType)val;
                else
                    return ComosUIControlType.undefined;
            }
            set
            {
                TrySetPropertyValue<int>("CONTROL_TYPE", (int)value);
            }
        }

        #endregion CONTROL TYPE

        #region IMPORT TYPE

        /// <summary>
        /// Same mapping as ControlType, with ImportType.Standard as the fallback.
        /// </summary>
        public virtual ImportType ImportType
        {
            get
            {
                int val;
                if (TryGetPropertyValue<int>("IMPORT_TYPE", out val) && 
                    Enum.IsDefined(typeof(ImportType), val))
                    return (ImportType)val;
                else
                    return ImportType.Standard;
            }
            set
            {
                TrySetPropertyValue<int>("IMPORT_TYPE", (int)value);
            }
        }

        #endregion IMPORT TYPE
    }
}
