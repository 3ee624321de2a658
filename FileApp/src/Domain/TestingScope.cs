/*
 * Three scopes: onboarding, login and normal; Onboarding is the default zero value.
 */
namespace Domain
{
    public enum TestingScope
    {
        Onboarding,
        Login,
        Normal
    }
}
