// Stands in for the restaurant's ordering server: user accounts. Registration, sign-in, whether a user exists,
// saving the profile, checking, changing and deleting a password-protected account. Passwords are kept
// salted and hashed; a wrong password is refused.
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Server;

public static class AccountEndpoints
{
    private const int MinPasswordLength = 6;

    public static void Map(WebApplication app)
    {
        var s = app.Services.GetRequiredService<ServerState>();

        app.Post<TalteNorRegistration>("talteNor/Data/GetRegisterUserNew", (q, r) =>
        {
            var name = r?.UserName?.Trim();
            if (string.IsNullOrEmpty(name) || !name.Contains('@'))
                throw ApiException.Bad("An e-mail address is needed as the user name.");
            if (s.FindUser(name) != null)
                throw ApiException.Bad($"A user with the e-mail address {name} already exists.");
            if (r.ConfirmPassword != null && r.ConfirmPassword != r.Password)
                throw ApiException.Bad("The password and its confirmation differ.");
            CheckNewPassword(r.Password);
            s.AddUser(new TalteNorUser
            {
                Name = name, EmailAddress = name, FirstName = r.FirstName, LastName = r.LastName, Company = r.Company,
                Address = r.Address, Address2 = r.Address2, City = r.City, State = r.State, ZipCode = r.ZipCode,
                PhoneNumber = r.PhoneNumber, MobileNumber = r.MobileNumber, AllowPromotions = r.AllowPromotions,
                AllowTextMessages = r.AllowTextMessages, ReceiveBrasaTixNews = r.ReceiveBrasaTixNews
            }, r.Password);
            return true;
        });

        app.Get("talteNor/Data/GetLoginUser", q =>
        {
            var user = s.FindUser(q.Str("userName"));
            if (user == null || !user.CheckPassword(q.Str("password")))
                throw new ApiException(401, "The user name or password is not correct.");
            user.User.Loyalty = new aspnetMembershipLoyalty { lAllowLoyalty = s.Member(user.User) != null };
            return user.User;
        });

        app.Get("talteNor/Data/GetDoesUserExist", q => s.FindUser(q.Str("emailAddress")) != null);

        app.Post<TalteNorUser>("talteNor/Data/GetSaveUser", (q, u) =>
        {
            var record = s.FindUser(u?.OnlineID ?? Guid.Empty) ?? throw ApiException.NotFound("There is no such user.");
            var user = record.User;
            user.FirstName = u.FirstName; user.LastName = u.LastName; user.Company = u.Company;
            user.Address = u.Address; user.Address2 = u.Address2; user.City = u.City; user.State = u.State; user.ZipCode = u.ZipCode;
            user.PhoneNumber = u.PhoneNumber; user.MobileNumber = u.MobileNumber; user.AllowPromotions = u.AllowPromotions;
            user.AllowTextMessages = u.AllowTextMessages; user.ReceiveBrasaTixNews = u.ReceiveBrasaTixNews;
            return true;
        });

        app.Get("talteNor/Data/GetValidatePassword", q => s.FindUser(q.Str("userName"))?.CheckPassword(q.Str("password")) == true);

        app.Get("talteNor/Data/GetDeleteUser", q =>
        {
            var user = s.FindUser(q.Str("userName"));
            if (user == null || !user.CheckPassword(q.Str("password")))
                return false;
            s.Users.Remove(user.User.Name);
            return true;
        });

        // The app doubles single quotes in these two values (its server built SQL from strings); undone here.
        app.Get("talteNor/Data/GetUserChangePassword", q =>
        {
            var user = s.FindUser(q.Str("userName")) ?? throw ApiException.NotFound("There is no such user.");
            var oldPassword = q.Str("oldPassword")?.Replace("''", "'");
            var newPassword = q.Str("newPassword")?.Replace("''", "'");
            if (!user.CheckPassword(oldPassword))
                throw ApiException.Bad("The current password is not correct.");
            CheckNewPassword(newPassword);
            user.SetPassword(newPassword);
            return true;
        });

        // Would send the account's details by e-mail; the stand-in sends none and says whether the account exists.
        app.Get("talteNor/Data/GetSendDetails", q => s.FindUser(q.Str("emailAddress")) != null);
    }

    private static void CheckNewPassword(string password)
    {
        if (string.IsNullOrEmpty(password) || password.Length < MinPasswordLength)
            throw ApiException.Bad($"A password needs at least {MinPasswordLength} characters.");
    }
}
