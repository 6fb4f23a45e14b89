/*
 * Builds one punch point item DTO from a priority string and its punch points, copying the string
 * into Status and the list's count into Quantity; both arguments must be non-null.
 */
namespace CYVIVEX.DALVAVO.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYVIVEX.DALVAVO.DTO;

    /// <summary>
    /// Writes a <see cref="PunchPointItemDetails"/> into a JSON file.
    /// </summary>
    public class PunchPointItemDetailsJsonWriter : BaseJsonWriter<PunchPointItemDetails>
    {
        public List<PunchPoint> PunchPoints { get; private set; }
        public string Status { get; private set; }

        public PunchPointItemDetailsJsonWriter(string status, List<PunchPoint> punchPoints)
        {
            PunchPoints = punchPoints ?? throw new ArgumentNullException("PunchPoint must not be null");
            // Holds the priority value the caller grouped by.
            Status = status ?? throw new ArgumentNullException("PunchPoint must not be null");
        }

        public override PunchPointItemDetails AssembleDetails()
        {
            return new PunchPointItemDetails
            {
                Status = this.Status,
                Quantity = PunchPoints.Count()
            };
        }
    }
}
