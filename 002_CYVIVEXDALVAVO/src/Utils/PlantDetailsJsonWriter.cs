using System;
using System.Collections.Generic;
using CYVIVEX.DALVAVO.DTO;

namespace CYVIVEX.DALVAVO.Utils
{
    /// <summary>
    /// Provides the functionality to write the details of a <see cref="Plant"/>
    /// </summary>
    public class PlantDetailsJsonWriter : BaseJsonWriter<PlantDetails>
    {
        /// <summary>
        /// The plant
        /// </summary>
        public Plant Plant { get; private set; }

        /// <summary>
        /// Provides the functionality to write the details of a <see cref="Plant"/>
        /// </summary>
        public PlantDetailsJsonWriter(Plant plant)
        {
            // A null plant throws here.
            Plant = plant ?? throw new ArgumentNullException("Plant must not be null");
        }

        /// <summary>
        /// Assembles the details
        /// </summary>
        /// <returns></returns>
        public override PlantDetails AssembleDetails()
        {
            // Systems keep the order returned by Systems(); a plant without systems gives an empty
            // array.
            var systems = new List<MainSystemDetails>();
            foreach (var system in Plant.Systems())
            {
                systems.Add(new MainSystemDetailsJsonWriter(system).AssembleDetails());
            }

            return new PlantDetails
            {
                ID = Plant.UID,
                Name = Plant.Name,
                Systems = systems.ToArray(),
            };
        }
    }
}
