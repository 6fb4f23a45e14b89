using System;
using CYVIVEX.DALVAVO.DTO;

namespace CYVIVEX.DALVAVO.Utils
{
    /// <summary>
    /// Provides the functionality to serialize a <see cref="SubSystem"/> 
    /// </summary>
    public class SubSystemDetailsJsonWriter : BaseJsonWriter<SubSystemDetails>
    {
        /// <summary>
        /// The system to serialize
        /// </summary>
        public SubSystem SubSystem { get; set; }

        /// <summary>
        /// Provides the functionality to create a <see cref="SubSystemDetailsJsonWriter"/>
        /// </summary>
        /// <param name="subSystem"></param>
        public SubSystemDetailsJsonWriter(SubSystem subSystem)
        {
            // A null sub system throws here.
            SubSystem = subSystem ?? throw new ArgumentNullException("SubSystem must not be null");
        }

        /// <summary>
        /// A sub system carries no children, so its tree ends here.
        /// </summary>
        public override SubSystemDetails AssembleDetails()
        {
            return new SubSystemDetails()
            {
                ID = SubSystem.UID,
                Names = new SystemNameDetailsJsonWriter(SubSystem).AssembleDetails()
            };
        }
    }
}
