/*
 * Copies the first two display strings of a static object into a SystemNameDetails DTO as Name and
 * Name2; the constructor rejects null.
 */
namespace CYVIVEX.DALVAVO.Utils
{
    using System;
    using CYVIVEX.Kernel;
    using CYVIVEX.DALVAVO.DTO;

    /// <summary>
    /// Writes the name(s) of a <see cref="StaticObject"/> into a JSON file.
    /// </summary>
    public class SystemNameDetailsJsonWriter : BaseJsonWriter<SystemNameDetails>
    {
        /// <summary>
        /// The dataset.
        /// </summary>
        public StaticObject System { get; private set; }

        public SystemNameDetailsJsonWriter(StaticObject system)
        {
            System = system ?? throw new ArgumentNullException("System must not be null");
        }

        public override SystemNameDetails AssembleDetails()
        {
            GetNames(out string name, out string name2);
            return new SystemNameDetails
            {
                Name = name,
                Name2 = name2
            };
        }

        private void GetNames(out string name, out string name2)
        {
            // Both names default to empty strings, so an object with one display string yields
            // that string and an empty Name2, and an object with none yields two empty strings.
            name = "";
            name2 = "";
            if (System.DisplayStrings.Length > 0)
            {
                name = System.DisplayStrings[0];
            }

            if (System.DisplayStrings.Length > 1)
            {
                name2 = System.DisplayStrings[1];
            }
        }
    }
}
