// Example of the gRPC client library: makes each of CommunicationService's six calls and prints the
// answers. Usage: dotnet run --project example/Client -- http://127.0.0.1:PORT Bot_Settings1.csv
using System;
using System.IO;
using CommunicationSettings;
using Grpc.Net.Client;

public static class Client
{
    public static void Main(string[] args)
    {
        using GrpcChannel channel = GrpcChannel.ForAddress(args[0]);
        // Each call through this client is the blocking form, so it returns only once the server
        // has answered, and the numbers from one call are ready for the next.
        CommunicationService.CommunicationServiceClient client = new CommunicationService.CommunicationServiceClient(channel);

        int user_number = client.GetUserNumber(new GetMaxUserNumber()).UserNumber;
        Console.WriteLine("User number: " + user_number);

        // args[1] is read whole as text and sent as the bot file; the bot number that comes back,
        // together with the user number, names this bot in the last three calls.
        int bot_number = client.PushBotFile(new UploadBotFile { UserNumber = user_number, BotFile = File.ReadAllText(args[1]) }).BotNumber;
        Console.WriteLine("Bot number: " + bot_number);

        Console.WriteLine("Bot files on the server: " + client.GetBotFiles(new EmptyMessage()).BotFiles.Count);

        client.SendBotSignals(new SendSignals { UserNumber = user_number, BotNumber = bot_number, Signal = "BUY" });
        Console.WriteLine("Signal sent: BUY");

        // Asks for the signal of the same user and bot pair that SendBotSignals just set.
        Console.WriteLine("Bot signal: " + client.GetBotSignal(new UploadBotIdentificationInfo { UserNumber = user_number, BotNumber = bot_number }).Signal);

        client.DoAction(new SendParameters { UserNumber = user_number, BotNumber = bot_number, Action = "Start" });
        Console.WriteLine("Action sent: Start");
    }
}
