// Stands in for the organisation's server and the company lookup that the app calls: ASP.NET Core on
// 127.0.0.1, answering from the data file's data held in memory.
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using TALLEVIOMobile.Infrastructure.Models.Api.Response;
using BelviNix.Core.Models.Network;
using BelviNix.Core.Models.Network.Auth;

namespace BelviNix.Backend;

public static class BackendServer
{
    /// <summary>
    /// The route is the query string: "TALLEVIOMobile/{api version}_{api revision}/{api}", then
    /// "&amp;option" or "&amp;option=value".
    /// </summary>
    private static readonly Regex Route = new(@"^TALLEVIOMobile/(\d+)_(\d+)/(\w+)(?:&(\w+)(?:=(.*))?)?$");
    private static readonly Regex AccessToken = new("token=\"([^\"]*)\"");

    /// <summary>
    /// The server on 127.0.0.1:port with the data of dataFile; port 0 takes a free port, which
    /// Urls tells once it is started.
    /// </summary>
    public static WebApplication Build(int port, string dataFile)
    {
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
        builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
        var data = ServerData.Load(dataFile);
        builder.Services.AddSingleton(data);

        var app = builder.Build();
        // The company lookup: this server is the organisation's server of its company.
        app.MapGet("/backend", (HttpRequest request, string company) => company == data.Company.ToString()
            ? Json(new BackendData { Id = data.Company, Url = $"{request.Scheme}://{request.Host}" })
            : Results.NotFound());
        app.Map("/index.php", (HttpContext context, ServerData serverData) => Handle(context, serverData));
        return app;
    }

    private static async Task<IResult> Handle(HttpContext context, ServerData data)
    {
        var route = Route.Match(Uri.UnescapeDataString(context.Request.QueryString.Value ?? "").TrimStart('?'));
        if (!route.Success) return Results.NotFound();

        var (api, option, value) = (route.Groups[3].Value, route.Groups[4].Value, route.Groups[5].Value);
        var post = HttpMethods.IsPost(context.Request.Method);
        var body = await new StreamReader(context.Request.Body).ReadToEndAsync();

        lock (data)
        {
            if (api == "auth" && post && option == "check_user")
            {
                return Json(new AuthUserResponse { UserExists = data.FindUser(Read<UserExistsRequest>(body).UserId) is not null });
            }

            if (api == "auth" && post && option == "")
            {
                var login = Read<AuthRequest>(body);
                var user = data.FindUser(login.UserId);
                if (user is null || user.Password != login.Password) return Results.Unauthorized();

                return Json(new AuthResponse
                {
                    Company = data.Company.ToString(), DisplayName = user.DisplayName, Instantsync = user.Instantsync,
                    AccessToken = data.Login(user), ApiVersion = int.Parse(route.Groups[1].Value), ApiRevision = int.Parse(route.Groups[2].Value)
                });
            }

            if (api != "sync") return Results.NotFound();

            // Every sync call carries the access token of auth: Authorization: Accesstoken token="…".
            var userId = data.UserOfAccessToken(AccessToken.Match(context.Request.Headers.Authorization.ToString()).Groups[1].Value);
            if (userId is null) return Results.Unauthorized();

            if (post && option == "token") return data.Confirm(userId, value) ? Json(new TallevioBaseResponse()) : Results.BadRequest();
            if (post && option == "")
            {
                data.Upload(Read<SyncUpload>(body));
                return Json(new TallevioBaseResponse());
            }

            if (!post && option is "" or "full") return Json(data.Download(userId, option == "full"));
            return Results.NotFound();
        }
    }

    private static T Read<T>(string json) => JsonConvert.DeserializeObject<T>(json);

    /// <summary>
    /// Written with Newtonsoft, so that the models' JsonProperty names are the wire names.
    /// </summary>
    private static IResult Json(object value) => Results.Text(JsonConvert.SerializeObject(value), "application/json");
}
