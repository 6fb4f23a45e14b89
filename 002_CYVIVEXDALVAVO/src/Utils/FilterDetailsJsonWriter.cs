using System;
using System.Collections.Generic;
using CYVIVEX.DALVAVO.DTO;

namespace CYVIVEX.DALVAVO.Utils
{
    /// <summary>
    /// Writes the filter details for a "Filterbadge" from the DALVAVO.UI
    /// This writer should be used when getting the possible values for the Filter
    /// </summary>
    public class FilterDetailsJsonWriter : BaseJsonWriter<FilterDetails>
    {
        /// <summary>
        /// The project to get the filter details from
        /// </summary>
        protected TurnaroundProject Project { get; private set; }

        /// <summary>
        /// Gets the details from the given project
        /// </summary>
        /// <param name="project"></param>
        public FilterDetailsJsonWriter(TurnaroundProject project)
        {
            // A null project throws here.
            Project = project ?? throw new ArgumentNullException("Project must not be null");
        }

        /// <summary>
        /// Assembles a Filterdetails Object from a Project
        /// </summary>
        /// <returns></returns>
        public override FilterDetails AssembleDetails()
        {
            // The four lists hold only values that occur on work orders of the project, not every
            // defined value.
            GetDetails(Project, out var plants, out var eqTypes, out var eqGroups, out var zones);
            return new FilterDetails()
            {
                Plants = plants.ToArray(),
                EquipmentTypes = eqTypes.ToArray(),
                EquipmentGroups = eqGroups.ToArray(),
                Zones = zones.ToArray(),
            };
        }

        /// <summary>
        /// Extracts the filter details using the project
        /// </summary>
        private void GetDetails(TurnaroundProject project, out List<PlantDetails> plants, out List<StaticObjectDetails> eqTypes, out List<StaticObjectDetails> eqGroups, out List<StaticObjectDetails> zones)
        {
            // The lists are filled in the order in which the work orders are first seen.
            plants = new List<PlantDetails>();
            eqTypes = new List<StaticObjectDetails>();
            eqGroups = new List<StaticObjectDetails>();
            zones = new List<StaticObjectDetails>();
            foreach (var wo in project.Workorders())
            {
                // A work order with no plant section adds nothing to the plants but still adds its
                // other values.
                var plant = wo.LK_PLANT_SECTION;
                if (plant != null)
                {
                    // The full plant tree, with systems and sub systems, is built once per work
                    // order before the duplicate check.
                    var plantDetail = new PlantDetailsJsonWriter(plant).AssembleDetails();
                    // Each plant, equipment type, group and zone is listed once, by its ID.
                    if (!plants.Exists(d => d.ID == plantDetail.ID))
                    {
                        plants.Add(plantDetail);
                    }

                }
                var eqType = wo.LK_EQUIPMENT_TYPE;
                if (eqType != null)
                {
                    var eqTypeDetails = new StaticObjectDetailsJsonWriter(eqType).AssembleDetails();
                    if (!eqTypes.Exists(d => d.ID == eqTypeDetails.ID))
                    {
                        eqTypes.Add(eqTypeDetails);
                    }

                }
                var eqGroup = wo.LK_EQUIPMENT_GROUP;
                if (eqGroup != null)
                {
                    var eqGroupDetails = new StaticObjectDetailsJsonWriter(eqGroup).AssembleDetails();
                    if (!eqGroups.Exists(d => d.ID == eqGroupDetails.ID))
                    {
                        eqGroups.Add(eqGroupDetails);
                    }
                }
                var zone = wo.LK_ZONE;
                if (zone != null)
                {
                    var zoneDetails = new StaticObjectDetailsJsonWriter(zone).AssembleDetails();
                    if (!zones.Exists(d => d.ID == zoneDetails.ID))
                    {
                        zones.Add(zoneDetails);
                    }
                }
            }
        }
    }
}
