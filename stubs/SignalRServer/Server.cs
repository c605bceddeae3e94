// Stands in for the game's SignalR server (plain stand-in): one hub at /signalr/gameHub on
// loopback, its port from the "port" setting (--port=N; 0 takes a free one).
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace SignalRServer
{
    public class GameHub : Hub
    {
        public string Echo(string text)
        {
            return text;
        }

        public void Fail(string reason)
        {
            throw new HubException(reason);
        }

        public Task CallBack(string method, string text)
        {
            return Clients.Caller.SendAsync(method, text);
        }
    }

    public static class Server
    {
        public static WebApplication Start(params string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.WebHost.UseUrls("http://127.0.0.1:" + (builder.Configuration["port"] ?? "5055"));
            builder.Logging.ClearProviders();
            builder.Services.AddSignalR();
            var app = builder.Build();
            app.MapHub<GameHub>("/signalr/gameHub");
            app.Start();
            return app;
        }

        public static void Main(string[] args)
        {
            Start(args).WaitForShutdown();
        }
    }
}
