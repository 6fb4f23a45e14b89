// Stand-in for the host platform: access-controlled content (CYVIVEX.Content.ACM): scopes, reference view items, sessions.
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Kernel;

namespace CYVIVEX.Content.ACM
{
    public interface IACMCyvivexContent { }

    public class CYVIVEXSession { }

    public class GroupRightsEvaluator { }

    public enum ViewCacheState { None }

    public class ContextScope : ContentClass { }

    public class MetaClassScope : ContentClass { }

    public class QueryScope : ContentClass { }

    public class ReferenceViewItem : ContentClass, IACMCyvivexContent
    {
        public virtual bool EvaluateRelationReverse { get; set; }
        public virtual MetaClass TargetMetaClass() { return null; }
        public virtual MetaClass ChildrenMetaClassType { get; set; }
        public virtual MetaClass DefinedMetaClass { get; set; }
        public virtual string ReferencePropertyName { get; set; }
        public virtual bool IsDefinedForChildsEvaluation(IACMCyvivexContent owner) { return true; }
        protected virtual CYVIVEXClassList<ContentClass> PreloadBaseChildrenCollection(ViewCacheState state) { return new CYVIVEXClassList<ContentClass>(); }
    }
}
