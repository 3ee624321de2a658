// Local replacement of the app's back-end services and CDN: an ASP.NET Core app on 127.0.0.1.
namespace Server;

public static class Program
{
    public static void Main(string[] args)
    {
        var app = Build(args.FirstOrDefault() ?? "http://127.0.0.1:0");
        app.Run();
    }

    /// <summary>Builds the server on the given loopback address; call StartAsync to start it.</summary>
    public static WebApplication Build(string url)
    {
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseUrls(url);
        builder.Logging.ClearProviders();
        var app = builder.Build();
        app.MapGet("/", () => "ok");
        return app;
    }
}
