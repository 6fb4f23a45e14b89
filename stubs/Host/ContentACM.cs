// Stand-in for the host platform: access-controlled content (CYVIVEX.Content.ACM): scopes, reference view items, sessions.
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Kernel;

namespace CYVIVEX.Content.ACM
{
    public enum ACMVisibility { Hidden = 0, Visible = 1 }

    public enum ScopeCompareValue { NO_COMPARISON = 0 }

    public enum scopeLockStatus { UNLOCKED = 0, LOCKED = 1, READONLY = 2 }

    public interface IACMCyvivexContent { }

    /// <summary>A client's session: who is logged in and which context the client works in.</summary>
    public class CYVIVEXSession
    {
        public Login Login { get; set; }
        public Context Context { get; set; }
    }

    public class GroupRightsEvaluator { }

    /// <summary>What a view item's children are evaluated for: the session's context.</summary>
    public class ViewCacheState
    {
        public ViewCacheState(Context context) { Context = context; }
        public Context Context { get; }
    }

    /// <summary>A content scope: which meta class (or query) a context shows to its clients.</summary>
    public class ContextScope : ContentClass
    {
        public MetaClass TargetMetaClass
        {
            get { return GetLinkedObject("TARGETMETACLASS") as MetaClass; }
            set { SetLinkedObject("TARGETMETACLASS", value); }
        }
    }

    public class MetaClassScope : ContextScope { }

    public class QueryScope : ContextScope
    {
        public Query QueryInstance
        {
            get { return GetLinkedObject("QUERY") as Query; }
            set { SetLinkedObject("QUERY", value); }
        }
    }

    public class ReferenceViewItem : ContentClass, IACMCyvivexContent
    {
        public virtual bool EvaluateRelationReverse { get; set; }
        public virtual MetaClass TargetMetaClass() { return null; }
        public virtual MetaClass ChildrenMetaClassType { get; set; }
        public virtual MetaClass DefinedMetaClass { get; set; }
        public virtual string ReferencePropertyName { get; set; }
        public virtual bool IsDefinedForChildsEvaluation(IACMCyvivexContent owner) { return true; }
        /// <summary>The base collection the children are taken from; null: every stored object of the children class.</summary>
        protected virtual CYVIVEXClassList<ContentClass> PreloadBaseChildrenCollection(ViewCacheState state) { return null; }

        /// <summary>
        /// The children this item shows under an owner: the objects of the children class whose
        /// reference property points at the owner, taken from the preloaded base collection.
        /// </summary>
        public CYVIVEXClassList<ContentClass> Children(ContentClass owner, ViewCacheState state)
        {
            CYVIVEXClassList<ContentClass> children = new CYVIVEXClassList<ContentClass>();
            if (owner != null && !IsDefinedForChildsEvaluation(new CyvivexContent(owner))) return children;
            MetaClass childrenClass = ChildrenMetaClassType;
            if (owner == null || childrenClass == null || string.IsNullOrEmpty(ReferencePropertyName)) return children;
            List<ContentClass> linked = owner.ReferencedByObjects(childrenClass, ReferencePropertyName).OfType<ContentClass>().ToList();
            CYVIVEXClassList<ContentClass> preloaded = PreloadBaseChildrenCollection(state);
            children.AddRangeUnique(preloaded == null ? linked : preloaded.Where(linked.Contains));
            return children;
        }

        /// <summary>The content object the owner stands for.</summary>
        public ContentClass ConvertToContentClass(IACMCyvivexContent owner)
        {
            return owner as ContentClass ?? (owner as CyvivexContent)?.Content;
        }
    }

    /// <summary>A content object as the content delivery hands it to a view item.</summary>
    public class CyvivexContent : IACMCyvivexContent
    {
        public CyvivexContent(ContentClass content) { Content = content; }
        public ContentClass Content { get; }
    }
}
