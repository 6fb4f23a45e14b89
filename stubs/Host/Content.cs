// Stand-in for the host platform: content classes, views and contexts (CYVIVEX.Content), and the
// content delivery that asks them for their objects.
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Content.ACM;
using CYVIVEX.Kernel;

namespace CYVIVEX.Content
{
    public class ContentClass : RelationalObject { }

    /// <summary>A view: its root objects, and children through the view items related under SYSREL_VIEW (its own and those of the views it inherits from).</summary>
    public class View : ContentClass
    {
        public View Inheritance
        {
            get { return GetLinkedObject("INHERITANCE") as View; }
            set { SetLinkedObject("INHERITANCE", value); }
        }

        protected virtual Dictionary<Guid, ContentClass> EvaluateRootObjectsCollection() { return new Dictionary<Guid, ContentClass>(); }

        /// <summary>The root objects the view delivers.</summary>
        public IEnumerable<ContentClass> RootObjects() { return EvaluateRootObjectsCollection().Values.ToList(); }

        public CYVIVEXClassList<ContentClass> Children(ContentClass owner, CYVIVEXSession session)
        {
            CYVIVEXClassList<ContentClass> children = new CYVIVEXClassList<ContentClass>();
            for (View view = this; view != null && view != view.Inheritance; view = view.Inheritance)
                foreach (ReferenceViewItem item in view.RelatedObjects("SYSREL_VIEW").OfType<ReferenceViewItem>())
                    children.AddRangeUnique(item.Children(owner, new ViewCacheState(session?.Context)));
            return children;
        }
    }

    /// <summary>
    /// A client context: its view, its infrastructure objects, and the web applications (app pools)
    /// it serves. Recycling is recorded, as there is no web server here.
    /// </summary>
    public class Context : ContentClass
    {
        public View View
        {
            get { return GetLinkedObject("VIEW") as View; }
            set { SetLinkedObject("VIEW", value); }
        }

        public Context Inheritance
        {
            get { return GetLinkedObject("INHERITANCE") as Context; }
            set { SetLinkedObject("INHERITANCE", value); }
        }

        /// <summary>Names of the app pools this context serves (set by the host's configuration).</summary>
        public List<string> ApplicationPools { get; } = new List<string>();

        /// <summary>When each app pool was last recycled.</summary>
        public List<KeyValuePair<string, DateTime>> RecycledApplicationPools { get; } = new List<KeyValuePair<string, DateTime>>();

        public bool RecycleApplicationPoolsEnabled() { return ApplicationPools.Count > 0; }

        public bool RecycleApplicationPools()
        {
            if (!RecycleApplicationPoolsEnabled()) return false;
            foreach (string pool in ApplicationPools) RecycledApplicationPools.Add(new KeyValuePair<string, DateTime>(pool, DateTime.Now));
            return true;
        }

        public virtual CYVIVEXClassList<ContentClass> Infrastructure(CYVIVEXSession session = null) { return new CYVIVEXClassList<ContentClass>(); }

        public virtual GroupRightsEvaluator GetGroupRightsEvaluator() { return new GroupRightsEvaluator(); }
    }

    public class Consumer : ContentClass { }
}
