/*
 * Abstracts user identity calls: log in or create a user by id, and log out.
 */
namespace Zaldazo.Droid.Core
{
	public interface IMixPanel
	{
        void LoginUser(string userId);
        void CreateUser(string userId);
        void LogoutUser();
	}
}
