// Stand-in for the chat service's alert and sign-in server, which can't be had here: a console program built on
// SelmeviaHelpers' own Listener, on the port in its argument (default 18451). Users come from users.txt beside it,
// one a line: username|password|usercode|accounts. Each line typed on its standard input, "Type|rest", is queued
// to every registered client; "Update Available|URL" is sent instead as each client's next reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using SelmeviaHelpers.SocketStuff;

namespace AlertServer
{
    /// <summary>
    /// Answers LanraVex's sign-in and alert polls from its own state
    /// </summary>
    static class Program
    {
        //Each registered SenderID with its unread messages, and the update URL it gets next
        private static readonly Dictionary<string, List<MessageData>> Queues = new Dictionary<string, List<MessageData>>();
        private static readonly Dictionary<string, string> Updates = new Dictionary<string, string>();
        private static string[][] Users;

        static void Main(string[] args)
        {
            Users = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "users.txt").Where(Line => Line != "").Select(Line => Line.Split('|')).ToArray();
            var Server = new Listener();
            Server.GotData += (Data, e) => { lock (Queues) Server.ResponseData = Answer((MessageData)Data); };
            new Thread(() => Server.ListenForMessage(args.Length > 0 ? Convert.ToInt32(args[0]) : 18451)).Start();

            string Typed;
            while ((Typed = Console.ReadLine()) != null)
            {
                string[] Parts = Typed.Split(new[] { '|' }, 2);
                lock (Queues)
                {
                    foreach (string Client in Queues.Keys)
                    {
                        if (Parts[0] == "Update Available")
                            Updates[Client] = Parts.Last();
                        else
                            Queues[Client].Add(new MessageData { MessageType = Parts[0], Message = Parts.Last() });
                    }
                    Console.WriteLine("Queued " + Typed + " for " + Queues.Count + " clients");
                }
            }
        }

        /// <summary>
        /// The reply to one message from a client
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        private static MessageData Answer(MessageData Data)
        {
            Console.WriteLine("Received " + Data.MessageType + " " + Data.SenderID);
            switch (Data.MessageType)
            {
                case "Login":
                    string[] User = Users.FirstOrDefault(Known => Known[0] == Data.SenderID);
                    if (User == null || User[1] != Data.Message)
                        return new MessageData { MessageType = "Login Failed", Message = "Wrong username or password" };
                    return new MessageData { MessageType = "Logged In", SenderID = User[2], Message = User[3] };
                case "Register Alert Client":
                    if (!Users.Any(Known => Known[2] == Data.SenderID.Split('|')[0]))
                        return new MessageData { MessageType = "Need Registration" };
                    if (!Queues.ContainsKey(Data.SenderID))
                        Queues[Data.SenderID] = new List<MessageData>();
                    return new MessageData { MessageType = "Registered", Message = "OK" };
                case "Get Messages":
                    string URL;
                    if (!Queues.ContainsKey(Data.SenderID))
                        return new MessageData { MessageType = "Need Registration" };
                    if (Updates.TryGetValue(Data.SenderID, out URL) && Updates.Remove(Data.SenderID))
                        return new MessageData { MessageType = "Update Available", Message = URL };
                    var Unread = new MessageData { MessageType = "Unread Messages", SubMessages = Queues[Data.SenderID] };
                    Queues[Data.SenderID] = new List<MessageData>();
                    return Unread;
            }
            return new MessageData { MessageType = "Unknown Message" };
        }
    }
}
