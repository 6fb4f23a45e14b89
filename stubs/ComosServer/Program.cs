// Stand-in for the COMOS REST API server: start by hand with `mono ComosServer.exe [port]`.
using System;

namespace ComosServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (ComosServer server = new ComosServer(args.Length > 0 ? int.Parse(args[0]) : 0))
            {
                Console.WriteLine("COMOS stand-in listening on {0} (user {1}, password {2}); press Enter to stop.", server.Url, server.User, server.Password);
                Console.ReadLine();
            }
        }
    }
}
