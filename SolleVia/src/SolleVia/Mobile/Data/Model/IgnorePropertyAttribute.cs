namespace SolleVia.Mobile.Data.Model
{
   
    using System;

    /// <summary>
    ///     Marks a property to be ignored.
    /// </summary>
    public sealed class IgnorePropertyAttribute : Attribute
    {
        /// <summary>
        /// Takes no arguments; the attribute's presence alone marks the property.
        /// </summary>
        public IgnorePropertyAttribute()
        {
        }
    }
}
