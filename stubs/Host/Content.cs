// Stand-in for the host platform: content classes, views and contexts (CYVIVEX.Content).
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Content.ACM;
using CYVIVEX.Kernel;

namespace CYVIVEX.Content
{
    public class ContentClass : BaseClass { }

    public class View : ContentClass
    {
        protected virtual Dictionary<Guid, ContentClass> EvaluateRootObjectsCollection() { return new Dictionary<Guid, ContentClass>(); }
    }

    public class Context : ContentClass
    {
        public virtual CYVIVEXClassList<ContentClass> Infrastructure(CYVIVEXSession session = null) { return new CYVIVEXClassList<ContentClass>(); }

        public virtual GroupRightsEvaluator GetGroupRightsEvaluator() { return new GroupRightsEvaluator(); }
    }

    public class Consumer : ContentClass { }
}
