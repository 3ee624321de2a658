/*
 * Login choice page whose behaviour comes entirely from AuthOptionsBase.
 */
using VM.Pages;
using Zebble;

namespace UI.Pages;

class LoginOptions : AuthOptionsBase<VM.Pages.LoginOptions>
{

}
