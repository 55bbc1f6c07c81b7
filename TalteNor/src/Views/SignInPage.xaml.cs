namespace TalteNor.Views;

/// <summary>
/// Sign-in bound to the shared AuthenticationViewModel: the login page, but with no page to go on
/// to: once the user is signed in it goes back where it came from.
/// </summary>
public class SignInPage : LoginPage
{
    public SignInPage()
    {
        Heading.Text = "SIGN IN";
        LoginButton.Text = "SIGN IN";
    }

    protected override bool GoesOn => false;
}
