using System;
using CYVIVEX.DALVAVO.DTO;

namespace CYVIVEX.DALVAVO.Utils
{
    /// <summary>
    /// Provides the functionality of serializing a <see cref="StaticObject"/> 
    /// </summary>
    public class StaticObjectDetailsJsonWriter : BaseJsonWriter<StaticObjectDetails>
    {
        /// <summary>
        /// The object to serialize
        /// </summary>
        public StaticObject StaticObject { get; set; }

        /// <summary>
        /// Provides the functionality to create a <see cref="StaticObjectDetailsJsonWriter"/>
        /// </summary>
        /// <param name="staticObject"></param>
        public StaticObjectDetailsJsonWriter(StaticObject staticObject)
        {
            // A null object throws here.
            this.StaticObject = staticObject ?? throw new ArgumentNullException("Object must not be null");
        }

        /// <summary>
        /// The name is the display string, not the Name property.
        /// </summary>
        public override StaticObjectDetails AssembleDetails()
        {
            return new StaticObjectDetails()
            {
                ID = StaticObject.UID,
                Name = StaticObject.DisplayString,
            };
        }
    }
}
