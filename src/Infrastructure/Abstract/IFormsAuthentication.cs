/*
 * Declares a contract for checking credentials, signing a user in with an optional persistent
 * cookie, and signing out.
 */
namespace DemoApplication.Infrastructure.Abstract
{
    public interface IFormsAuthentication
    {
        bool Authenticate(string username, string password, bool createPersistentCookie);
        void SignIn(string userName, bool createPersistentCookie);
        void SignOut();
    }
}
