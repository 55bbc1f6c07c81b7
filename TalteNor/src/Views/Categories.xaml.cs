/*
 * Event arguments that pair a boolean result with a selected string.
 */
using System;
using Mopups.Pages;
using Mopups.Services;
using Microsoft.Maui.Controls.Shapes;

namespace TalteNor.Views;

public class ListSelectEventArgs: EventArgs
{
    public bool DialogResult { get; set;}
    /// <summary>
    /// Stays null unless a sender assigns it.
    /// </summary>
    public string SelectedItem { get; set; }
}
