/*
 * Stack set up to be centred vertically when constructed.
 */
using Zebble;

internal class Middle : Stack
{
    public Middle() => this.CenterVertically();
}
