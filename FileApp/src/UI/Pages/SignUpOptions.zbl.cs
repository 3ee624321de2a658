/*
 * Sign-up choice page whose behaviour comes entirely from AuthOptionsBase.
 */
using VM.Pages;
using Zebble;

namespace UI.Pages;

class SignUpOptions : AuthOptionsBase<VM.Pages.SignUpOptions>
{

}
