using CommunityToolkit.Mvvm.ComponentModel;

namespace TalteNor.Views;

/// <summary>
/// One entry of the list picker (ListPage): its text and whether it is the one selected.
/// </summary>
public class CustomListItem : ObservableObject
{
    private string _description;
    private bool _isSelected;

    public string Description
    {
        get => _description;
        set => SetProperty(ref _description, value);
    }

    public bool IsSelected
    {
        get => _isSelected;
        set => SetProperty(ref _isSelected, value);
    }
}
