/*
 * Navigation targets with explicit values 0 to 6; Back is 0 and so the default.
 */
namespace TalteNor.Model
{
    public enum NavigationOption
    {

        Back = 0,
        Home = 1,
        Menu = 2,
        Delete = 3,
        Condiments = 4,
        Order = 5,
        Cart = 6 
    }
}
