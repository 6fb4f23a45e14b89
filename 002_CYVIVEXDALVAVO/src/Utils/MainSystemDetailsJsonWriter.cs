using System;
using System.Collections.Generic;
using CYVIVEX.DALVAVO.DTO;

namespace CYVIVEX.DALVAVO.Utils
{
    /// <summary>
    /// Provides the functionality of serializing a <see cref="MainSystem"/> 
    /// </summary>
    public class MainSystemDetailsJsonWriter : BaseJsonWriter<MainSystemDetails>
    {
        /// <summary>
        /// The system to serialize
        /// </summary>
        public MainSystem System { get; set; }

        /// <summary>
        /// Provides the functionality to serialize a <see cref="MainSystem"/> 
        /// </summary>
        /// <param name="system"></param>
        public MainSystemDetailsJsonWriter(MainSystem system)
        {
            // A null system throws right away rather than failing later in AssembleDetails.
            this.System = system ?? throw new ArgumentNullException("System must not be null");
        }

        /// <summary>
        /// Sub systems keep the order returned by SubSystems().
        /// </summary>
        public override MainSystemDetails AssembleDetails()
        {
            return new MainSystemDetails()
            {
                ID = System.UID,
                Names = new SystemNameDetailsJsonWriter(System).AssembleDetails(),
                SubSystems = GetSubSystems().ToArray()
            };
        }

        /// <summary>
        /// Returns an empty list when the system has no sub systems.
        /// </summary>
        private List<SubSystemDetails> GetSubSystems()
        {
            var results = new List<SubSystemDetails>();
            foreach (var subSystem in System.SubSystems())
            {
                results.Add(new SubSystemDetailsJsonWriter(subSystem).AssembleDetails());
            }

            return results;
        }
    }
}
