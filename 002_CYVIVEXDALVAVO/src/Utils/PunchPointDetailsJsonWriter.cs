/*
 * Summarizes punch points into a DTO holding a total count plus one item for each MP_PRIORITY
 * value, each item counting the unfinished punch points of that priority.
 * GetPunchpointsOfPriorities builds the groups, and PunchPointItemDetailsJsonWriter turns each
 * group into an item.
 */
namespace CYVIVEX.DALVAVO.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYVIVEX.DALVAVO.DTO;

    /// <summary>
    /// Writes a <see cref="PunchPointDetails"/> into a JSON file.
    /// </summary>
    public class PunchPointDetailsJsonWriter : BaseJsonWriter<PunchPointDetails>
    {
        public List<PunchPoint> PunchPoints { get; private set; }

        public PunchPointDetailsJsonWriter(List<PunchPoint> punchPoints)
        {
            // A null list is treated as empty, giving Quantity 0 and no items instead of an
            // exception.
            PunchPoints = punchPoints ?? new List<PunchPoint>();
        }

        public override PunchPointDetails AssembleDetails()
        {
            List<PunchPointItemDetails> punchPointItemDetailsList = new List<PunchPointItemDetails>();
            Dictionary<string, List<PunchPoint>> punchPointsOfPriorities = GetPunchpointsOfPriorities();
            // Items follow the dictionary's enumeration of priorities, not a sorted order.
            foreach (string priority in punchPointsOfPriorities.Keys)
            {
                punchPointItemDetailsList.Add(new PunchPointItemDetailsJsonWriter(priority, punchPointsOfPriorities[priority]).AssembleDetails());
            }
            // Quantity counts all punch points, finished ones included, so it can exceed the sum
            // of the item quantities: five points with two finished give Quantity 5 and items
            // totalling at most 3.
            return new PunchPointDetails
            {
                Items = punchPointItemDetailsList.ToArray(),
                Quantity = PunchPoints.Count()
            };
        }

        /// <summary>
        /// Groups unfinished punch points by MP_PRIORITY.
        /// </summary>
        private Dictionary<string, List<PunchPoint>> GetPunchpointsOfPriorities()
        {
            Dictionary<string, List<PunchPoint>> punchPointsOfPriorities = new Dictionary<string, List<PunchPoint>>();
            foreach (PunchPoint punchPoint in PunchPoints)
            {
                // Finished points and points without a readable MP_PRIORITY are excluded; an empty
                // or null priority is skipped below.
                if (!punchPoint.Finished() && punchPoint.TryGetValue("MP_PRIORITY", out string priority))
                {
                    if (String.IsNullOrEmpty(priority))
                    {
                        continue;
                    }
                    
                    // Creates the sub-list the first time a priority is seen; priorities A, B, A
                    // give A with two points and B with one.
                    if (!punchPointsOfPriorities.TryGetValue(priority, out List<PunchPoint> punchPointSubList))
                    {
                        punchPointSubList = new List<PunchPoint>();
                        punchPointsOfPriorities.Add(priority, punchPointSubList);
                    }
                    punchPointSubList.Add(punchPoint);
                }
            }
            return punchPointsOfPriorities;
        }

    }
}
