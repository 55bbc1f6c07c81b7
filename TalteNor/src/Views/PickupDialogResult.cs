/*
 * Outcome of a pickup dialog: confirmation flag, optional chosen time and expiry flag.
 */
using System;

namespace TalteNor.Views
{
    public class PickupDialogResult
    {
        public bool Result { get; set; }
        public DateTime? PickupDateTime { get; set; }
        public bool IsExpired { get; set; }
    }
}
