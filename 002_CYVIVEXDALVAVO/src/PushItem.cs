/*
 * Wraps a project member with two push deadlines set at construction: a designated time 5 seconds
 * ahead and a latest time 20 seconds ahead. Delay moves only the designated time, and the
 * DesignatedPushTS getter caps it at the latest time, so repeated delays cannot pass the fixed
 * latest deadline. Equality compares the wrapped items' UIDs.
 */
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.Kernel;
using System;
using System.ComponentModel.Composition;

namespace CYVIVEX.DALVAVO
{
    public class PushItem : IEquatable<PushItem>
    {
        private IProjectMember item;
        private DateTime designatedPushTS;
        private DateTime latestPushTS;
        public const int DESIGNATED_PUSH_DELAY = 5;
        public const int LATEST_PUSH_DELAY = 20;

        public PushItem(IProjectMember item)
        {
            // A null item leaves Item null and both timestamps at DateTime.MinValue.
            if (item != null)
            {
                this.designatedPushTS = DateTime.Now.AddSeconds(DESIGNATED_PUSH_DELAY);
                this.latestPushTS = DateTime.Now.AddSeconds(LATEST_PUSH_DELAY);
                this.item = item;
            }
        }

        public IProjectMember Item
        {
            get { return item; }
        }

        public DateTime DesignatedPushTS
        {
            get
            {
                // Example: created at 12:00:00, the latest time is 12:00:20. A Delay at 12:00:18
                // stores 12:00:23, but this getter reports 12:00:20.
                if (designatedPushTS > latestPushTS)
                    return latestPushTS;
                else
                    return designatedPushTS;
            }
            internal set { designatedPushTS = value; }
        }

        public DateTime LatestPushTS
        {
            get { return latestPushTS; }
            internal set { latestPushTS = value; }
        }

        public void Delay()
        {
            DesignatedPushTS = DateTime.Now.AddSeconds(DESIGNATED_PUSH_DELAY);
        }

        #region IEquatable<PushItem> Members

        public bool Equals(PushItem other)
        {
            // An entry with a null item equals nothing, not even itself.
            if (this.item != null && other != null && other.item != null && this.item.UID == other.item.UID)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
