/*
 * Choices returned by IDialog.ShowDeleteMenu, from one item up to the whole order.
 */
namespace TalteNor.Model
{
    public enum DeleteOptions
    {
        DeleteSelectedItem ,
        DeleteAllItems, 
        DeleteOrder, 
        Cancel
    }
}
