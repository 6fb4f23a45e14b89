// Stand-in for the host platform: kernel enums and well-known names, settings and UIDs.
using System;

namespace CYVIVEX.Kernel
{
    [Flags]
    public enum MetaClassTypes : long
    {
        None = 0,
        AbstractClass = 1L << 0,
        Action = 1L << 1,
        CLASS_CLASS_TYPE_APPLICATION = 1L << 2,
        CLASS_CLASS_TYPE_FILTER = 1L << 3,
        CLASS_CLASS_TYPE_SDM_CLASS = 1L << 4,
        Class = 1L << 5,
        DESIGN_OBJECT = 1L << 6,
        DYNAMIC = 1L << 7,
        Dynamic = 1L << 8,
        ExecutionMetaClass = 1L << 9,
        Interface = 1L << 10,
        MATAP_PUNCHPOINT = 1L << 11,
        MCTYPEENUM_CLASS = 1L << 12,
        MCTYPEENUM_IDCARD = 1L << 13,
        MCTYPEENUM_IMPORT = 1L << 14,
        MCTYPEENUM_IREPOSITORY = 1L << 15,
        MCTYPEENUM_SYSTEMOBJECT = 1L << 16,
        META_CLASS_PROXIES = 1L << 17,
        PLUGIN_META_CLASS = 1L << 18,
        ProxyMetaClass = 1L << 19,
        Query = 1L << 20,
        Root_ObjectMetaLink = 1L << 21,
        STATUS_CLASS = 1L << 22,
        SYSTEMDESIGN_META_CLASS = 1L << 23,
        SYSTEM_DESIGN_CLASS = 1L << 24,
        SYSTEM_OBJECT = 1L << 25,
        StandardBusinessObjectMetaClass = 1L << 26,
        SystemDesign = 1L << 27,
        TranslationDummy = 1L << 28,
        View = 1L << 29,
        WithNotify = 1L << 30,
        WithoutInstances = 1L << 31,
        Type2 = 1L << 32,
        UTECH_DESIGN_PROXY_META_CLASS = 1L << 33
    }

    public enum PropertyTypes
    {
        BOOL, Bool, BoolList, BooleanNumber, CompressedLongString, CustomMetaEnum, DATE, DateTime, Double, DoubleList, FloatNumber, GeoCoords, Guid, INT32, Int, IntList, Link, LocalTreeLink, Message, MetaReferenceWithIndex, NUMERIC, OBJECT_LINK, PTBoolean, PTDateTime, PTNumber, PTText, PropList, ProxyReference, SELECTION, SELECTION_STRING, STRING, String, StringArray, StringList, TIME, XML, hlkBoolProp, hlkExtPropertyProxy, hlkIntegerProp, hlkStringProp, tpBool, tpDate, tpInt, tpObject, tpString2Char
    }

    [Flags]
    public enum UserRights { None = 0, Read = 1, CanRead = 1, Write = 2, CanWrite = 2, Edit = 4 }

    public enum PropertyIndexTypes { None, IdxRowSearchtable, indexParallel, tpHashIndex }

    /// <summary>A query item's comparison, written as its operator text ("=", "&lt;&gt;").</summary>
    public sealed class ComparisonOperator
    {
        public static readonly ComparisonOperator EQ = new ComparisonOperator("=");
        public static readonly ComparisonOperator NOTEQ = new ComparisonOperator("<>");

        ComparisonOperator(string text) { Text = text; }

        public string Text { get; }

        public static implicit operator ComparisonOperator(string text) { return text == NOTEQ.Text ? NOTEQ : text == EQ.Text ? EQ : new ComparisonOperator(text); }

        public override string ToString() { return Text; }
    }

    public enum QuerySearchItemOperator { Equal, LessThan, IsNULL }

    public enum DateValidity { All, Current }

    public enum ELoginType { ALL = 0, WebLogin = 1, IPHONE = 2, ANDROID = 3, WINPHONE = 4 }

    /// <summary>Names of the platform's system properties and relation flags.</summary>
    public static class SystemStrings
    {
        public const string ReferenceClientClassUID = "REFERENCECLIENTCLASSUID";
        public const string SELECTABLE = "SELECTABLE";
        public const string ClassificationMetaClass = "CLASSIFICATIONMETACLASS";
        public const string SourceMetaClass = "SOURCEMETACLASS";
        public const string TargetMetaClass = "TARGETMETACLASS";
        public const string Maximum_Multiplicity_UID = "MAXIMUM_MULTIPLICITY";
    }

    /// <summary>Names of the environment's settings.</summary>
    public static class SystemSettings
    {
        public const string WEB_SERVICE_BASE = "WEB_SERVICE_BASE";
    }

    public static class PropertyValueUtility
    {
        /// <summary>True for a date that was set (not the default or minimum value).</summary>
        public static bool DateTimeValueSet(DateTime value) { return value > DateTime.MinValue; }
    }
}
