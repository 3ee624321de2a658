/// <summary>
/// Selects whether the sign-in flow logs in or registers.
/// </summary>
enum SignStyle
{
    Login = 0,
    Register = 1
}
