/*
 * Authentication view contract: ShowView displays the view and returns a bool, and Controller
 * holds its controller.
 */
namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Authentication
{
	public interface IAuthenticationView
	{
		bool ShowView();
		AuthenticationController Controller{ get; set; }
	}
}
