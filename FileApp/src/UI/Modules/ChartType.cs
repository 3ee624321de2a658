/*
 * Chart kinds named in lower camel case, such as line, bar and polarArea.
 */
namespace UI.Modules
{
    public enum ChartType
    {
        line, 
        bar, 
        radar, 
        doughnut, 
        pie, 
        polarArea, 
        bubble, 
        scatter
    }
}
