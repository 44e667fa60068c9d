/*
 * Starts the gRPC server from Bot_Server.Create on a free loopback port and calls each method of
 * the generated client against it. The test expects user numbers to count up by one per call, a
 * user's bots to be numbered from 1 in upload order, the files to come back in that order, and
 * each bot to keep its own signal. The finally block stops the server even when an assertion
 * fails.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using CommunicationSettings;
using Grpc.Net.Client;
using Microsoft.AspNetCore.Builder;
using Xunit;

public class Bot_Server_Tests
{
    [Fact]
    public async Task Each_call_of_the_client_reaches_the_server_and_returns_its_answer()
    {
        // Port 0 lets the system choose a free port. The test reads that port back and stops the
        // listener so the server can bind it.
        TcpListener free_port = new TcpListener(IPAddress.Loopback, 0);
        free_port.Start();
        int port = ((IPEndPoint)free_port.LocalEndpoint).Port;
        free_port.Stop();

        WebApplication server = Bot_Server.Create(port);
        await server.StartAsync();
        try
        {
            using GrpcChannel channel = GrpcChannel.ForAddress("http://127.0.0.1:" + port);
            CommunicationService.CommunicationServiceClient client = new CommunicationService.CommunicationServiceClient(channel);

            int user = client.GetUserNumber(new GetMaxUserNumber()).UserNumber;
            int next_user = client.GetUserNumber(new GetMaxUserNumber()).UserNumber;
            int bot = client.PushBotFile(new UploadBotFile { UserNumber = user, BotFile = "first" }).BotNumber;
            int next_bot = (await client.PushBotFileAsync(new UploadBotFile { UserNumber = user, BotFile = "second" })).BotNumber;
            client.SendBotSignals(new SendSignals { UserNumber = user, BotNumber = bot, Signal = "BUY" });
            client.DoAction(new SendParameters { UserNumber = user, BotNumber = bot, Action = "Start" });

            Assert.Equal(user + 1, next_user);
            Assert.Equal((1, 2), (bot, next_bot));
            Assert.Equal(new[] { "first", "second" }, client.GetBotFiles(new EmptyMessage()).BotFiles);
            Assert.Equal("BUY", client.GetBotSignal(new UploadBotIdentificationInfo { UserNumber = user, BotNumber = bot }).Signal);
            // A bot that was never sent a signal is expected to answer an empty string, not null.
            Assert.Equal("", client.GetBotSignal(new UploadBotIdentificationInfo { UserNumber = user, BotNumber = next_bot }).Signal);
        }
        finally
        {
            await server.StopAsync();
        }
    }
}
