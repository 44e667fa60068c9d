// Stand-in for the bot's server: a gRPC CommunicationService on 127.0.0.1, HTTP/2 without TLS, that
// keeps users, bot files and signals in memory and prints the actions it is asked to do. It trades
// nothing. Start: dotnet run --project stubs/BotServer -- PORT
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using CommunicationSettings;
using Grpc.Core;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.DependencyInjection;

public class Bot_Server : CommunicationService.CommunicationServiceBase
{
    static readonly object state_lock = new object();
    static int user_count;
    static readonly Dictionary<int, List<string>> bot_files = new Dictionary<int, List<string>>();
    static readonly Dictionary<(int, int), string> bot_signals = new Dictionary<(int, int), string>();

    public static void Main(string[] args)
    {
        Create(int.Parse(args[0])).Run();
    }

    /// <summary>The server on 127.0.0.1 at the port; MapGrpcService binds it through BindService.</summary>
    public static WebApplication Create(int port)
    {
        WebApplicationBuilder builder = WebApplication.CreateBuilder();
        builder.WebHost.ConfigureKestrel(options => options.Listen(IPAddress.Loopback, port, listen => listen.Protocols = HttpProtocols.Http2));
        builder.Services.AddGrpc();
        WebApplication app = builder.Build();
        app.MapGrpcService<Bot_Server>();
        return app;
    }

    public override Task<ReturnMaxUserNumber> GetUserNumber(GetMaxUserNumber request, ServerCallContext context)
    {
        lock (state_lock)
            return Task.FromResult(new ReturnMaxUserNumber { UserNumber = ++user_count });
    }

    public override Task<ReceiveBotFile> PushBotFile(UploadBotFile request, ServerCallContext context)
    {
        lock (state_lock)
        {
            if (!bot_files.ContainsKey(request.UserNumber))
                bot_files[request.UserNumber] = new List<string>();
            bot_files[request.UserNumber].Add(request.BotFile);
            return Task.FromResult(new ReceiveBotFile { BotNumber = bot_files[request.UserNumber].Count });
        }
    }

    public override Task<ReturnBotFiles> GetBotFiles(EmptyMessage request, ServerCallContext context)
    {
        lock (state_lock)
            return Task.FromResult(new ReturnBotFiles { BotFiles = { bot_files.Values.SelectMany(files => files) } });
    }

    public override Task<EmptyMessage> SendBotSignals(SendSignals request, ServerCallContext context)
    {
        lock (state_lock)
            bot_signals[(request.UserNumber, request.BotNumber)] = request.Signal;
        return Task.FromResult(new EmptyMessage());
    }

    public override Task<ReturnBotSignal> GetBotSignal(UploadBotIdentificationInfo request, ServerCallContext context)
    {
        lock (state_lock)
            return Task.FromResult(new ReturnBotSignal { Signal = bot_signals.GetValueOrDefault((request.UserNumber, request.BotNumber), "") });
    }

    public override Task<EmptyMessage> DoAction(SendParameters request, ServerCallContext context)
    {
        Console.WriteLine($"User {request.UserNumber}, bot {request.BotNumber}: {request.Action}");
        return Task.FromResult(new EmptyMessage());
    }
}
