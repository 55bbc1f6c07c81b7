using System;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A blocked time span on the pickup-slot calendar: Id and Subject say why (store closed, slot
    /// full).
    /// </summary>
    public class Appointment
    {
        public string Id { get; set; }
        public string Subject { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }
}
