/*
 * Takes a server, user and password from the command line, then prints the POP3 client's status
 * and message count and closes the client.
 */
using System;

internal static class Program
{
    private static void Main(string[] args)
    {
        // Any argument count but three prints usage and returns before a client is created.
        if (args.Length != 3)
        {
            Console.WriteLine("Usage: dotnet run -- SERVER USER PASSWORD");
            return;
        }
        CPOP3Client client = new CPOP3Client();
        client.ServerName = args[0];
        client.UserName = args[1];
        client.Password = args[2];
        int nMessages = client.NumberOfMessages;
        Console.WriteLine(client.Status);
        Console.WriteLine(nMessages);
        client.Close();
    }
}
